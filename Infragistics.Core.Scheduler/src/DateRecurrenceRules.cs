using Infragistics.Scheduler.Internal.Recurrence;
using System;

namespace Infragistics.Scheduler
{
    // The rules of a DateRecurrence, one class per iCalendar BYxxx part; each instance holds one
    // value of its part. Rules of a unit finer than the recurrence's frequency choose the dates
    // within each period, the others restrict the periods' dates (DateRecurrenceState).

    /// <summary>
    /// A rule that selects a day of the week (BYDAY), optionally its n-th instance within the
    /// month or year (a negative position counts from the end).
    /// </summary>
    public class DayOfWeekRecurrenceRule : DateRecurrenceRuleBase
    {
        private DayOfWeek _day;
        private int _relativePosition;

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfWeekRecurrenceRule"/> class
        /// </summary>
        public DayOfWeekRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfWeekRecurrenceRule"/> class
        /// </summary>
        /// <param name="day">The day of the week.</param>
        /// <param name="relativePosition">0 for every such day, n for the n-th, -n for the n-th from the end.</param>
        public DayOfWeekRecurrenceRule(DayOfWeek day, int relativePosition = 0)
        {
            _day = day;
            _relativePosition = relativePosition;
        }

        /// <summary>
        /// The day of the week.
        /// </summary>
        public DayOfWeek Day
        {
            get { return _day; }
            set
            {
                if (_day != value)
                {
                    _day = value;
                    this.RaisePropertyChangedEvent("Day");
                }
            }
        }

        /// <summary>
        /// 0 for every such day of the period; n for the n-th; -n for the n-th from its end.
        /// </summary>
        public int RelativePosition
        {
            get { return _relativePosition; }
            set
            {
                if (_relativePosition != value)
                {
                    _relativePosition = value;
                    this.RaisePropertyChangedEvent("RelativePosition");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Daily; } }

        // a day is below 7, so every (position, day) pair has its own value
        internal override int CompareValue { get { return _relativePosition * 7 + (int)_day; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortDayOfWeek; }

        internal override void Apply(DateRecurrenceState state)
        {
            DateTime date = state._candidate;

            if (date.DayOfWeek != _day)
                return;

            DateTime first, last;
            if (_relativePosition == 0 || !state.GetOrdinalScope(date, out first, out last))
            {
                state._ruleMatched = true;
                return;
            }

            int position = _relativePosition > 0
                ? (date - first).Days / 7 + 1
                : -((last - date).Days / 7 + 1);

            if (position == _relativePosition)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a day of the month (BYMONTHDAY); -1 is the last day.
    /// </summary>
    public class DayOfMonthRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _dayOfMonth;

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfMonthRecurrenceRule"/> class
        /// </summary>
        public DayOfMonthRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfMonthRecurrenceRule"/> class
        /// </summary>
        /// <param name="dayOfMonth">1 to 31, or -1 to -31 counting back from the month's last day.</param>
        public DayOfMonthRecurrenceRule(int dayOfMonth)
        {
            _dayOfMonth = dayOfMonth;
        }

        /// <summary>
        /// 1 to 31, or -1 to -31 counting back from the month's last day.
        /// </summary>
        public int DayOfMonth
        {
            get { return _dayOfMonth; }
            set
            {
                if (_dayOfMonth != value)
                {
                    _dayOfMonth = value;
                    this.RaisePropertyChangedEvent("DayOfMonth");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Daily; } }

        internal override int CompareValue { get { return _dayOfMonth; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortDayOfMonth; }

        internal override void Apply(DateRecurrenceState state)
        {
            DateTime date = state._candidate;
            int day = _dayOfMonth > 0
                ? _dayOfMonth
                : DateTime.DaysInMonth(date.Year, date.Month) + _dayOfMonth + 1;

            if (date.Day == day)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a day of the year (BYYEARDAY); -1 is December 31st.
    /// </summary>
    public class DayOfYearRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _dayOfYear;

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfYearRecurrenceRule"/> class
        /// </summary>
        public DayOfYearRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="DayOfYearRecurrenceRule"/> class
        /// </summary>
        /// <param name="dayOfYear">1 to 366, or -1 to -366 counting back from the year's last day.</param>
        public DayOfYearRecurrenceRule(int dayOfYear)
        {
            _dayOfYear = dayOfYear;
        }

        /// <summary>
        /// 1 to 366, or -1 to -366 counting back from the year's last day.
        /// </summary>
        public int DayOfYear
        {
            get { return _dayOfYear; }
            set
            {
                if (_dayOfYear != value)
                {
                    _dayOfYear = value;
                    this.RaisePropertyChangedEvent("DayOfYear");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Daily; } }

        internal override int CompareValue { get { return _dayOfYear; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortDayOfYear; }

        internal override void Apply(DateRecurrenceState state)
        {
            DateTime date = state._candidate;
            int day = _dayOfYear > 0
                ? _dayOfYear
                : (DateTime.IsLeapYear(date.Year) ? 366 : 365) + _dayOfYear + 1;

            if (date.DayOfYear == day)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a week of the year (BYWEEKNO), weeks starting on the recurrence's
    /// WeekStart and week 1 being the first with at least four days in the year; -1 is the last.
    /// </summary>
    public class WeekOfYearRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _weekNumber;

        /// <summary>
        /// Instantiates a new instance of the <see cref="WeekOfYearRecurrenceRule"/> class
        /// </summary>
        public WeekOfYearRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="WeekOfYearRecurrenceRule"/> class
        /// </summary>
        /// <param name="weekNumber">1 to 53, or -1 to -53 counting back from the year's last week.</param>
        public WeekOfYearRecurrenceRule(int weekNumber)
        {
            _weekNumber = weekNumber;
        }

        /// <summary>
        /// 1 to 53, or -1 to -53 counting back from the year's last week.
        /// </summary>
        public int WeekNumber
        {
            get { return _weekNumber; }
            set
            {
                if (_weekNumber != value)
                {
                    _weekNumber = value;
                    this.RaisePropertyChangedEvent("WeekNumber");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Weekly; } }

        internal override int CompareValue { get { return _weekNumber; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortWeekOfYear; }

        internal override void Apply(DateRecurrenceState state)
        {
            int weeksInYear;
            int week = state.GetWeekNumber(state._candidate, out weeksInYear);
            int wanted = _weekNumber > 0 ? _weekNumber : weeksInYear + _weekNumber + 1;

            if (week == wanted)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a month of the year (BYMONTH), 1 to 12.
    /// </summary>
    public class MonthOfYearRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _month;

        /// <summary>
        /// Instantiates a new instance of the <see cref="MonthOfYearRecurrenceRule"/> class
        /// </summary>
        public MonthOfYearRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="MonthOfYearRecurrenceRule"/> class
        /// </summary>
        /// <param name="month">1 to 12.</param>
        public MonthOfYearRecurrenceRule(int month)
        {
            _month = month;
        }

        /// <summary>
        /// The month, 1 to 12.
        /// </summary>
        public int Month
        {
            get { return _month; }
            set
            {
                if (_month != value)
                {
                    _month = value;
                    this.RaisePropertyChangedEvent("Month");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Monthly; } }

        internal override int CompareValue { get { return _month; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortMonthOfYear; }

        internal override void Apply(DateRecurrenceState state)
        {
            if (state._candidate.Month == _month)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects an hour of the day (BYHOUR), 0 to 23.
    /// </summary>
    public class HourOfDayRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _hour;

        /// <summary>
        /// Instantiates a new instance of the <see cref="HourOfDayRecurrenceRule"/> class
        /// </summary>
        public HourOfDayRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="HourOfDayRecurrenceRule"/> class
        /// </summary>
        /// <param name="hour">0 to 23.</param>
        public HourOfDayRecurrenceRule(int hour)
        {
            _hour = hour;
        }

        /// <summary>
        /// The hour, 0 to 23.
        /// </summary>
        public int Hour
        {
            get { return _hour; }
            set
            {
                if (_hour != value)
                {
                    _hour = value;
                    this.RaisePropertyChangedEvent("Hour");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Hourly; } }

        internal override int CompareValue { get { return _hour; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortHour; }

        internal override void Apply(DateRecurrenceState state)
        {
            if (state._candidate.Hour == _hour)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a minute of the hour (BYMINUTE), 0 to 59.
    /// </summary>
    public class MinuteOfHourRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _minute;

        /// <summary>
        /// Instantiates a new instance of the <see cref="MinuteOfHourRecurrenceRule"/> class
        /// </summary>
        public MinuteOfHourRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="MinuteOfHourRecurrenceRule"/> class
        /// </summary>
        /// <param name="minute">0 to 59.</param>
        public MinuteOfHourRecurrenceRule(int minute)
        {
            _minute = minute;
        }

        /// <summary>
        /// The minute, 0 to 59.
        /// </summary>
        public int Minute
        {
            get { return _minute; }
            set
            {
                if (_minute != value)
                {
                    _minute = value;
                    this.RaisePropertyChangedEvent("Minute");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Minutely; } }

        internal override int CompareValue { get { return _minute; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortMinute; }

        internal override void Apply(DateRecurrenceState state)
        {
            if (state._candidate.Minute == _minute)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that selects a second of the minute (BYSECOND), 0 to 59.
    /// </summary>
    public class SecondOfMinuteRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _second;

        /// <summary>
        /// Instantiates a new instance of the <see cref="SecondOfMinuteRecurrenceRule"/> class
        /// </summary>
        public SecondOfMinuteRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="SecondOfMinuteRecurrenceRule"/> class
        /// </summary>
        /// <param name="second">0 to 59.</param>
        public SecondOfMinuteRecurrenceRule(int second)
        {
            _second = second;
        }

        /// <summary>
        /// The second, 0 to 59.
        /// </summary>
        public int Second
        {
            get { return _second; }
            set
            {
                if (_second != value)
                {
                    _second = value;
                    this.RaisePropertyChangedEvent("Second");
                }
            }
        }

        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Secondly; } }

        internal override int CompareValue { get { return _second; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortSecond; }

        internal override void Apply(DateRecurrenceState state)
        {
            if (state._candidate.Second == _second)
                state._ruleMatched = true;
        }
    }

    /// <summary>
    /// A rule that keeps the n-th of the dates the other rules produce within each frequency
    /// period (BYSETPOS); -1 is the last.
    /// </summary>
    public class SubsetRecurrenceRule : DateRecurrenceRuleBase
    {
        private int _occurrenceInstance;

        /// <summary>
        /// Instantiates a new instance of the <see cref="SubsetRecurrenceRule"/> class
        /// </summary>
        public SubsetRecurrenceRule()
        {
        }

        /// <summary>
        /// Instantiates a new instance of the <see cref="SubsetRecurrenceRule"/> class
        /// </summary>
        /// <param name="occurrenceInstance">1 to 366, or -1 to -366 counting back from the period's last date.</param>
        public SubsetRecurrenceRule(int occurrenceInstance)
        {
            _occurrenceInstance = occurrenceInstance;
        }

        /// <summary>
        /// 1 to 366, or -1 to -366 counting back from the period's last date.
        /// </summary>
        public int OccurrenceInstance
        {
            get { return _occurrenceInstance; }
            set
            {
                if (_occurrenceInstance != value)
                {
                    _occurrenceInstance = value;
                    this.RaisePropertyChangedEvent("OccurrenceInstance");
                }
            }
        }

        // Positions count within all the dates of a period, whatever the frequency; Yearly, the
        // widest unit, stands for that whole set.
        internal override DateRecurrenceFrequency Unit { get { return DateRecurrenceFrequency.Yearly; } }

        internal override int CompareValue { get { return _occurrenceInstance; } }

        internal override int GetSortValue(DateRecurrenceCache cache) { return DateRecurrenceState.SortSetPosition; }

        internal override void Apply(DateRecurrenceState state)
        {
            int count = state._set.Count;
            int index = _occurrenceInstance > 0 ? _occurrenceInstance - 1 : count + _occurrenceInstance;

            if (_occurrenceInstance != 0 && index >= 0 && index < count)
                state._selected.Add(state._set[index]);
        }
    }
}
