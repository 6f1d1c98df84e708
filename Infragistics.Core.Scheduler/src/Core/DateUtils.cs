/*
 * Static calendar helpers for the scheduler: month-grid arithmetic, weekday ordering, date
 * formatting and adjustment of range ends. Most formatting and month-length lookups pass straight
 * to a DateTimeFormatProvider that the caller supplies, or to the shared
 * DefaultDateTimeFormatProvider, which is created on first use. The month-grid methods build on
 * each other: GetWeekCount calls GetLeadingDayCount and GetTrailingDayCount, and
 * GetTrailingDayCount uses GetDaysInMonth. AdjustEndForRangeComparison turns an exclusive end into
 * the last millisecond before it, and it guards DateTime.MinValue before calling
 * SubtractOneMillisecond.
 */
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Holds no instance state; apart from the lazily filled provider field, every member is static
    /// or const.
    /// </summary>
    internal class DateUtils
    {
        #region Constants
        /// <summary>
        /// The number of days in the week.
        /// </summary>
        public const int DaysInWeek = 7;

        /// <summary>
        /// A millisecond is 10,000 ticks of 100 ns each; SubtractOneMillisecond steps back by
        /// exactly this amount.
        /// </summary>
        private const int TicksPerMillisecond = 10000;

        #endregion Constants

        #region Static

        #region DaysOfWeek
        /// <summary>
        /// Gets the DaysOfWeek using Sun-SAT.
        /// </summary>
        public static DayOfWeek[] DaysOfWeek
        {
            get
            {
                // A new array is built on each get, so callers may overwrite it without affecting
                // other callers; index i holds (DayOfWeek)i.
                return new DayOfWeek[]
                {
                        DayOfWeek.Sunday,
                        DayOfWeek.Monday,
                        DayOfWeek.Tuesday,
                        DayOfWeek.Wednesday,
                        DayOfWeek.Thursday,
                        DayOfWeek.Friday,
                        DayOfWeek.Saturday
                };
            }
        }
        #endregion //DaysOfWeek

        #region BackingField for singleton default DateTimeProvider

        private static DateTimeFormatProvider _dateTimeFormatProvider;

        #endregion // BackingField for singleton default DateTimeProvider

        #region DefaultDateTimeFormatProvider

        /// <summary>
        /// Singleton representing the default IDateTimeFormatProvider
        /// </summary>
        public static DateTimeFormatProvider DefaultDateTimeFormatProvider
        {
            get
            {
                // Created on first access and reused afterwards; the null argument is handed to
                // the DotNetDateTimeFormatProvider constructor.
                if (_dateTimeFormatProvider == null)
                    _dateTimeFormatProvider = new DotNetDateTimeFormatProvider(null);

                return _dateTimeFormatProvider;
            }
        }

        #endregion // DefaultDateTimeFormatProvider

        #region FormatYearMonth

        public static string FormatYearMonth(DateTimeFormatProvider provider, DateTime date)
        {
            return provider.FormatYearMonth(date);
        }
        #endregion //FormatYearMonth

        #region GetDayNames

        public static string[] GetDayNames(DateTimeFormatProvider provider, DayOfWeekFormat format)
        {
            return provider.GetDayNames(format);
        }

        #endregion //GetDayNames

        #region GetDaysInMonth

        public static int GetDaysInMonth(DateTimeFormatProvider provider, int year, int month, int era)
        {
            return provider.GetDaysInMonth(year, month, era);
        }
        #endregion //GetDaysInMonth

        #region GetDayRowCount

        internal static int GetDayRowCount(DateTimeFormatProvider provider, int year, int month, int era)
        {
            // Counts rows from the month length alone: 31 / 7 = 4.43, rounded up to 5; a 28-day
            // February gives exactly 4. Unlike GetWeekCount, it does not count the leading cells
            // before the 1st.
            return (int)Math.Ceiling((float)DateUtils.GetDaysInMonth(provider, year, month, era) / DaysInWeek);
        }
        #endregion //GetDayRowCount

        #region GetLeadingDayCount

        internal static int GetLeadingDayCount(DateTimeFormatProvider provider, int year, int month, int era, DayOfWeek firstDayOfWeek)
        {
            // The weekday comes from a Gregorian DateTime; this method does not consult provider
            // or era.
            DateTime firstDayOfMonth = new DateTime(year, month, 1);
            // Counts the cells from the first day of the week up to the 1st, wrapped into 0..6.
            // March 2008 starts on a Saturday (6): with Sunday first, 6 - 0 = 6 leading cells;
            // with Monday first, 6 - 1 = 5.
            int difference = (int)firstDayOfMonth.DayOfWeek - (int)firstDayOfWeek;

            if (difference >= 0)
            {
                // Zero means the month starts exactly on the first day of the week.
                if (difference <= 0)
                    return 0;

                return difference;
            }
            else
            {
                // A negative difference wraps around the week: a 1st that falls on a Sunday (0),
                // with Monday (1) as the first day, gives 7 - 1 = 6.
                return DaysInWeek + difference;
            }
        }
        #endregion //GetLeadingDayCount

        #region GetTrailingDayCount

        internal static int GetTrailingDayCount(DateTimeFormatProvider provider, int year, int month, int era, DayOfWeek firstDayOfWeek)
        {
            DateTime firstDayOfMonth = new DateTime(year, month, 1);
            int daysInMonth = GetDaysInMonth(provider, year, month, era);
            DateTime lastDayOfMonth;
            try
            {
                // Despite its name, lastDayOfMonth holds the day after the month ends, which is
                // the 1st of the next month; its weekday tells how many cells of the final row lie
                // outside the month.
                lastDayOfMonth = firstDayOfMonth.AddDays(daysInMonth);
            }
            catch (Exception)
            {
                // AddDays throws when it passes DateTime.MaxValue, which happens for December
                // 9999; that month then gets no trailing cells.
                return 0;
            }

            // For March 2008 with Sunday first, 1 April is a Tuesday (2), so 0 - 2 = -2, which
            // wraps to 7 - 2 = 5 trailing cells (1 to 5 April).
            int difference = (int)firstDayOfWeek - (int)lastDayOfMonth.DayOfWeek;

            if (difference >= 0)
            {
                // Zero means the month ends on the last day of the week, so its final row is full.
                if (difference <= 0)
                    return 0;

                return difference;
            }
            else
            {
                return DaysInWeek + difference;
            }
        }
        #endregion //GetTrailingDayCount

        #region GetDaysOfWeek

        /// <summary>
        /// Gets an array of days starting with the first day of week
        /// resolved by the specified provider.
        /// </summary>
        /// <param name="provider">The provider that supplies the first day of the week.</param>
        /// <returns>An array of <see cref="DayOfWeek"/> values.</returns>
        public static DayOfWeek[] GetDaysOfWeek(DateTimeFormatProvider provider)
        {
            // Takes the provider's resolved first day of the week and defers to the DayOfWeek
            // overload.
            return GetDaysOfWeek(provider.FirstDayOfWeekResolved);
        }

        /// <summary>
        /// Gets an array of days of starting with the specified
        /// <see cref="DayOfWeek"/> value.
        /// </summary>
        /// <param name="startAt">The <see cref="DayOfWeek"/> that should be the first item in the array.</param>
        /// <returns>An array of <see cref="DayOfWeek"/> values.</returns>
        public static DayOfWeek[] GetDaysOfWeek(DayOfWeek startAt)
        {
            DayOfWeek[] referenceArray = DateUtils.DaysOfWeek;
            DayOfWeek[] copy = new DayOfWeek[referenceArray.Length];

            DayOfWeekIterator it = new DayOfWeekIterator(startAt);
            int counter = 0;

            // Each day the iterator reports goes into the next slot. The copy has seven slots, so
            // the iterator must report no more than seven days. Because referenceArray[i] equals
            // (DayOfWeek)i, each slot simply receives the reported day.
            it.Iterate(delegate(DayOfWeek dayOfWeek)
            {
                int index = (int)dayOfWeek;
                copy[counter] = referenceArray[index];
                counter++;
            }
            );

            return copy;
        }
        #endregion //GetDaysOfWeek

        #region FormatDateTimeInvariant
        /// <summary>
        /// Formats the specified date into a .NET date & time format string
        /// </summary>
        public static string FormatDateTimeInvariant(DateTime dateTime, bool includeDate, bool includeTime)
        {
            // Builds month/day/year and hour:minute with no zero padding: 2 March 2008 at 09:05
            // gives "3/2/2008 9:5". With both flags false, the result is an empty string.
            StringBuilder formatString = new StringBuilder();

            if (includeDate)
            {
                formatString.Append(dateTime.Month);
                formatString.Append('/');
                formatString.Append(dateTime.Day);
                formatString.Append('/');
                formatString.Append(dateTime.Year);
            }

            if( includeTime )
            {
                // The space appears only when a date part has already been written.
                if (includeDate)
                    formatString.Append(' ');

                formatString.Append(dateTime.Hour);
                formatString.Append(':');
                formatString.Append(dateTime.Minute);
            }

            return formatString.ToString();
        } 
        #endregion //FormatDateTimeInvariant

        #region GetWeekCount
        internal static int GetWeekCount(DateTimeFormatProvider provider, int year, int month, int era, DayOfWeek firstDayOfWeek)
        {
            // Every lookup in this method passes 0 as the era, whatever era argument was given.
            int daysInMonth = provider.GetDaysInMonth(year, month, 0);
            // leadingDaysInFirstWeek is the number of the month's own days in the first row, that
            // is 7 minus the leading cells; the trailing value likewise counts the month's days in
            // the last row.
            int leadingDaysInFirstWeek = DaysInWeek - DateUtils.GetLeadingDayCount(provider, year, month, 0, firstDayOfWeek);
            int trailingDaysInLastWeek = DaysInWeek - DateUtils.GetTrailingDayCount(provider, year, month, 0, firstDayOfWeek);

            // The first and last rows count as 2, and the days between them fill whole weeks.
            // March 2008, Sunday first: 31 days, 1 day in the first row and 2 in the last, so 2 +
            // (31 - 1 - 2) / 7 = 6 rows. February 2015 (28 days, starts on a Sunday): 2 + (28 - 7
            // - 7) / 7 = 4.
            int weekCount = 2 + (daysInMonth - leadingDaysInFirstWeek - trailingDaysInLastWeek) / DaysInWeek;
            return weekCount;
        } 
        #endregion //GetWeekCount

        #region TryParseExact
        public static bool TryParseExact(string value, string format, IFormatProvider provider, out DateTime date)
        {
            date = DateTime.MinValue;
            // Parsing uses DateTimeStyles.None; on failure TryParseExact leaves date at
            // DateTime.MinValue and returns false.
            return DateTime.TryParseExact(value, format, provider, DateTimeStyles.None, out date);
        }
        #endregion //TryParseExact

        #region SubtractOneMillisecond
        public static DateTime SubtractOneMillisecond(DateTime value)
        {
            // A value less than one millisecond after DateTime.MinValue makes ticks negative, and
            // the DateTime constructor then throws ArgumentOutOfRangeException. Kind is carried
            // over unchanged.
            long ticks = value.Ticks - TicksPerMillisecond;
            value = new DateTime(ticks, value.Kind);

            return value;
        }
        #endregion // SubtractOneMillisecond

        #region AdjustEndForRangeComparison

        public static DateTime AdjustEndForRangeComparison(DateTime end)
        {
            // MinValue is returned unchanged because subtracting a millisecond from it would
            // throw.
            if (end == DateTime.MinValue)
                return end;

            // Turns an exclusive end into an inclusive one: 10:00:00.000 becomes 09:59:59.999.
            return DateUtils.SubtractOneMillisecond(end);
        }

        /// <summary>
        /// Returns an adjusted end date so it can be used in range comparisons.
        /// </summary>
        public static DateTime AdjustEndForRangeComparison(DateTime start, DateTime end)
        {
            end = DateUtils.AdjustEndForRangeComparison(end);
            // Clamps the result so it never falls before start: for a zero-length range from 10:00
            // to 10:00 the adjusted end would be 09:59:59.999, so start (10:00) is returned
            // instead.
            return end > start ? end : start;
        }

        #endregion // AdjustEndForRangeComparison

        #region FormatDayOfWeekWithDayNumber

        /// <summary>
        /// Formats day header: in the form 'Sunday 11'.
        /// </summary>
        /// <returns>A string representing the day of the week followed by the day number.</returns>
        /// 
        public static string FormatDayOfWeekWithDayNumber(DateTimeFormatProvider provider, DateTime date, DayOfWeekFormat format = DayOfWeekFormat.Abbreviated)
        {
            string dayOfWeek = provider.FormatDayOfWeek(date, format);
            // Joins the provider's weekday text, a space and the unpadded day of the month; a
            // weekday of "Sun" with day 11 gives "Sun 11".
            return string.Format("{0} {1}", dayOfWeek, date.Day);
        }
        #endregion //FormatDayOfWeekWithDayNumber

        #region RangeSeparator
        /// <summary>
        /// Gets the string value used to separate appointment ranges.
        /// </summary>
        public static string RangeSeparator
        {
            get
            {
                return "-";
            }
        }
        #endregion // RangeSeparator

        #region ShortenMonthName

        public static string ShortenMonthName(string formattedString, int monthNumber, DateTimeFormatProvider provider)
        {
            // monthNumber is 1-based (1 = January) and becomes a 0-based index into both name
            // arrays; Array.GetValue throws IndexOutOfRangeException for indexes outside them.
            string monthFull = (Utils.GetArrayValue(provider.GetMonthNames(MonthNameFormat.Full), monthNumber - 1)) as string;
            string monthShort = (Utils.GetArrayValue(provider.GetMonthNames(MonthNameFormat.Abbreviated), monthNumber - 1)) as string;
            // Every occurrence of the full name is replaced, so with English names "March 2008"
            // becomes "Mar 2008".
            return formattedString.Replace(monthFull, monthShort);
        }
        #endregion //ShortenMonthName

        #endregion //Static
    }
}
