/*
 * Formats scheduler dates and times for one culture, using the patterns and names in that
 * culture's .NET DateTimeFormatInfo, which the constructor resolves once from the base class's
 * CultureName. The simple formatters pass a stored pattern straight to DateTime.ToString. Before
 * doing so, they may rewrite the hour specifiers or drop the day-of-week part. For ranges, the
 * long-date pattern is reshaped with the static FormatStringParser helpers into a full set and an
 * abbreviated set, each cached on first use. Those patterns carry a quoted range token that is
 * swapped for the actual range after formatting. The cached HasDayLiteral check decides whether a
 * range may be collapsed into one month or one year at all.
 */
using System;
using System.Globalization;

namespace Infragistics.Scheduler.Core
{
    internal class DotNetDateTimeFormatProvider : DateTimeFormatProvider
    {
        #region Member Variables

        /// <summary>
        /// Culture data read by every pattern, name list and calendar query in this class; assigned
        /// once in the constructor.
        /// </summary>
        private DateTimeFormatInfo _dateTimeFormatInfo;
        /// <summary>
        /// Range patterns built with full month names; stays null until FormatsFull first builds
        /// it.
        /// </summary>
        private DateRangeFormats _formatsFull;
        /// <summary>
        /// Abbreviated counterpart of _formatsFull, built on first read of FormatsAbbreviated.
        /// </summary>
        private DateRangeFormats _formatsAbbreviated;
        /// <summary>
        /// Null until HasDayLiteral first parses the long-date pattern, then holds that answer.
        /// </summary>
        private bool? _hasDayLiteral;

        #endregion // Member Variables

        #region Constructor

        internal DotNetDateTimeFormatProvider(string cultureName = null)
            : base(cultureName)
        {
            // Reads CultureName after the base constructor has run; CultureInfo throws
            // CultureNotFoundException for a name the platform does not know.
            CultureInfo cultureInfo = new CultureInfo(this.CultureName);
            _dateTimeFormatInfo = cultureInfo.DateTimeFormat;
        }

        #endregion // Constructor

        #region Properties

        public override DayOfWeek FirstDayOfWeek 
        { 
            get { return _dateTimeFormatInfo.FirstDayOfWeek; }
        }

        /// <summary>
        /// Builds the non-abbreviated pattern set on first read and returns the cached set
        /// afterwards; the culture never changes after construction, so the cache stays valid.
        /// </summary>
        private DateRangeFormats FormatsFull
        {
            get
            {
                if (_formatsFull == null)
                {
                    _formatsFull = this.CreateFormats(false);
                }

                return _formatsFull;
            }
        }

        private DateRangeFormats FormatsAbbreviated
        {
            get
            {
                if (_formatsAbbreviated == null)
                {
                    _formatsAbbreviated = this.CreateFormats(true);
                }

                return _formatsAbbreviated;
            }
        }

        /// <summary>
        /// True when the long-date pattern puts a quoted literal right after the day number, with
        /// only whitespace between, as in "d 'of' MMMM". When it is true, CreateFormats copies Full
        /// into the same-month and same-year slots, and FormatRange formats both ends separately.
        /// </summary>
        public bool HasDayLiteral
        {
            get
            {
                if (_hasDayLiteral.HasValue == false)
                {
                    var format = _dateTimeFormatInfo.LongDatePattern;
                    _hasDayLiteral = FormatStringParser.HasDayLiteral(format);
                }

                return _hasDayLiteral.Value;
            }
        }

        #endregion // Properties

        #region Methods

        #region AdjustFormatString

        /// <summary>
        /// UseSystem, or any value not listed, leaves the pattern untouched. TwelveHour turns H
        /// into h. TwentyFourHour turns h into H, deletes every t and trims the ends, so "h:mm tt"
        /// becomes "H:mm".
        /// </summary>
        private static string AdjustFormatString(string value, TimeFormat format)
        {
            switch (format)
            {
                case TimeFormat.TwelveHour:
                    {
                        value = value.Replace("HH", "hh");
                        value = value.Replace("H", "h");
                        break;
                    }

                case TimeFormat.TwentyFourHour:
                    {
                        value = value.Replace("hh", "HH");
                        value = value.Replace("h", "H");
                        value = value.Replace("t", string.Empty);
                        value = value.Trim();
                        break;
                    }
            }

            return value;
        }

        #endregion // AdjustFormatString

        #region CreateFormats

        /// <summary>
        /// Full is the long date without its weekday. SameYear and SameMonth copy Full when
        /// HasDayLiteral holds; otherwise they are derived variants carrying the range token.
        /// MonthDayPattern is the culture's month-day pattern, with MMMM shortened to MMM when
        /// abbreviated.
        /// </summary>
        private DateRangeFormats CreateFormats(bool abbreviated)
        {
            var formats = new DateRangeFormats();

            formats.Full = this.CreateFullFormat(abbreviated);

            if (this.HasDayLiteral)
            {
                formats.SameYear = formats.Full;
                formats.SameMonth = formats.Full;
            }
            else
            {
                formats.SameYear = this.CreateSameYearFormat(abbreviated);
                formats.SameMonth = this.CreateSameMonthFormat(abbreviated);
            }

            var monthDay = _dateTimeFormatInfo.MonthDayPattern;
            if (abbreviated)
            {
                monthDay = monthDay.Replace("MMMM", "MMM");
            }

            formats.MonthDayPattern = monthDay;

            return formats;
        }

        /// <summary>
        /// In the full variant, the one- or two-letter day run of the weekday-free long date
        /// becomes the quoted token, so "MMMM d, yyyy" turns into "MMMM '{RANGE}', yyyy". The
        /// abbreviated variant starts from the month-day pattern instead, so it has no year.
        /// </summary>
        private string CreateSameMonthFormat(bool abbreviated)
        {
            if (abbreviated == true)
            {
                var monthDayPattern = _dateTimeFormatInfo.MonthDayPattern.Replace("MMMM", "MMM");

                return FormatStringParser.ReplaceDaySpecifier(monthDayPattern, FormatStringParser.RANGE_TOKEN_QUOTED);
            }

            return FormatStringParser.ReplaceDaySpecifier(
                FormatStringParser.RemoveDayOfWeekFormatSpecifier(_dateTimeFormatInfo.LongDatePattern)
                , FormatStringParser.RANGE_TOKEN_QUOTED);
        }

        /// <summary>
        /// The abbreviated variant is just the token, so the output holds only the two month-day
        /// strings. The full variant strips the weekday and the day, then swaps the month run for
        /// the token: "MMMM d, yyyy" becomes "MMMM , yyyy" and then "'{RANGE}' , yyyy".
        /// </summary>
        private string CreateSameYearFormat(bool abbreviated)
        {
            if (abbreviated == true)
            {
                return FormatStringParser.RANGE_TOKEN_QUOTED;
            }

            var format = _dateTimeFormatInfo.LongDatePattern;
            format = FormatStringParser.RemoveDayOfWeekFormatSpecifier(format);

            // remove day
            format = FormatStringParser.ReplaceFormatSpecifier(format, 'd');

            // remove month format and replace with token
            format = FormatStringParser.ReplaceFormatSpecifier(format, 'M', 1, 0, FormatStringParser.RANGE_TOKEN_QUOTED);

            return format;
        }

        /// <summary>
        /// The abbreviated variant also strips the year run, and Trim removes the comma left at the
        /// end; MMMM then becomes MMM, so "dddd, MMMM d, yyyy" ends up as "MMM d".
        /// </summary>
        private string CreateFullFormat(bool abbreviated)
        {
            var format = _dateTimeFormatInfo.LongDatePattern;
            format = FormatStringParser.RemoveDayOfWeekFormatSpecifier(format);

            if (abbreviated)
            {
                format = FormatStringParser.ReplaceFormatSpecifier(format, 'y');
                format = format.Replace("MMMM", "MMM");
            }

            return format;
        }

        #endregion // CreateFormats

        #region GetDayNamesOverride

        /// <summary>
        /// Returns the culture's own arrays; None yields an empty array, and any value not listed
        /// leaves the result null.
        /// </summary>
        protected override string[] GetDayNamesOverride(DayOfWeekFormat format)
        {
            string[] names = null;

            switch (format)
            {
                case DayOfWeekFormat.Abbreviated:
                    names = _dateTimeFormatInfo.AbbreviatedDayNames;
                    break;

                case DayOfWeekFormat.Full:
                    names = _dateTimeFormatInfo.DayNames;
                    break;

                case DayOfWeekFormat.Shortest:
                    names = _dateTimeFormatInfo.ShortestDayNames;
                    break;

                case DayOfWeekFormat.None:
                    names = new string[0];
                    break;
            }

            return names;
        }

        /// <summary>
        /// An era of 0 selects the overload without an era, so the calendar's current era applies;
        /// any other era is passed through to the culture's Calendar.
        /// </summary>
        public override int GetDaysInMonth(int year, int month, int era = 0)
        {
            if (era != 0)
                return _dateTimeFormatInfo.Calendar.GetDaysInMonth(year, month, era);
            else
                return _dateTimeFormatInfo.Calendar.GetDaysInMonth(year, month);
        }

        /// <summary>
        /// Uses the same era rule as GetDaysInMonth, so the count follows the culture's calendar
        /// rather than assuming 12.
        /// </summary>
        public override int GetMonthsInYear(int year, int era = 0)
        {
            if (era != 0)
                return _dateTimeFormatInfo.Calendar.GetMonthsInYear(year, era);
            else
                return _dateTimeFormatInfo.Calendar.GetMonthsInYear(year);
        }

        #endregion // GetDayNamesOverride

        #region FormatYearMonth

        public override string FormatYearMonth(DateTime date)
        {
            return date.ToString(_dateTimeFormatInfo.YearMonthPattern, _dateTimeFormatInfo);
        }

        #endregion // FormatYearMonth

        #region FormatMonthDay

        public override string FormatMonthDay(DateTime date)
        {
            return date.ToString(_dateTimeFormatInfo.MonthDayPattern, _dateTimeFormatInfo);
        }

        #endregion // FormatMonthDay

        #region FormatLongDate

        /// <summary>
        /// Without the weekday name, the weekday run, a quoted literal right after it and any end
        /// punctuation are removed, so "dddd, MMMM d, yyyy" becomes "MMMM d, yyyy".
        /// </summary>
        public override string FormatLongDate(DateTime date, bool includeDayOfWeekName)
        {
            var format = _dateTimeFormatInfo.LongDatePattern;
            if (includeDayOfWeekName == false)
            {
                format = FormatStringParser.RemoveDayOfWeekFormatSpecifier(format);
            }

            return date.ToString(format, _dateTimeFormatInfo);
        }

        #endregion // FormatLongDate

        #region FormatShortDate

        public override string FormatShortDate(DateTime date)
        {
            return date.ToString(_dateTimeFormatInfo.ShortDatePattern, _dateTimeFormatInfo);
        }

        #endregion // FormatShortDate

        #region FormatLongTime

        /// <summary>
        /// AdjustFormatString rewrites the culture's long-time pattern for the requested clock; the
        /// default UseSystem keeps the pattern as is.
        /// </summary>
        public override string FormatLongTime(DateTime date, TimeFormat timeFormat = TimeFormat.UseSystem)
        {
            var format = AdjustFormatString(_dateTimeFormatInfo.LongTimePattern, timeFormat);
            return date.ToString(format, _dateTimeFormatInfo);
        }

        #endregion // FormatLongTime

        #region FormatShortTime

        public override string FormatShortTime(DateTime date, TimeFormat timeFormat = TimeFormat.UseSystem)
        {
            var format = AdjustFormatString(_dateTimeFormatInfo.ShortTimePattern, timeFormat);
            return date.ToString(format, _dateTimeFormatInfo);
        }

        #endregion // FormatShortTime

        #region FormatDayOfWeek

        /// <summary>
        /// Shortest is cut from the full name here: the first two characters when the name has
        /// three or more ("Monday" gives "Mo"), otherwise the whole name. This differs from the
        /// ShortestDayNames array that GetDayNamesOverride returns.
        /// </summary>
        public override string FormatDayOfWeek(DateTime date, DayOfWeekFormat format = DayOfWeekFormat.Abbreviated)
        {
            switch (format)
            {
                case DayOfWeekFormat.None:
                    return string.Empty;

                case DayOfWeekFormat.Full:
                    return date.ToString("dddd", _dateTimeFormatInfo);

                case DayOfWeekFormat.Abbreviated:
                    return date.ToString("ddd", _dateTimeFormatInfo);

                case DayOfWeekFormat.Shortest:
                    var full = date.ToString("dddd", _dateTimeFormatInfo);
                    if (full.Length >= 3)
                    {
                        return full.Substring(0, 2);
                    }

                    return full;
            }

            // Reached only for a value not covered by the cases above.
            return string.Empty;
        }

        #endregion // FormatDayOfWeek

        #region FormatRange

        /// <summary>
        /// shortenMonth picks which cached set to use. The cases are tried from the most specific
        /// to the least: the same calendar date, then the same month (which requires the same
        /// year), then the same year. HasDayLiteral clears all three flags, which forces the last
        /// branch.
        /// </summary>
        public override string FormatRange(DateTime start, DateTime end, bool shortenMonth, bool omitYearIfPresent)
        {
            var formats = shortenMonth ? this.FormatsAbbreviated : this.FormatsFull;

            var sameYear = start.Year == end.Year;
            var sameMonth = sameYear && start.Month == end.Month;
            var sameDay = start.Date == end.Date;

            if (this.HasDayLiteral)
            {
                sameDay = false;
                sameMonth = false;
                sameYear = false;
            }

            string formatted;

            // A single day prints one date: the month-day pattern when omitYearIfPresent is set,
            // otherwise the full pattern.
            if (sameDay == true)
            {
                if (omitYearIfPresent)
                {
                    var startStr = start.ToString(formats.MonthDayPattern, _dateTimeFormatInfo);

                    return startStr;
                }

                return start.ToString(formats.Full, _dateTimeFormatInfo);
            }

            // start formatting.
            formatted = null;

            // The quoted token survives ToString as the plain text {RANGE}. It is then replaced
            // with RangeFormatString filled in with the two day numbers and
            // DateUtils.RangeSeparator.
            if (sameMonth == true)
            {
                formatted = start.ToString(formats.SameMonth, _dateTimeFormatInfo);
                formatted = formatted.Replace(FormatStringParser.RANGE_TOKEN, string.Format(RangeFormatString, start.Day, DateUtils.RangeSeparator, end.Day));
            }
            else if (sameYear == true)
            {
                // Keeps the year from the same-year pattern, then puts the two month-day strings
                // where the month and day stood.
                formatted = start.ToString(formats.SameYear, _dateTimeFormatInfo);

                // replace the replacement token with the range.
                var startStr = start.ToString(formats.MonthDayPattern, _dateTimeFormatInfo);
                var endStr = end.ToString(formats.MonthDayPattern, _dateTimeFormatInfo);
                formatted = formatted.Replace(FormatStringParser.RANGE_TOKEN, string.Format(RangeFormatString, startStr, DateUtils.RangeSeparator, endStr));
            }
            else
            {
                // Covers different years, or any range when HasDayLiteral holds. Each end is
                // formatted separately, with the month-day pattern when omitYearIfPresent is set
                // and in full otherwise.
                var format = omitYearIfPresent ? formats.MonthDayPattern : formats.Full;
                var startStr = start.ToString(format, _dateTimeFormatInfo);
                var endStr = end.ToString(format, _dateTimeFormatInfo);
                formatted = string.Format(RangeFormatString, startStr, DateUtils.RangeSeparator, endStr);
            }

            return formatted;
        }

        #endregion // FormatRange

        #region GetMonthNamesOverride

        /// <summary>
        /// DateTimeFormatInfo month-name arrays have 13 entries, and the last is empty for 12-month
        /// calendars. An empty last entry is dropped so callers get 12 names; a filled thirteenth
        /// entry is kept.
        /// </summary>
        protected override string[] GetMonthNamesOverride(MonthNameFormat format)
        {
            var names = format == MonthNameFormat.Abbreviated ? _dateTimeFormatInfo.AbbreviatedMonthNames : _dateTimeFormatInfo.MonthNames;

            if (string.IsNullOrEmpty(names[names.Length - 1]))
            {
                var temp = names;
                names = new string[names.Length - 1];
                for (var i = 0; i < names.Length; i++)
                {
                    names[i] = temp[i];
                }
            }

            return names;
        }

        #endregion // GetMonthNamesOverride

        /// <summary>
        /// Returns the culture name, so string conversion shows which culture backs the provider.
        /// </summary>
        public override string ToString()
        {
            return this.CultureName;
        }

        #endregion 
    }
}
