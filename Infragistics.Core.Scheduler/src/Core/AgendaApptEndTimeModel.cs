/*
 * Defines the model for an agenda appointment's end-time text, the export object it produces, and
 * a factory that creates it. The factory ignores the path and returns a new model on each call. On
 * export, the model creates an AgendaApptEndTimeModelExport, and the base class fills it in. One
 * key constant links all three types: the model and factory are built with it, and the export
 * reports it as its Type.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class AgendaApptEndTimeModel : TextModel
    {
        internal const string AGENDAAPPTENDTIME_MODEL_KEY = "agendaapptendtime";
        internal const ModelType AGENDAAPPTENDTIME_MODEL_TYPE = ModelType.Text;
        
        internal AgendaApptEndTimeModel()
            : base(AGENDAAPPTENDTIME_MODEL_TYPE, AGENDAAPPTENDTIME_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // A non-null export from the caller is kept as is, so a more derived export can be
            // filled in. Only null gets a new instance.
            if (export == null) export = new AgendaApptEndTimeModelExport();
            export = base.CreateModelExport(export);

            // The object the base returns must be an AgendaApptEndTimeModelExport, or this cast
            // throws InvalidCastException.
            return (AgendaApptEndTimeModelExport)export;
        }
    }

    public class AgendaApptEndTimeModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return AgendaApptEndTimeModel.AGENDAAPPTENDTIME_MODEL_KEY; }
        }
    }

    internal class AgendaApptEndTimeModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// ModelType.Text is repeated here rather than taken from AGENDAAPPTENDTIME_MODEL_TYPE, so
        /// changing one means changing the other.
        /// </summary>
        internal AgendaApptEndTimeModelFactory()
            : base(ModelType.Text, AgendaApptEndTimeModel.AGENDAAPPTENDTIME_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new AgendaApptEndTimeModel();
        }
    }    
}
