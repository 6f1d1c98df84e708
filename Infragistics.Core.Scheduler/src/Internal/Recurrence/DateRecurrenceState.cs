using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// Walks a recurrence period by period (every Interval-th year, month, week, day, hour, minute
    /// or second from the start's), gathering each period's dates: its days that pass the day
    /// rules, at the times the time rules (or the start's time) give, narrowed by the set-position
    /// rules. Each <see cref="Run"/> takes one step: either it gathers the next period, or it moves
    /// to the next gathered date in <see cref="_date"/> and tells through <see cref="IsMatch"/>
    /// whether that date is an occurrence (dates before the start are not, and Count and Until
    /// end the walk).
    /// </summary>
    internal class DateRecurrenceState
    {
        // the order in which the rules' parts are grouped (iCalendar's order of BYxxx parts)
        internal const int SortMonthOfYear = 1;
        internal const int SortWeekOfYear = 2;
        internal const int SortDayOfYear = 3;
        internal const int SortDayOfMonth = 4;
        internal const int SortDayOfWeek = 5;
        internal const int SortHour = 6;
        internal const int SortMinute = 7;
        internal const int SortSecond = 8;
        internal const int SortSetPosition = 9;

        /// <summary>The date the last Run moved to.</summary>
        internal DateTime _date;

        /// <summary>The date a rule's Apply looks at; it sets _ruleMatched when the date passes.</summary>
        internal DateTime _candidate;
        internal bool _ruleMatched;

        /// <summary>A period's dates, in order, for set-position rules, which add the ones they keep to _selected.</summary>
        internal List<DateTime> _set;
        internal List<DateTime> _selected;

        private DateRecurrenceCache _cache;
        private DateRecurrenceRunningState _running;
        private long _periodIndex;
        private bool _hasNextPeriod;
        private DateTime _nextPeriodStart;
        private List<DateTime> _pending;
        private int _pendingIndex;
        private int _generated;
        private bool _exhausted;
        private bool _isMatch;

        internal DateRecurrenceState(DateRecurrenceCache cache)
        {
            _cache = cache;
        }

        internal bool IsMatch
        {
            get { return _isMatch; }
        }

        /// <summary>
        /// Starts the walk. Without a Count, periods that end before the span (less the length of
        /// an occurrence) are skipped; with one, the walk starts at the first period to count the
        /// occurrences.
        /// </summary>
        internal void InitializeRun(DateTime spanStart)
        {
            _periodIndex = 0;
            _pending = null;
            _pendingIndex = 0;
            _generated = 0;
            _exhausted = false;
            _isMatch = false;

            if (_cache._count == 0)
            {
                DateTime target = spanStart;
                TimeSpan back = _cache._occurrenceDuration + TimeSpan.FromDays(1);

                target = (target - DateTime.MinValue) > back ? target - back : DateTime.MinValue;

                if (target > _cache._start)
                    _periodIndex = Math.Max(0, this.GetUnitsBetween(_cache._start, target) / _cache._interval - 2);
            }

            this.UpdateNextPeriod();
        }

        /// <summary>
        /// True when no further Run can give an occurrence that starts by spanEnd.
        /// </summary>
        internal bool IsDone(DateTime spanEnd)
        {
            if (_exhausted)
                return true;

            if (_pending != null && _pendingIndex < _pending.Count)
                return _pending[_pendingIndex] > spanEnd;

            return !_hasNextPeriod || _nextPeriodStart > spanEnd || _nextPeriodStart > _cache._until;
        }

        internal void Run()
        {
            _isMatch = false;

            if (_exhausted)
                return;

            if (_pending == null || _pendingIndex >= _pending.Count)
            {
                this.GatherNextPeriod();
                return;
            }

            _date = _pending[_pendingIndex++];

            if (_date < _cache._start)
                return;

            if (_date > _cache._until)
            {
                _exhausted = true;
                return;
            }

            _generated++;
            _isMatch = true;

            if (_cache._count > 0 && _generated >= _cache._count)
                _exhausted = true;
        }

        #region Rule helpers

        /// <summary>
        /// The days within which a day of the week's position counts: the month for a monthly
        /// recurrence or a yearly one with months chosen, the year for another yearly one. Other
        /// frequencies have no such span and ignore positions.
        /// </summary>
        internal bool GetOrdinalScope(DateTime date, out DateTime first, out DateTime last)
        {
            DateRecurrenceFrequency frequency = _cache._frequency;

            if (frequency == DateRecurrenceFrequency.Monthly ||
                (frequency == DateRecurrenceFrequency.Yearly && _cache._hasMonthRule))
            {
                first = new DateTime(date.Year, date.Month, 1);
                last = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                return true;
            }

            if (frequency == DateRecurrenceFrequency.Yearly)
            {
                first = new DateTime(date.Year, 1, 1);
                last = new DateTime(date.Year, 12, 31);
                return true;
            }

            first = last = date;
            return false;
        }

        /// <summary>
        /// The number of the date's week (weeks starting on the recurrence's WeekStart, week 1
        /// the first with four days in its year) and how many weeks that week's year has.
        /// </summary>
        internal int GetWeekNumber(DateTime date, out int weeksInYear)
        {
            int weekYear;
            int week = _cache._calendarHelper.GetWeekNumberForDate(date, out weekYear);

            weeksInYear = weekYear < DateTime.MaxValue.Year
                ? (_cache._calendarHelper.GetFirstWeekOfYearDate(weekYear + 1) - _cache._calendarHelper.GetFirstWeekOfYearDate(weekYear)).Days / 7
                : 52;

            return week;
        }

        #endregion // Rule helpers

        #region Private Methods

        private void GatherNextPeriod()
        {
            DateTime periodStart;
            DateRecurrenceRange days;

            if (!this.TryGetPeriod(_periodIndex, out periodStart, out days) || periodStart > _cache._until)
            {
                _exhausted = true;
                return;
            }

            _periodIndex++;
            this.UpdateNextPeriod();

            _running._days = days;
            _running._year = periodStart.Year;
            _running._hour = periodStart.Hour;
            _running._minute = periodStart.Minute;
            _running._second = periodStart.Second;

            List<int> hours = this.GetTimeValues(DateRecurrenceFrequency.Hourly, _cache._hourRules, periodStart, 24);
            List<int> minutes = this.GetTimeValues(DateRecurrenceFrequency.Minutely, _cache._minuteRules, periodStart, 60);
            List<int> seconds = this.GetTimeValues(DateRecurrenceFrequency.Secondly, _cache._secondRules, periodStart, 60);

            List<DateTime> dates = new List<DateTime>();

            for (int i = 0; i < _running._days._dayCount; i++)
            {
                DateTime day = _running._days._start.AddDays(i);

                if (!this.Matches(_cache._dayRules, day))
                    continue;

                foreach (int hour in hours)
                {
                    foreach (int minute in minutes)
                    {
                        foreach (int second in seconds)
                            dates.Add(day + new TimeSpan(hour, minute, second));
                    }
                }
            }

            if (_cache._setRules.Count > 0 && dates.Count > 0)
            {
                _set = dates;
                _selected = new List<DateTime>();

                foreach (List<DateRecurrenceRuleBase> group in _cache._setRules)
                {
                    foreach (DateRecurrenceRuleBase rule in group)
                        rule.Apply(this);
                }

                _selected.Sort();
                dates = new List<DateTime>(_selected.Count);
                foreach (DateTime date in _selected)
                {
                    if (dates.Count == 0 || dates[dates.Count - 1] != date)
                        dates.Add(date);
                }

                _set = _selected = null;
            }

            _pending = dates;
            _pendingIndex = 0;
        }

        /// <summary>
        /// The hours, minutes or seconds of a period's dates. A frequency at least as fine as the
        /// unit fixes it to the period's own, which the unit's rules may reject; otherwise the
        /// rules choose the values, or without rules the start's value is taken.
        /// </summary>
        private List<int> GetTimeValues(DateRecurrenceFrequency unit, List<List<DateRecurrenceRuleBase>> rules, DateTime periodStart, int valueCount)
        {
            List<int> values = new List<int>();

            if ((int)_cache._frequency >= (int)unit)
            {
                if (this.Matches(rules, periodStart))
                    values.Add(GetTimeValue(unit, periodStart));
            }
            else if (rules.Count > 0)
            {
                for (int value = 0; value < valueCount; value++)
                {
                    DateTime candidate = DateTime.MinValue;

                    switch (unit)
                    {
                        case DateRecurrenceFrequency.Hourly: candidate = candidate.AddHours(value); break;
                        case DateRecurrenceFrequency.Minutely: candidate = candidate.AddMinutes(value); break;
                        default: candidate = candidate.AddSeconds(value); break;
                    }

                    if (this.Matches(rules, candidate))
                        values.Add(value);
                }
            }
            else
            {
                values.Add(GetTimeValue(unit, _cache._start));
            }

            return values;
        }

        private static int GetTimeValue(DateRecurrenceFrequency unit, DateTime date)
        {
            switch (unit)
            {
                case DateRecurrenceFrequency.Hourly: return date.Hour;
                case DateRecurrenceFrequency.Minutely: return date.Minute;
                default: return date.Second;
            }
        }

        private bool Matches(List<List<DateRecurrenceRuleBase>> groups, DateTime date)
        {
            foreach (List<DateRecurrenceRuleBase> group in groups)
            {
                _candidate = date;
                _ruleMatched = false;

                foreach (DateRecurrenceRuleBase rule in group)
                {
                    rule.Apply(this);

                    if (_ruleMatched)
                        break;
                }

                if (!_ruleMatched)
                    return false;
            }

            return true;
        }

        private void UpdateNextPeriod()
        {
            DateRecurrenceRange days;
            _hasNextPeriod = this.TryGetPeriod(_periodIndex, out _nextPeriodStart, out days);
        }

        /// <summary>
        /// The start of the index-th period (index times Interval units after the start's period)
        /// and its days; false past the calendar's end. A yearly recurrence that chooses weeks
        /// runs from the first week of one year to the first week of the next.
        /// </summary>
        private bool TryGetPeriod(long index, out DateTime periodStart, out DateRecurrenceRange days)
        {
            DateTime start = _cache._start;
            periodStart = DateTime.MinValue;
            days = null;

            try
            {
                checked
                {
                    long units = index * _cache._interval;

                    switch (_cache._frequency)
                    {
                        case DateRecurrenceFrequency.Yearly:
                            if (_cache._hasWeekRule)
                            {
                                int weekYear;
                                _cache._calendarHelper.GetWeekNumberForDate(start, out weekYear);

                                int year = (int)(weekYear + units);
                                if (year >= DateTime.MaxValue.Year)
                                    return false;

                                periodStart = _cache._calendarHelper.GetFirstWeekOfYearDate(year);
                                DateTime next = _cache._calendarHelper.GetFirstWeekOfYearDate(year + 1);
                                days = new DateRecurrenceRange(periodStart, (next - periodStart).Days);
                            }
                            else
                            {
                                periodStart = new DateTime((int)(start.Year + units), 1, 1);
                                days = new DateRecurrenceRange(periodStart, DateTime.IsLeapYear(periodStart.Year) ? 366 : 365);
                            }
                            break;
                        case DateRecurrenceFrequency.Monthly:
                            periodStart = new DateTime(start.Year, start.Month, 1).AddMonths((int)units);
                            days = new DateRecurrenceRange(periodStart, DateTime.DaysInMonth(periodStart.Year, periodStart.Month));
                            break;
                        case DateRecurrenceFrequency.Weekly:
                            periodStart = _cache._calendarHelper.GetFirstDayOfWeekForDate(start).AddDays(units * 7);
                            days = new DateRecurrenceRange(periodStart, 7);
                            break;
                        case DateRecurrenceFrequency.Daily:
                            periodStart = start.Date.AddDays(units);
                            days = new DateRecurrenceRange(periodStart, 1);
                            break;
                        case DateRecurrenceFrequency.Hourly:
                            periodStart = start.Date.AddHours(start.Hour).AddHours(units);
                            days = new DateRecurrenceRange(periodStart, 1);
                            break;
                        case DateRecurrenceFrequency.Minutely:
                            periodStart = start.Date.AddHours(start.Hour).AddMinutes(start.Minute + units);
                            days = new DateRecurrenceRange(periodStart, 1);
                            break;
                        default:
                            periodStart = start.Date.Add(start.TimeOfDay - TimeSpan.FromTicks(start.TimeOfDay.Ticks % TimeSpan.TicksPerSecond)).AddSeconds(units);
                            days = new DateRecurrenceRange(periodStart, 1);
                            break;
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Whole frequency units from one date to a later one, roughly (InitializeRun steps back
        /// two periods to make up for it, and for a week-numbered year starting in the calendar
        /// year before or after).
        /// </summary>
        private long GetUnitsBetween(DateTime from, DateTime to)
        {
            switch (_cache._frequency)
            {
                case DateRecurrenceFrequency.Yearly:
                    return to.Year - from.Year;
                case DateRecurrenceFrequency.Monthly:
                    return (to.Year - from.Year) * 12L + to.Month - from.Month;
                case DateRecurrenceFrequency.Weekly:
                    return (to.Date - from.Date).Days / 7;
                case DateRecurrenceFrequency.Daily:
                    return (to.Date - from.Date).Days;
                case DateRecurrenceFrequency.Hourly:
                    return (long)(to - from).TotalHours;
                case DateRecurrenceFrequency.Minutely:
                    return (long)(to - from).TotalMinutes;
                default:
                    return (long)(to - from).TotalSeconds;
            }
        }

        #endregion // Private Methods
    }
}
