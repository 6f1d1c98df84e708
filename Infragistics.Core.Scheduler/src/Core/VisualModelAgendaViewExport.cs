/*
 * Carries the agenda view's visible-day boundaries, scroll offsets and day count out of
 * VisualModelAgendaView. SerializeOverride writes them as text key/value pairs. Dates are quoted
 * and written month first, then day, then four-digit year, separated by dashes. Integers are
 * appended unquoted. Every pair, including the last, ends with a comma and a space.
 */
using System;
using System.Linq;
using System.Text;
using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class VisualModelAgendaViewExport : VisualModelExport
    {
        internal VisualModelAgendaViewExport()
        { }

        protected internal override void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Only the base scaling runs; the two scroll offsets here are not rescaled by this
            // override.
            base.ScaleFromDevicePixels(visualDataPixelScalingOptions);
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            // Serialize data specific to this visual model type
            // 
            sb.Append("firstVisibleDay : '" + FirstVisibleDay.ToString("MM-dd-yyyy") + "', ");
            // The integer is concatenated using its default ToString, so it is written as a bare
            // number with no quotes.
            sb.Append("firstVisibleDayScrollOffsetStart : " + FirstVisibleDayScrollOffsetStart + ", ");

            sb.Append("lastVisibleDay : '" + LastVisibleDay.ToString("MM-dd-yyyy") + "', ");
            sb.Append("lastVisibleDayScrollOffsetEnd : " + LastVisibleDayScrollOffsetEnd + ", ");

            // The trailing ", " is written even for this final pair.
            sb.Append("totalVisibleDays : " + TotalVisibleDays + ", ");
        }

        public DateTime FirstVisibleDay
        {
            get;
            set;
        }

        public int FirstVisibleDayScrollOffsetStart
        {
            get;
            set;
        }

        public DateTime LastVisibleDay
        {
            get;
            set;
        }

        public int LastVisibleDayScrollOffsetEnd
        {
            get;
            set;
        }

        public int TotalVisibleDays
        {
            get;
            set;
        }
    }
}
