/*
 * Defines the model for an agenda appointment's location text, its export type, and a factory.
 * Unlike the start and end time models, it is typed ModelType.Header. The factory returns a new
 * model on every call and ignores the path. The model turns itself into an
 * AgendaApptLocationModelExport. The shared key constant is used by the model, by the factory
 * constructor, and as the export's Type.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class AgendaApptLocationModel : TextModel
    {
        internal const string AGENDAAPPTLOCATION_MODEL_KEY = "agendaapptlocation";
        internal const ModelType AGENDAAPPTLOCATION_MODEL_TYPE = ModelType.Header;

        internal AgendaApptLocationModel()
            : base(AGENDAAPPTLOCATION_MODEL_TYPE, AGENDAAPPTLOCATION_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // Only a null argument is replaced with a new export; an export passed in by a caller
            // is filled in unchanged.
            if (export == null) export = new AgendaApptLocationModelExport();
            export = base.CreateModelExport(export);

            // If the base returns anything other than an AgendaApptLocationModelExport, this cast
            // throws InvalidCastException.
            return (AgendaApptLocationModelExport)export;
        }
    }

    public class AgendaApptLocationModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return AgendaApptLocationModel.AGENDAAPPTLOCATION_MODEL_KEY; }
        }
    }

    internal class AgendaApptLocationModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// ModelType.Header is written out here instead of using AGENDAAPPTLOCATION_MODEL_TYPE, so
        /// the two must be kept in step by hand.
        /// </summary>
        internal AgendaApptLocationModelFactory()
            : base(ModelType.Header, AgendaApptLocationModel.AGENDAAPPTLOCATION_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new AgendaApptLocationModel();
        }
    }  
}
