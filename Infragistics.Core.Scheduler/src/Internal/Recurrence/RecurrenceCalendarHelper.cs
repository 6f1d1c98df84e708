/*
 * Adapts the base CalendarHelper for recurrence rules by fixing it to the invariant culture. Each
 * wrapper supplies the configurable first day of the week, and the week-number methods use the
 * first-four-day week rule, with base outputs the callers don't need thrown away.
 */
using System;
using System.Globalization;
using Infragistics.Core;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal class RecurrenceCalendarHelper : CalendarHelper
    {
        /// <summary>
        /// If never set, this is Sunday, the default DayOfWeek value.
        /// </summary>
        internal DayOfWeek _firstDayOfWeek;

        internal RecurrenceCalendarHelper() : base(CultureInfo.InvariantCulture) { }

        internal int GetDayOfWeekNumber(DateTime date)
        {
            return base.GetDayOfWeekNumber(date, DayOfWeekFlags.None, _firstDayOfWeek);
        }

        internal DateTime GetFirstDayOfWeekForDate(DateTime date)
        {
            int weekYear;
            return base.GetFirstDayOfWeekForDate(date, _firstDayOfWeek, out weekYear);
        }

        internal DateTime GetFirstWeekOfYearDate(int year)
        {
            int calendarWeekNumber;
            // The second argument is passed as null, and the calendar week number output is
            // discarded.
            return CalendarHelper.GetFirstWeekOfYearDate(year, null, WeekRule, _firstDayOfWeek, _calendar, out calendarWeekNumber);
        }

        internal int GetWeekNumberForDate(DateTime date, out int weekYear)
        {
            // This uses the same first-four-day rule as the WeekRule constant, so week numbers
            // agree with GetFirstWeekOfYearDate.
            return GetWeekNumberForDate(date, CalendarWeekRule.FirstFourDayWeek, _firstDayOfWeek, out weekYear);
        }

        private const CalendarWeekRule WeekRule = CalendarWeekRule.FirstFourDayWeek;
    }
}
