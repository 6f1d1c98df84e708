/*
 * Carries the month view's first and last visible months, their scroll offsets and the month count
 * out of VisualModelMonthView. SerializeOverride appends them as text key/value pairs. Month
 * values are quoted dates in month, day, four-digit year order with dashes between. Offsets and
 * the count are appended as unquoted integers. Each pair ends with a comma and a space, the last
 * one included.
 */
using System;
using System.Linq;
using System.Text;
using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class VisualModelMonthViewExport : VisualModelExport
    {
        internal VisualModelMonthViewExport()
        { }

        protected internal override void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Only the base scaling is applied; these month scroll offsets are left as they are.
            base.ScaleFromDevicePixels(visualDataPixelScalingOptions);
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            // Serialize data specific to this visual model type
            // 
            sb.Append("firstVisibleMonth : '" + FirstVisibleMonth.ToString("MM-dd-yyyy") + "', ");
            // The offset is appended as a bare integer with no quotes.
            sb.Append("firstVisibleMonthScrollOffsetStart : " + FirstVisibleMonthScrollOffsetStart + ", ");

            sb.Append("lastVisibleMonth : '" + LastVisibleMonth.ToString("MM-dd-yyyy") + "', ");
            sb.Append("lastVisibleMonthScrollOffsetEnd : " + LastVisibleMonthScrollOffsetEnd + ", ");

            // This last pair is also followed by ", ".
            sb.Append("totalVisibleMonths : " + TotalVisibleMonths + ", ");
        }

        public DateTime FirstVisibleMonth
        {
            get;
            set;
        }

        public int FirstVisibleMonthScrollOffsetStart
        {
            get;
            set;
        }

        public DateTime LastVisibleMonth
        {
            get;
            set;
        }

        public int LastVisibleMonthScrollOffsetEnd
        {
            get;
            set;
        }

        public int TotalVisibleMonths
        {
            get;
            set;
        }
    }
}
