using System;
using Infragistics.Core;
using Infragistics.Scheduler.DataSource;
namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Base class for view layout information objects.
	/// </summary>
    internal abstract class InfoBase
    {
		#region Cached Values

		private string[] _monthNamesFull;
        private string[] _monthNamesAbbreviated;

        private string[] _dayOfWeekNamesFull;
        private string[] _dayOfWeekNamesAbbreviated;
        private string[] _dayOfWeekNamesShortest;

		private string _longestDayNameFull;
		private string _longestDayNameAbbreviated;
		private string _longestDayNameShortest;

        private DayOfWeek[] _daysOfWeek;

		#endregion // Cached Values

		#region Fields (2)


		private Scheduler scheduler;

		#endregion // Fields

		#region Constructors (1 total)

		/// <summary>
		/// Initializes a new instance of the <see cref="InfoBase"/> class.
		/// </summary>
		/// <param name="scheduler">The scheduler.</param>
		/// <param name="dateRange">The date range.</param>
		internal InfoBase(Scheduler scheduler, DateTimeRange dateRange)
		{
			this.scheduler = scheduler;
			this.DateRange = dateRange;
			this.Version = 1;
		}

		#endregion // Constructors

		#region Properties (7)

		/// <summary>
		/// Gets the data source of the scheduler.
		/// </summary>
		protected DataSource.ScheduleDataSource DataSource
		{
			get { return scheduler.DataSource; }
		}

		/// <summary>
		/// Gets the date range.
		/// </summary>
		protected DateTimeRange DateRange { get; private set; }

		/// <summary>
		/// Gets the provider used to format dates and times.
		/// </summary>
		protected DateTimeFormatProvider DateTimeFormatProvider
		{
			get
			{
				if (scheduler == null)
					return DateUtils.DefaultDateTimeFormatProvider;
				else
					return scheduler.DateTimeFormatProvider;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the data is available.
		/// </summary>
		protected abstract bool IsDataAvailable { get; }

		/// <summary>
		/// Gets the scheduler.
		/// </summary>
		/// <value>The scheduler.</value>
		protected internal Scheduler Scheduler
		{
			get { return scheduler; }
		}
		/// <summary>
		/// Gets the version.
		/// </summary>
		/// <value>The version.</value>
		protected internal int Version { get; protected set; } 
		#endregion // Properties


		#region Methods (50)

		#region Abstract Methods (3)

		/// <summary>
		/// Clears the data.
		/// </summary>
		protected abstract void ClearData();

		/// <summary>
		/// Handles the changing of appointments.
		/// </summary>
		internal abstract void OnAppointmentsChanged();

		/// <summary>
		/// Handles the changing of resources.
		/// </summary>
		internal abstract void OnResourcesChanged();

		/// <summary>
		/// Refreshes the data.
		/// </summary>
		protected abstract void RefreshData();

		#endregion // Abstract Methods

		#region Virtual Methods (5)

		/// <summary>
		/// Ensures the data.
		/// </summary>
		protected virtual void EnsureData()
		{
			if (!IsDataAvailable)
				this.RefreshData();
		}

		/// <summary>
		/// Handles the data source changing.
		/// </summary>
		internal virtual void OnDataSourceChanged()
		{
			ClearData();
		}

		/// <summary>
		/// Handles a change to the data.
		/// </summary>
		internal virtual void OnDataChanged()
		{
			ClearData();
		}

		/// <summary>
		/// Handles the date range changing.
		/// </summary>
		internal virtual void OnDateRangeChanged(DateTimeRange dateRange)
		{
			this.DateRange = dateRange;
			ClearData();
		}

		/// <summary>
		/// Handles the days of week settings changing.
		/// </summary>
		internal virtual void OnDaysOfWeekSettingsChanged()
		{
			ClearData();
		}

		#endregion // Virtual Methods

		#region Protected and Internal Methods (32)

		protected internal string FormatDayOfWeekAndAndDate(DateTime date)
		{
			return DateTimeFormatProvider.FormatLongDate(date);
		}


        protected internal string FormatShortTime(DateTime date)
        {
            return DateTimeFormatProvider.FormatShortTime(date, this.Scheduler.TimeFormat);
        }


        protected internal DayOfWeek[] GetDaysOfWeek()
        {
			if (_daysOfWeek == null)
			{
				_daysOfWeek = DateUtils.GetDaysOfWeek(DateTimeFormatProvider);
			}

			return _daysOfWeek;
        }

        protected internal int GetDayOfWeekIndex(DayOfWeek dayOfWeek)
        {
            DayOfWeek[] dow = this.GetDaysOfWeek();
            int dowLen = dow.Length;
            for (int i = 0; i < dowLen; i++)
            {
                if (dow[i] == dayOfWeek)
                    return i;
            }

            return 0;
        }


        protected internal string[] GetDayNames(DayOfWeekFormat dayOfWeekFormat = DayOfWeekFormat.Full)
        {
            if (dayOfWeekFormat == DayOfWeekFormat.Full)
            {
                if (_dayOfWeekNamesFull == null)
                {
                    _dayOfWeekNamesFull = DateTimeFormatProvider.GetDayNames(DayOfWeekFormat.Full);
                }
                return _dayOfWeekNamesFull;
            }
            else if (dayOfWeekFormat == DayOfWeekFormat.Shortest)
            {
                if (_dayOfWeekNamesShortest == null)
                {
                    _dayOfWeekNamesShortest = DateTimeFormatProvider.GetDayNames(DayOfWeekFormat.Shortest);
                }
                return _dayOfWeekNamesShortest;
            }
            else
            {
                if (_dayOfWeekNamesAbbreviated == null)
                {
                    _dayOfWeekNamesAbbreviated = DateTimeFormatProvider.GetDayNames(DayOfWeekFormat.Abbreviated);
                }
                return _dayOfWeekNamesAbbreviated;
            }
        }

        protected internal string GetFormattedYearMonth(DateTime date)
        {
            return DateTimeFormatProvider.FormatYearMonth(date);
        }

        internal string GetFormattedYearMonth(int year, int month)
        {
            return GetFormattedYearMonth(new DateTime(year, month, 1));
        }

		/// <summary>
		/// Gets the longest day name.
		/// </summary>
		/// <param name="dayOfWeekFormat">The day of week format.</param>
		/// <returns></returns>
		protected internal string GetLongestDayName(DayOfWeekFormat dayOfWeekFormat = DayOfWeekFormat.Full)
		{
			string cachedName;
			switch (dayOfWeekFormat)
			{
				case DayOfWeekFormat.Full:
					cachedName = _longestDayNameFull;
					break;
				case DayOfWeekFormat.Abbreviated:
					cachedName = _longestDayNameAbbreviated;
					break;
				default:
					cachedName = _longestDayNameShortest;
					break;
			}

            if (String.IsNullOrEmpty(cachedName))
			{
				String[] dayNames = GetDayNames(dayOfWeekFormat);

				int longestLen = 0;
				string longestName = "";
				foreach (string dayName in dayNames)
				{
					int nameLen = dayName.Length;
					if (nameLen > longestLen)
					{
						longestLen = nameLen;
						longestName = dayName;
					}
				}

				switch (dayOfWeekFormat)
				{
					case DayOfWeekFormat.Full:
						_longestDayNameFull = longestName;
						break;
					case DayOfWeekFormat.Abbreviated:
						_longestDayNameAbbreviated = longestName;
						break;
					case DayOfWeekFormat.Shortest:
						_longestDayNameShortest = longestName;
						break;
			}
            }

			switch (dayOfWeekFormat)
			{
				case DayOfWeekFormat.Full:
					return _longestDayNameFull;
				case DayOfWeekFormat.Abbreviated:
					return _longestDayNameAbbreviated;
				case DayOfWeekFormat.Shortest:
					return _longestDayNameShortest;
			}

            return _longestDayNameShortest;
		}


        protected internal string GetMonthName(int month, MonthNameFormat monthNameFormat = MonthNameFormat.Full)
        {
            if (monthNameFormat == MonthNameFormat.Full)
            {
                if (_monthNamesFull == null)
                {
                    _monthNamesFull = DateTimeFormatProvider.GetMonthNames(MonthNameFormat.Full);
                }
                return _monthNamesFull[month - 1];

            }
            else
            {
                if (_monthNamesAbbreviated == null)
                {
                    _monthNamesAbbreviated = DateTimeFormatProvider.GetMonthNames(MonthNameFormat.Abbreviated);
                }
                return _monthNamesAbbreviated[month - 1];
            }
        }
		/// <summary>
		/// Gets the week number of first week in month.
		/// </summary>
		/// <param name="month">The month.</param>
		/// <returns></returns>
		protected internal int GetWeekNumberOfFirstWeekInMonth(DateTime month)
		{
			return GetWeekNumberOfFirstWeekInMonth(month.Year, month.Month);
		}
		/// <summary>
		/// Gets the week number of first week in month.
		/// </summary>
		/// <param name="year">The year.</param>
		/// <param name="month">The month.</param>
		/// <returns></returns>
		protected internal int GetWeekNumberOfFirstWeekInMonth(int year, int month)
		{
            if (month == 1)
                return 1;

            DateTime prevMonthDate = new DateTime(year, month, 1);
            DateTime firstWeekDate = new DateTime(year, 1, 1);

            int leadingDayCount = DateUtils.GetLeadingDayCount(this.DateTimeFormatProvider, firstWeekDate.Year, firstWeekDate.Month, 0, this.DateTimeFormatProvider.FirstDayOfWeekResolved);

            try
            {
                firstWeekDate = firstWeekDate.AddDays(-1 * leadingDayCount);
            }
            catch (Exception)
            { }

            return (int)((prevMonthDate - firstWeekDate).TotalDays / 7) + 1;
		}

		#endregion

		#endregion
	}
}
