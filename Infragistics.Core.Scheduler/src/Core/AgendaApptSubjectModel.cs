/*
 * Defines the model for an agenda appointment's subject text, typed ModelType.Header, with a
 * matching export and factory. Each call to the factory returns a new model, and the path argument
 * is not used. When exported, the model creates an AgendaApptSubjectModelExport unless it is given
 * one. The base class then fills it in. The export names its Type with the same key the model and
 * factory share.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class AgendaApptSubjectModel : TextModel
    {
        internal const string AGENDAAPPTSUBJECT_MODEL_KEY = "agendaapptsubject";
        internal const ModelType AGENDAAPPTSUBJECT_MODEL_TYPE = ModelType.Header;
        
        internal AgendaApptSubjectModel()
            : base(AGENDAAPPTSUBJECT_MODEL_TYPE, AGENDAAPPTSUBJECT_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // A caller-supplied export is kept so the base can fill it; only null is replaced with
            // a new instance.
            if (export == null) export = new AgendaApptSubjectModelExport();
            export = base.CreateModelExport(export);

            // The base result must be an AgendaApptSubjectModelExport, otherwise the cast throws
            // InvalidCastException.
            return (AgendaApptSubjectModelExport)export;
        }
    }

    public class AgendaApptSubjectModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return AgendaApptSubjectModel.AGENDAAPPTSUBJECT_MODEL_KEY; }
        }
    }

    internal class AgendaApptSubjectModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// ModelType.Header here duplicates AGENDAAPPTSUBJECT_MODEL_TYPE as a literal, so both must
        /// change together.
        /// </summary>
        internal AgendaApptSubjectModelFactory()
            : base(ModelType.Header, AgendaApptSubjectModel.AGENDAAPPTSUBJECT_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new AgendaApptSubjectModel();
        }
    }   
}
