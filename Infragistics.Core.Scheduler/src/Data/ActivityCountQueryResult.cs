/*
 * Holds per-day activity counts for a date range and a resource set. The constructor starts with
 * empty dates and counts. Initialize pairs the parallel date and count arrays into DateWithCount
 * items, sorts them by ticks with DateWithCountSortComparer, and splits them back into a sorted
 * Dates list and a matching _counts array. The indexer looks up a count by calendar day and
 * returns null for days outside Range or without an entry. Once there are more than 10 dates, it
 * builds a string-keyed dictionary on first use and answers from that afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Scheduler.Data;
using Infragistics.Core;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Defines the results of a call to ScheduleListDataSource.QueryAppointmentCount.
    /// </summary>
    internal class ActivityCountQueryResult : DateQueryResultBase
    {
        internal ActivityCountQueryResult(
            DateTimeRange range,
            IEnumerable<ScheduleResource> resources)
            : base(range, resources)
        {
            this.Dates = new List<DateTime>(0);
            _counts = new int[0];
        }

        /// <summary>
        /// Expects counts to have at least as many entries as dates, since counts[i] is read for
        /// each date index; Dates[i] and _counts[i] stay paired after sorting.
        /// </summary>
        internal void Initialize(DateTime[] dates, int[] counts)
        {
            List<DateWithCount> activityCounts = new List<DateWithCount>(dates.Length);
            for (int i = 0; i < dates.Length; i++)
            {
                activityCounts.Add(new DateWithCount(dates[i], counts[i]));
            }

            activityCounts.Sort(new DateWithCountSortComparer());

            List<DateTime> sortedDates = new List<DateTime>(activityCounts.Count);
            List<int> sortedCounts = new List<int>(activityCounts.Count);
            DateWithCount.Split(activityCounts, sortedDates, sortedCounts);

            this.Dates = sortedDates;
            _counts = sortedCounts.ToArray();
        }

        #region Indexer

        public int? this[DateTime date]
        {
            get
            {
                if (!this.Range.Contains(date))
                {
                    return null;
                }

                List<DateTime> dates = this.Dates;

                // if there's more than a few entries create a hash table for faster access
                string stringDate = null;
                // The dictionary is built on the first lookup that finds more than 10 dates and is
                // then kept; with 10 or fewer dates every lookup scans the list instead.
                if (dates.Count > 10 && _table == null)
                {
                    _table = new Dictionary<string, int>(dates.Count);

                    for (int i = 0, n = dates.Count; i < n; i++)
                    {
                        stringDate = Utilities.DictionaryKeyFromDate(dates[i]);
                        _table.Add(stringDate, _counts[i]);
                    }
                }

                // use hashtable if available
                if (_table != null)
                {
                    stringDate = Utilities.DictionaryKeyFromDate(date.Date);
                    int dateCount = 0;
                    if (_table.TryGetValue(stringDate, out dateCount))
                    {
                        return dateCount;
                    }

                    return null;
                }

                // do a linear search to find the index
                for (int i = 0, n = dates.Count; i < n; i++)
                {
                    // Only the calendar day is compared, so asking for 3:00 PM on a day returns
                    // the count stored for that day's entry whatever its time.
                    if (dates[i].Date == date.Date)
                    {
                        return _counts[i];
                    }
                }

                return null;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Maps DictionaryKeyFromDate keys to counts; null until the indexer first needs it.
        /// </summary>
        Dictionary<string, int> _table;
        int[] _counts;

        #endregion
    }

    internal class DateWithCount
    {
        public DateWithCount(DateTime date, int count)
        {
            this.Date = date;
            this.Count = count;
        }

        public DateTime Date { get; private set; }
        public int Count { get; private set; }

        public static void Split(
            List<DateWithCount> list,
            List<DateTime> dates,
            List<int> counts)
        {
            foreach (DateWithCount datecount in list)
            {
                dates.Add(datecount.Date);
                counts.Add(datecount.Count);
            }
        }
    }

    internal class DateWithCountSortComparer : IComparer<DateWithCount>
    {
        #region IComparer Members

        /// <summary>
        /// Orders by Ticks ascending; a null on either side compares as equal rather than throwing.
        /// </summary>
        int IComparer<DateWithCount>.Compare(DateWithCount x, DateWithCount y)
        {
            if (x == null || y == null)
            {
                return 0;
            }

            long x_ticks = x.Date.Ticks;
            long y_ticks = y.Date.Ticks;
            if (x_ticks < y_ticks)
            {
                return -1;
            }
            else if (x_ticks > y_ticks)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
