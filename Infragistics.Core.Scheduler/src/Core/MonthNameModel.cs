/*
 * Defines the model for month name text, typed ModelType.Header, with its export class and
 * factory. The factory returns a new MonthNameModel for every call, whatever the path. Exporting
 * produces a MonthNameModelExport that the base class fills in. MONTHNAME_MODEL_KEY is the model
 * key, the factory key, the export's Type, and the key under which ModelTypeToExportClassMap lists
 * MonthNameModelExport.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal class MonthNameModel : TextModel
    {
		internal const string MONTHNAME_MODEL_KEY = "monthname";
        internal const ModelType MONTHNAME_MODEL_TYPE = ModelType.Header;
        
        internal MonthNameModel()
            : base(MONTHNAME_MODEL_TYPE, MONTHNAME_MODEL_KEY)
        { }

        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            // A caller's own export is reused; null gets a new MonthNameModelExport.
            if (export == null) export = new MonthNameModelExport();
            export = base.CreateModelExport(export);

            // Any other type returned by the base makes this cast throw InvalidCastException.
            return (MonthNameModelExport)export;
        }
    }

    public class MonthNameModelExport : TextModelExport
    {
        protected override void SerializeOverride(System.Text.StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // No Day exported specific data needed
        }

        protected override string Type
        {
            get { return MonthNameModel.MONTHNAME_MODEL_KEY; }
        }
    }

    internal class MonthNameModelFactory : ModelFactoryBase
    {
        /// <summary>
        /// ModelType.Header is a literal copy of MONTHNAME_MODEL_TYPE.
        /// </summary>
        internal MonthNameModelFactory()
            : base(ModelType.Header, MonthNameModel.MONTHNAME_MODEL_KEY)
        { }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new MonthNameModel();
        }
    }
}
