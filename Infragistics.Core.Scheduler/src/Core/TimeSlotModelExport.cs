/*
 * Carries a time slot's start, end and four flags, and writes each as a single-quoted value after
 * the base fields, each pair followed by a comma and a space.
 */
using System;
using System.Linq;
using System.Text;

using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class TimeSlotModelExport : ModelBaseExport
    {
        #region Properties

        #region Type

        protected override string Type
        {
            get { return TimeSlotModel.TIMESLOT_MODEL_KEY; }
        }

        #endregion

        #region End

        public DateTime End { get; set; }

        #endregion

        #region HasActivity

        public bool HasActivity { get; set; }

        #endregion

        #region IsLeadingDay

        public bool IsLeadingDay { get; set; }

        #endregion

        #region IsToday

        public bool IsToday { get; set; }

        #endregion

        #region IsTrailingDay

        public bool IsTrailingDay { get; set; }

        #endregion

        #region Start

        public DateTime Start { get; set; }

        #endregion

        #endregion

        #region SerializeOverride

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);

            // The "s" format writes the sortable yyyy-MM-ddTHH:mm:ss form, which drops fractional
            // seconds and any time zone or Kind information.
            sb.Append("end : '" + this.End.ToString("s") + "', ");
            // Booleans are written as True or False inside quotes, so a reader receives strings
            // rather than bare true/false literals.
            sb.Append("hasActivity : '" + this.HasActivity.ToString() + "', ");
            sb.Append("isLeadingDay : '" + this.IsLeadingDay.ToString() + "', ");
            sb.Append("isToday : '" + this.IsToday.ToString() + "', ");
            sb.Append("isTrailingDay : '" + this.IsTrailingDay.ToString() + "', ");
            sb.Append("start : '" + this.Start.ToString("s") + "', ");
        }

        #endregion
    }
}
