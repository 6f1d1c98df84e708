/*
 * Defines the model for an agenda appointment's start-time text, its export type, and its factory.
 * It is typed ModelType.Text, as the end time model is. The factory builds a new
 * AgendaApptStartTimeModel on each CreateModel call regardless of the path. On export, the model
 * supplies an AgendaApptStartTimeModelExport for the base to fill in. The export's Type returns
 * the same key the model and factory were constructed with.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class AgendaApptStartTimeModel : TextModel
    {
        internal const string AGENDAAPPTSTARTTIME_MODEL_KEY = "agendaapptstarttime";
        internal const ModelType AGENDAAPPTSTARTTIME_MODEL_TYPE = ModelType.Text;
        
        internal AgendaApptStartTimeModel()
            : base(AGENDAAPPTSTARTTIME_MODEL_TYPE, AGENDAAPPTSTARTTIME_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // An export handed in by a caller is reused; only when none is given is a fresh
            // AgendaApptStartTimeModelExport created.
            if (export == null) export = new AgendaApptStartTimeModelExport();
            export = base.CreateModelExport(export);

            // The cast requires the base to hand back an AgendaApptStartTimeModelExport; any other
            // type throws InvalidCastException.
            return (AgendaApptStartTimeModelExport)export;
        }
    }

    public class AgendaApptStartTimeModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return AgendaApptStartTimeModel.AGENDAAPPTSTARTTIME_MODEL_KEY; }
        }
    }

    internal class AgendaApptStartTimeModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// The model type is repeated as ModelType.Text rather than read from
        /// AGENDAAPPTSTARTTIME_MODEL_TYPE, so a change to one must be made to both.
        /// </summary>
        internal AgendaApptStartTimeModelFactory()
            : base(ModelType.Text, AgendaApptStartTimeModel.AGENDAAPPTSTARTTIME_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new AgendaApptStartTimeModel();
        }
    }    
}
