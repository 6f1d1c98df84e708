/*
 * Orders activities for layout: earlier all-day-adjusted start first, then longer adjusted
 * duration first, then all-day before timed, then by Subject through string.Compare.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler
{
    internal class ActivitySortComparer : IComparer<ActivityBase>
    {
        public static ActivitySortComparer GetComparer() { return new ActivitySortComparer(); }

		#region IComparer<ActivityBase> Members

		/// <summary>
		/// A null on either side compares as equal. Example: two activities starting at 9:00 and
		/// ending at 11:00 and 10:00 give -1, so the longer one sorts first.
		/// </summary>
		public int Compare(ActivityBase activity1, ActivityBase activity2)
        {
            if ( activity1 == null || activity2 == null )
                return 0;

            DateTime start1 = activity1.StartResolved;
            DateTime start2 = activity2.StartResolved;

            if (start1 < start2)
                return -1;
            else if( start1 > start2 )
                return 1;

            TimeSpan duration1 = activity1.EndResolved - start1;
            TimeSpan duration2 = activity2.EndResolved - start2;
            if (duration1 > duration2)
                return -1;
            else if (duration1 < duration2)
                return 1;

            // Sort all-day first
            if (activity1.IsAllDay && !activity2.IsAllDay)
                return -1;
            else if (!activity1.IsAllDay && activity2.IsAllDay)
                return 1;

            return string.Compare(activity1.Subject, activity2.Subject);
        }
		#endregion
	}
}
