/*
 * Defines the day-of-week header model: a TextModel built with the Header model type and the
 * "dayofweekheader" key, so it keeps all of TextModel's Text handling and exports through
 * TextModel into its own export type.
 */
using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    internal class DayOfWeekHeaderModel : TextModel
    {
        internal const string DAYOFWEEKHEADER_MODEL_KEY = "dayofweekheader";
        internal const ModelType DAYOFWEEKHEADER_MODEL_TYPE = ModelType.Header;

        internal DayOfWeekHeaderModel()
            : base(ModelType.Header, DAYOFWEEKHEADER_MODEL_KEY)
        {

        }
        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // Supplying the derived export here lets TextModel's override fill in Text on it
            // before it is returned.
            if (export == null)
                export = new DayOfWeekHeaderModelExport();

            export = base.CreateModelExport(export);
            DayOfWeekHeaderModelExport e = (DayOfWeekHeaderModelExport)export;

            return export;
        }
    }
}
