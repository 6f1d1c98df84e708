/*
 * Turns a recurrence cache, a date range and an occurrence cap into a sequence of DateTime values.
 * Each enumeration builds a new DateRecurrenceEnumerator that reads these three fields.
 */
using System;
using System.Collections.Generic;
using Infragistics.Core;
using System.Collections;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal class DateRecurrenceEnumerable : IEnumerable<DateTime>
    {
        internal DateRecurrenceCache _cache;
        internal DateTimeRange _dateRange;
        internal int _maxOccurrencesToGenerate;

        internal DateRecurrenceEnumerable(DateRecurrenceCache cache, DateTimeRange dateRange,
            int maxOccurrencesToGenerate = 0)
        {
            _cache = cache;
            _dateRange = dateRange;
            _maxOccurrencesToGenerate = maxOccurrencesToGenerate;
        }

        #region IEnumerable

        public IEnumerator<DateTime> GetEnumerator()
        {
            // A fresh enumerator per call means repeated or nested foreach loops never share
            // progress.
            return new DateRecurrenceEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion // IEnumerable
    }
}
