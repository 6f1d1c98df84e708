/*
 * Serializes exactly as TextModelExport does and differs only in the type name it reports.
 */
using Infragistics.Portable.Graphics;
using Infragistics.Portable.VisualData;
using System;
using System.Text;

namespace Infragistics.Scheduler.Core
{
    using export = Infragistics.Scheduler.Core;

    public class DayOfWeekHeaderModelExport : export.TextModelExport
    {
        #region SerializeOverride

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
        }

        #endregion  // SerializeOverride

        #region Type

        protected override string Type
        {
            // Same text as DayOfWeekHeaderModel's key constant, written here as a literal, so the
            // two must be kept equal by hand.
            get { return "dayofweekheader"; }
        }

        #endregion  // Type
    }
}
