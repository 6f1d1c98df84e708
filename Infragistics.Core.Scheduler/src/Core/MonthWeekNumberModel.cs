/*
 * Defines the week-number text model for the month view, typed ModelType.WeekNumber rather than
 * Text or Header, with its export and factory. The factory builds a new model on each call and
 * ignores the path. The model exports as a MonthWeekNumberModelExport. MONTHWEEKNUMBER_MODEL_KEY
 * serves as the model key, the factory key, the export Type, and the key for this export in
 * ModelTypeToExportClassMap.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class MonthWeekNumberModel : TextModel
    {
  		internal const string MONTHWEEKNUMBER_MODEL_KEY = "monthweeknumber";
        internal const ModelType MONTHWEEKNUMBER_MODEL_TYPE = ModelType.WeekNumber;
        
        internal MonthWeekNumberModel()
            : base(MONTHWEEKNUMBER_MODEL_TYPE, MONTHWEEKNUMBER_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // Only a null export is replaced; one passed in is filled by the base unchanged.
            if (export == null) export = new MonthWeekNumberModelExport();
            export = base.CreateModelExport(export);

            // The base must return a MonthWeekNumberModelExport, or this cast throws
            // InvalidCastException.
            return (MonthWeekNumberModelExport)export;
        }
    }

    public class MonthWeekNumberModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return MonthWeekNumberModel.MONTHWEEKNUMBER_MODEL_KEY; }
        }
    }

    internal class MonthWeekNumberModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// ModelType.WeekNumber duplicates MONTHWEEKNUMBER_MODEL_TYPE and must be changed along
        /// with it.
        /// </summary>
        internal MonthWeekNumberModelFactory()
            : base(ModelType.WeekNumber, MonthWeekNumberModel.MONTHWEEKNUMBER_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new MonthWeekNumberModel();
        }
    }
}
