/*
 * Wraps a culture's calendar and date/time formatting behind abstract members that a subclass
 * fills in, and caches the day and month name arrays the subclass returns. The constructor fixes
 * the culture name, falling back to the current culture's name, and Create picks the concrete
 * provider. Name lookups call the *Override methods only on a cache miss, and
 * FirstDayOfWeekResolved lets an override, once set, take precedence over the culture's value.
 */
using System;
using System.Globalization;
using Infragistics.Core;

namespace Infragistics.Scheduler.Core
{
	internal abstract class DateTimeFormatProvider
	{
		/// <summary>
		/// Composite format with three placeholders, offered to callers that build range text.
		/// </summary>
		public const string RangeFormatString = "{0} {1} {2}";

		protected DateTimeFormatProvider(string cultureName = null)
		{
			if (string.IsNullOrEmpty(cultureName))
				cultureName = CultureInfo.CurrentCulture.Name;

			CultureName = cultureName;
		}

		/// <summary>
		/// Always builds a DotNetDateTimeFormatProvider.
		/// </summary>
		public static DateTimeFormatProvider Create(string cultureName)
		{
			return new DotNetDateTimeFormatProvider(cultureName);
		}

		public string CultureName { get; private set; }

		public abstract DayOfWeek FirstDayOfWeek { get; }

		DayOfWeek? _firstDayOfWeekOverride;

		/// <summary>
		/// Reads as Sunday, which is default(DayOfWeek), until it is set, and it can't be cleared
		/// once set; FirstDayOfWeekResolved gives the effective day.
		/// </summary>
		public DayOfWeek FirstDayOfWeekOverride
		{
			get { return _firstDayOfWeekOverride.GetValueOrDefault(); }
			set { _firstDayOfWeekOverride = value; }
		}

		public DayOfWeek FirstDayOfWeekResolved
		{
			get
			{
				if (_firstDayOfWeekOverride.HasValue)
					return _firstDayOfWeekOverride.Value;
				else
					return FirstDayOfWeek;
			}
		}

		string[] _dayNamesLong;
		string[] _dayNamesAbbreviated;
		string[] _dayNamesShortest;

		/// <summary>
		/// Each cached format calls GetDayNamesOverride once and then returns that same array
		/// instance to every caller, so editing the array affects all of them. None gets a fresh
		/// empty array that is never cached, and any unlisted value calls the override every time.
		/// </summary>
		public string[] GetDayNames(DayOfWeekFormat format)
		{
			switch (format)
			{
				case DayOfWeekFormat.None:
					return new string[0];
				case DayOfWeekFormat.Shortest:
					if (_dayNamesShortest != null)
						return _dayNamesShortest;
					break;
				case DayOfWeekFormat.Abbreviated:
					if (_dayNamesAbbreviated != null)
						return _dayNamesAbbreviated;
					break;
				case DayOfWeekFormat.Full:
					if (_dayNamesLong != null)
						return _dayNamesLong;
					break;
			}

			var result = this.GetDayNamesOverride(format);

			switch (format)
			{
				case DayOfWeekFormat.Shortest:
					_dayNamesShortest = result;
					break;
				case DayOfWeekFormat.Abbreviated:
					_dayNamesAbbreviated = result;
					break;
				case DayOfWeekFormat.Full:
					_dayNamesLong = result;
					break;
			}

			return result;
		}

		protected abstract string[] GetDayNamesOverride(DayOfWeekFormat format);

		string[] _monthNamesLong;
		string[] _monthNamesAbbreviated;

		/// <summary>
		/// Formats other than Abbreviated and Full return null; the other two are cached and their
		/// arrays shared, as in GetDayNames.
		/// </summary>
		public string[] GetMonthNames(MonthNameFormat format)
		{
			string[] result = null;

			switch (format)
			{
				case MonthNameFormat.Abbreviated:
					if (_monthNamesAbbreviated == null)
						_monthNamesAbbreviated = this.GetMonthNamesOverride(format);
					result = _monthNamesAbbreviated;
					break;
				case MonthNameFormat.Full:
					if (_monthNamesLong == null)
						_monthNamesLong = this.GetMonthNamesOverride(format);
					result = _monthNamesLong;
					break;
			}

			return result;
		}

		protected abstract string[] GetMonthNamesOverride(MonthNameFormat format);

		public abstract int GetDaysInMonth(int year, int month, int era = 0);

		public abstract int GetMonthsInYear(int year, int era = 0);

		public abstract string FormatYearMonth(DateTime date);

		public abstract string FormatMonthDay(DateTime date);

		public abstract string FormatLongDate(DateTime date, bool includeDayOfWeekName);

		public string FormatLongDate(DateTime date)
		{
			return this.FormatLongDate(date, true);
		}

		public abstract string FormatShortDate(DateTime date);

		public abstract string FormatLongTime(DateTime date, TimeFormat timeFormat = TimeFormat.UseSystem);

		public abstract string FormatShortTime(DateTime date, TimeFormat timeFormat = TimeFormat.UseSystem);

		public abstract string FormatDayOfWeek(DateTime date, DayOfWeekFormat format = DayOfWeekFormat.Abbreviated);

		public abstract string FormatRange(DateTime start, DateTime end, bool shortenMonth, bool omitYearIfPresent);

		/// <summary>
		/// shortenYear is passed on as omitYearIfPresent.
		/// </summary>
		public string FormatRange(DateTimeRange range, bool shortenMonth, bool shortenYear)
		{
			return this.FormatRange(range.Start, range.End, shortenMonth, shortenYear);
		}

		public override string ToString()
		{
			return CultureName;
		}
	}
}
