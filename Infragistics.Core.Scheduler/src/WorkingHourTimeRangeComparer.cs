/*
 * Orders working-hour ranges by start time in whole seconds and ignores end times; a null on
 * either side compares as equal. It sorts merged and deserialized range lists.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler
{
    internal class WorkingHourTimeRangeComparer : IComparer<WorkingHourTimeRange>
    {
        public static WorkingHourTimeRangeComparer GetComparer()
        {
            return new WorkingHourTimeRangeComparer();
        }

        /// <inheritdoc />
        public int Compare(WorkingHourTimeRange x, WorkingHourTimeRange y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            int xStart = (int)x.Start.TotalSeconds, yStart = (int)y.Start.TotalSeconds;

            return xStart.CompareTo(yStart);
        }
    }
}
