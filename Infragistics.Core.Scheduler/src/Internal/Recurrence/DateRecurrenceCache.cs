using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// A recurrence prepared for generating dates: its settings read once, its rules (with the
    /// ones the frequency implies when none choose the days) sorted and grouped by the level of
    /// the date they look at.
    /// </summary>
    internal class DateRecurrenceCache
    {
        internal DateRecurrenceFrequency _frequency;
        internal int _interval;
        internal int _count;
        internal DateTime _start;
        /// <summary>
        /// The last moment an occurrence may start; DateTime.MaxValue without an Until.
        /// </summary>
        internal DateTime _until;
        internal TimeSpan _occurrenceDuration;
        internal bool _isAllDay;
        internal RecurrenceCalendarHelper _calendarHelper;
        internal bool _hasMonthRule;
        internal bool _hasWeekRule;

        // each inner list is the rules of one BYxxx part: a date passes a part when one of its
        // rules matches, and must pass every part of its level
        internal List<List<DateRecurrenceRuleBase>> _dayRules = new List<List<DateRecurrenceRuleBase>>();
        internal List<List<DateRecurrenceRuleBase>> _hourRules = new List<List<DateRecurrenceRuleBase>>();
        internal List<List<DateRecurrenceRuleBase>> _minuteRules = new List<List<DateRecurrenceRuleBase>>();
        internal List<List<DateRecurrenceRuleBase>> _secondRules = new List<List<DateRecurrenceRuleBase>>();
        internal List<List<DateRecurrenceRuleBase>> _setRules = new List<List<DateRecurrenceRuleBase>>();

        internal DateRecurrenceCache(RecurrenceInfo info)
        {
            DateRecurrence recurrence = info.Recurrence;

            _frequency = recurrence.Frequency;
            _interval = Math.Max(1, recurrence.Interval);
            _count = Math.Max(0, recurrence.Count);
            _start = info.Start;
            _occurrenceDuration = info.Duration;
            _isAllDay = info.IsAllDay;
            _until = GetUntil(recurrence.Until, info.TimeZone);

            _calendarHelper = new RecurrenceCalendarHelper();
            _calendarHelper._firstDayOfWeek = recurrence.WeekStart;

            List<DateRecurrenceRuleBase> rules = new List<DateRecurrenceRuleBase>();
            if (recurrence.HasRules)
                rules.AddRange(recurrence.Rules);

            this.AddImpliedRules(rules);

            // a stable sort keeps the rules of one part in the order they were given
            List<KeyValuePair<int, DateRecurrenceRuleBase>> sorted = new List<KeyValuePair<int, DateRecurrenceRuleBase>>();
            for (int i = 0; i < rules.Count; i++)
                sorted.Add(new KeyValuePair<int, DateRecurrenceRuleBase>(i, rules[i]));

            sorted.Sort((x, y) =>
            {
                int result = x.Value.GetSortValue(this).CompareTo(y.Value.GetSortValue(this));
                return result != 0 ? result : x.Key.CompareTo(y.Key);
            });

            List<DateRecurrenceRuleBase> group = null;
            int groupSortValue = 0;
            foreach (KeyValuePair<int, DateRecurrenceRuleBase> pair in sorted)
            {
                DateRecurrenceRuleBase rule = pair.Value;
                int sortValue = rule.GetSortValue(this);

                if (group == null || sortValue != groupSortValue)
                {
                    group = new List<DateRecurrenceRuleBase>();
                    groupSortValue = sortValue;
                    this.GetLevel(rule.Unit).Add(group);
                }

                group.Add(rule);

                if (rule is MonthOfYearRecurrenceRule)
                    _hasMonthRule = true;
                else if (rule is WeekOfYearRecurrenceRule)
                    _hasWeekRule = true;
            }
        }

        /// <summary>
        /// Without rules choosing the days, a yearly recurrence repeats on the start's month and
        /// day, a monthly one on the start's day of the month and a weekly one on the start's day
        /// of the week.
        /// </summary>
        private void AddImpliedRules(List<DateRecurrenceRuleBase> rules)
        {
            bool hasMonthRule = false;
            foreach (DateRecurrenceRuleBase rule in rules)
            {
                if (rule is WeekOfYearRecurrenceRule || rule is DayOfYearRecurrenceRule ||
                    rule is DayOfMonthRecurrenceRule || rule is DayOfWeekRecurrenceRule)
                    return;

                if (rule is MonthOfYearRecurrenceRule)
                    hasMonthRule = true;
            }

            switch (_frequency)
            {
                case DateRecurrenceFrequency.Yearly:
                    if (!hasMonthRule)
                        rules.Add(new MonthOfYearRecurrenceRule(_start.Month));
                    rules.Add(new DayOfMonthRecurrenceRule(_start.Day));
                    break;
                case DateRecurrenceFrequency.Monthly:
                    rules.Add(new DayOfMonthRecurrenceRule(_start.Day));
                    break;
                case DateRecurrenceFrequency.Weekly:
                    rules.Add(new DayOfWeekRecurrenceRule(_start.DayOfWeek));
                    break;
            }
        }

        private List<List<DateRecurrenceRuleBase>> GetLevel(DateRecurrenceFrequency unit)
        {
            switch (unit)
            {
                case DateRecurrenceFrequency.Yearly:
                    return _setRules;
                case DateRecurrenceFrequency.Hourly:
                    return _hourRules;
                case DateRecurrenceFrequency.Minutely:
                    return _minuteRules;
                case DateRecurrenceFrequency.Secondly:
                    return _secondRules;
                default:
                    return _dayRules;
            }
        }

        /// <summary>
        /// A UTC Until is taken to the activity's time zone. An Until without a time of day
        /// (a DATE in iCalendar) takes in the whole of that day.
        /// </summary>
        private static DateTime GetUntil(DateTime? until, TimeZoneInfo timeZone)
        {
            if (!until.HasValue)
                return DateTime.MaxValue;

            DateTime value = until.Value;

            if (value.Kind == DateTimeKind.Utc)
                return DateTime.SpecifyKind(TimeZoneInfo.ConvertTimeFromUtc(value, timeZone), DateTimeKind.Unspecified);

            if (value.TimeOfDay == TimeSpan.Zero && value.Date < DateTime.MaxValue.Date)
                return value.AddDays(1).AddTicks(-1);

            return value;
        }
    }
}
