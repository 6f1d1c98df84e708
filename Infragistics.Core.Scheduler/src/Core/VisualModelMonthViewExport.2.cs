/*
 * Export record for the month view's visual model. It adds the first and last visible months,
 * their scroll offsets and the number of visible months to what VisualModelExport provides.
 * SerializeOverride writes these five fields into the shared StringBuilder as text pairs.
 */
using System;
using System.Linq;
using System.Text;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class VisualModelMonthViewExport : VisualModelExport
    {
		#region --members--

        #endregion 

		#region --constructors--

        public VisualModelMonthViewExport() : base()
        {
        }

		#endregion 

		#region --properties & events--

		public DateTime FirstVisibleMonth { get; set; }

		public int FirstVisibleMonthScrollOffsetStart { get; set; }

		public DateTime LastVisibleMonth { get; set; }

		public int LastVisibleMonthScrollOffsetEnd { get; set; }

		public int TotalVisibleMonths { get; set; }

		#endregion 

		#region --methods--

		protected internal override void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
		{
			base.ScaleFromDevicePixels(visualDataPixelScalingOptions);
		}

		protected override void SerializeOverride(StringBuilder sb)
		{
			// Each pair is written as name, a colon and the value, and ends with ", ", including
			// the last pair. The dates are quoted and use the MM-dd-yyyy custom format, in which
			// the hyphens are literal characters, while the integers are written unquoted.
			sb.Append("firstVisibleMonth : '" + this.FirstVisibleMonth.ToString("MM-dd-yyyy") + "', ");
			sb.Append("firstVisibleMonthScrollOffsetStart : " + this.FirstVisibleMonthScrollOffsetStart + ", ");
			sb.Append("lastVisibleMonth : '" + this.LastVisibleMonth.ToString("MM-dd-yyyy") + "', ");
			sb.Append("lastVisibleMonthScrollOffsetEnd : " + this.LastVisibleMonthScrollOffsetEnd + ", ");
			sb.Append("totalVisibleMonths : " + this.TotalVisibleMonths + ", ");
		}

		#endregion
    }
}
