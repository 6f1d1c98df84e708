/*
 * Defines the model for the agenda view's day header text, typed ModelType.Header, along with its
 * export and factory. The factory makes a new AgendaDayHeaderModel on each call and does not look
 * at the path. On export, the model creates an AgendaDayHeaderModelExport when none is passed, and
 * the base fills it in. The shared key constant is also returned as the export's Type.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class AgendaDayHeaderModel : TextModel
    {
        internal const string AGENDADAYHEADER_MODEL_KEY = "agendadayheader";
        internal const ModelType AGENDADAYHEADER_MODEL_TYPE = ModelType.Header;
        
        internal AgendaDayHeaderModel()
            : base(AGENDADAYHEADER_MODEL_TYPE, AGENDADAYHEADER_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // Only null is replaced; an export object passed by a caller is filled in as given.
            if (export == null) export = new AgendaDayHeaderModelExport();
            export = base.CreateModelExport(export);

            // Throws InvalidCastException if the base returns something other than an
            // AgendaDayHeaderModelExport.
            return (AgendaDayHeaderModelExport)export;
        }
    }

    public class AgendaDayHeaderModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return AgendaDayHeaderModel.AGENDADAYHEADER_MODEL_KEY; }
        }
    }

    internal class AgendaDayHeaderModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// The literal ModelType.Header must stay equal to AGENDADAYHEADER_MODEL_TYPE, because
        /// nothing here ties the two together.
        /// </summary>
        internal AgendaDayHeaderModelFactory()
            : base(ModelType.Header, AgendaDayHeaderModel.AGENDADAYHEADER_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new AgendaDayHeaderModel();
        }
    }
}
