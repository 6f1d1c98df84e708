/*
 * Yields the dates of a recurrence that fall in a range by stepping a DateRecurrenceState forward
 * from the range start. The range end is first clipped to the cache's until date. Each matched
 * date is widened into a span using the cache's duration and all-day flag, and only spans that
 * intersect the range are returned and counted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal class DateRecurrenceEnumerator : IEnumerator<DateTime>
    {

        private DateRecurrenceEnumerable _owner;
        private DateRecurrenceState _state;
        private DateTimeRange _dateRange;
        private int _maxOccurrencesToGenerate;
        private int _count;
        private bool _done;
        private DateTime _current;
        private TimeSpan _occurrenceDuration;
        private bool _isAllDay;

        internal DateRecurrenceEnumerator(DateRecurrenceEnumerable owner)
        {
            _owner = owner;
            _maxOccurrencesToGenerate = _owner._maxOccurrencesToGenerate;
            _occurrenceDuration = owner._cache != null ? owner._cache._occurrenceDuration : TimeSpan.Zero;
            _isAllDay = owner._cache != null ? owner._cache._isAllDay : false;

            _dateRange = new DateTimeRange(
                _owner._dateRange.Start, 
                RecurrenceUtils.Min(_owner._dateRange.End, _owner._cache._until));

            Reset();
        }

        #region IEnumerator<DateTime>

        public DateTime Current
        {
            get { return _current; }
        }

        #endregion // IEnumerator<DateTime>

        #region IDisposable

        public void Dispose()
        {
        }

        #endregion // IDisposable

        #region IEnumerator

        object IEnumerator.Current
        {
            get { return this.Current; }
        }

        public bool MoveNext()
        {
            while (!_done)
            {
                _state.Run();
                // This is checked after each step but before the match test, so a matching date on
                // the step that ends the run is still reported.
                _done = _state.IsDone(_dateRange.End);

                if (_state.IsMatch)
                {
                    _current = _state._date;

                    DateTime s = ActivityBase.AdjustStartForIsAllDay(_current, _isAllDay);
                    DateTime e = ActivityBase.AdjustEndForIsAllDay(_current + _occurrenceDuration, _isAllDay);

                    // Here done means the occurrence span touches the range, with its end time
                    // included; a date whose span lies outside is skipped and not counted.
                    bool done = _dateRange.IntersectsWith(s, e, includeEndTime: true);
                    if (done)
                        _count++;

                    if (!_done)
                        _done = RecurrenceUtils.MaxReached(_maxOccurrencesToGenerate, _count);

                    if (done)
                        return true;
                }
            }

            return false;
        }

        public void Reset()
        {
            _state = new DateRecurrenceState(_owner._cache);
            _state.InitializeRun(_dateRange.Start);

            _count = 0;
            // Computed before the first MoveNext, so a state already finished at the clipped range
            // end yields nothing.
            _done = _state.IsDone(_dateRange.End);
        }

        #endregion // IEnumerator
    }
}
