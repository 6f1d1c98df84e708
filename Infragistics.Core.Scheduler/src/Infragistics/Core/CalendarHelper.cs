using System;
using System.Globalization;
using Infragistics.Scheduler;

namespace Infragistics.Core
{
    /// <summary>
    /// Week arithmetic on a culture's calendar: where a week starts, which week of its year a
    /// date falls in, and where the first week of a year begins.
    /// </summary>
    internal class CalendarHelper
    {
        protected internal Calendar _calendar;

        internal CalendarHelper(CultureInfo culture)
        {
            _calendar = (culture ?? CultureInfo.CurrentCulture).Calendar;
        }

        /// <summary>
        /// The 0-based place of the date's day in its week, the week starting on firstDayOfWeek.
        /// Days in hiddenDays are not counted; a date on a hidden day gives -1.
        /// </summary>
        internal int GetDayOfWeekNumber(DateTime date, DayOfWeekFlags hiddenDays, DayOfWeek firstDayOfWeek)
        {
            DayOfWeek dayOfWeek = _calendar.GetDayOfWeek(date);

            if (IsHidden(dayOfWeek, hiddenDays))
                return -1;

            int number = 0;
            for (DayOfWeek day = firstDayOfWeek; day != dayOfWeek; day = (DayOfWeek)(((int)day + 1) % 7))
            {
                if (!IsHidden(day, hiddenDays))
                    number++;
            }

            return number;
        }

        /// <summary>
        /// The first day of the week holding the date; weekYear is the calendar year of that day.
        /// </summary>
        internal DateTime GetFirstDayOfWeekForDate(DateTime date, DayOfWeek firstDayOfWeek, out int weekYear)
        {
            int offset = this.GetDayOfWeekNumber(date, DayOfWeekFlags.None, firstDayOfWeek);

            DateTime first = date.Date;
            // the weeks of the calendar's first days start at its minimum date
            if ((first - _calendar.MinSupportedDateTime).Days < offset)
                first = _calendar.MinSupportedDateTime.Date;
            else
                first = first.AddDays(-offset);

            weekYear = _calendar.GetYear(first);
            return first;
        }

        /// <summary>
        /// The number of the week holding the date, weeks starting on firstDayOfWeek and the
        /// first week of a year chosen by weekRule. Days before that first week belong to the
        /// previous year's last week, and days from the next year's first week on to week 1 of
        /// the next year; weekYear is the year the week belongs to.
        /// </summary>
        internal int GetWeekNumberForDate(DateTime date, CalendarWeekRule weekRule, DayOfWeek firstDayOfWeek, out int weekYear)
        {
            int calendarWeekNumber;
            int year = _calendar.GetYear(date);
            date = date.Date;

            DateTime firstWeek = GetFirstWeekOfYearDate(year, null, weekRule, firstDayOfWeek, _calendar, out calendarWeekNumber);

            if (date < firstWeek)
            {
                year--;
                firstWeek = GetFirstWeekOfYearDate(year, null, weekRule, firstDayOfWeek, _calendar, out calendarWeekNumber);
            }
            else if (year < _calendar.GetYear(_calendar.MaxSupportedDateTime))
            {
                DateTime nextFirstWeek = GetFirstWeekOfYearDate(year + 1, null, weekRule, firstDayOfWeek, _calendar, out calendarWeekNumber);
                if (date >= nextFirstWeek)
                {
                    year++;
                    firstWeek = nextFirstWeek;
                }
            }

            weekYear = year;
            return (date - firstWeek).Days / 7 + 1;
        }

        /// <summary>
        /// The first day of week 1 of the year. When formatInfo is given, its week rule and first
        /// day of the week are used instead of weekRule and firstDayOfWeek. weekNumber is the
        /// number of the week holding January 1st: 1, or the previous year's last week when
        /// week 1 starts after it.
        /// </summary>
        internal static DateTime GetFirstWeekOfYearDate(int year, DateTimeFormatInfo formatInfo, CalendarWeekRule weekRule, DayOfWeek firstDayOfWeek, Calendar calendar, out int weekNumber)
        {
            if (formatInfo != null)
            {
                weekRule = formatInfo.CalendarWeekRule;
                firstDayOfWeek = formatInfo.FirstDayOfWeek;
            }

            DateTime firstWeek = GetFirstWeekStart(year, weekRule, firstDayOfWeek, calendar);
            DateTime january1 = calendar.ToDateTime(year, 1, 1, 0, 0, 0, 0);

            if (firstWeek <= january1)
            {
                weekNumber = 1;
            }
            else
            {
                DateTime previousFirstWeek = GetFirstWeekStart(year - 1, weekRule, firstDayOfWeek, calendar);
                weekNumber = (january1 - previousFirstWeek).Days / 7 + 1;
            }

            return firstWeek;
        }

        private static DateTime GetFirstWeekStart(int year, CalendarWeekRule weekRule, DayOfWeek firstDayOfWeek, Calendar calendar)
        {
            DateTime january1 = calendar.ToDateTime(year, 1, 1, 0, 0, 0, 0);

            // days from the start of the week holding January 1st up to January 1st
            int offset = ((int)calendar.GetDayOfWeek(january1) - (int)firstDayOfWeek + 7) % 7;

            bool weekHoldingJanuary1 = false;
            switch (weekRule)
            {
                case CalendarWeekRule.FirstDay:
                    weekHoldingJanuary1 = true;
                    break;
                case CalendarWeekRule.FirstFullWeek:
                    weekHoldingJanuary1 = offset == 0;
                    break;
                case CalendarWeekRule.FirstFourDayWeek:
                    weekHoldingJanuary1 = offset <= 3;
                    break;
            }

            if (weekHoldingJanuary1)
            {
                // the first supported year has no earlier days to start its week on
                if ((january1 - calendar.MinSupportedDateTime).Days < offset)
                    return january1;

                return january1.AddDays(-offset);
            }

            return january1.AddDays(7 - offset);
        }

        private static bool IsHidden(DayOfWeek day, DayOfWeekFlags hiddenDays)
        {
            DayOfWeekFlags flag = (DayOfWeekFlags)(1 << (int)day);
            return (hiddenDays & flag) != 0;
        }
    }
}
