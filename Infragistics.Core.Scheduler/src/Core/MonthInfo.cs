using System;
using System.Collections.Generic;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler;
using System.Diagnostics;
using Infragistics.Portable;
using Infragistics.Core;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// An object that stores off layout/rendering information which is normally calculated only once for a Month.
    /// This object is meant to be created once and cached for the life of a Month.
    /// </summary>
    internal class MonthInfo : InfoBase
    {
		#region Fields (8)

		private Dictionary<string, MonthMetrics> _monthMetrics;
		private List<MonthMetrics> _monthMetricsAsList;
		private List<String> _months;

		private DateTime _minDate;
		private DateTime _minMonth;
		private DateTime _maxDate;
		private DateTime _maxMonth;

		private int _totalScrollExtentAllMonths;

		#endregion // Fields

		#region Constructors (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="MonthInfo"/> class.
		/// </summary>
		/// <param name="scheduler">The scheduler.</param>
		/// <param name="dateRange">The date range.</param>
		internal MonthInfo(Scheduler scheduler, DateTimeRange dateRange)
			: base(scheduler, dateRange)
		{
			_minDate = dateRange.Start;
			_maxDate = dateRange.End;
			_minMonth = new DateTime(_minDate.Year, _minDate.Month, 1);
			_maxMonth = new DateTime(_maxDate.Year, _maxDate.Month, 1);

			this.ScrollDirection = SchedulerViewScrollDirection.Vertical;
		}

		#endregion // Constructors

		#region Methods (15)

		// Protected Methods (4) 

		/// <summary>
		/// Clears the data.
		/// </summary>
		protected override void ClearData()
		{
			if (_monthMetrics != null)
			{
				_monthMetrics.Clear();
				_monthMetrics = null;
			}

			if (_months != null)
			{
				_months.Clear();
				_months = null;
			}

			if (_monthMetricsAsList != null)
			{
				_monthMetricsAsList.Clear();
				_monthMetricsAsList = null;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the month data is available.
		/// </summary>
		protected override bool IsDataAvailable
		{
			get { return _monthMetrics != null && _months != null && _monthMetricsAsList != null; }
		}

		/// <summary>
		/// Handles the changing of appointments.
		/// </summary>
		internal override void OnAppointmentsChanged()
		{
			// Do nothing.
		}

		/// <summary>
		/// Handles the data source changing.
		/// </summary>
		internal override void OnDataSourceChanged()
		{
            base.OnDataSourceChanged();
		}

		/// <summary>
		/// Handles the date range changing.
		/// </summary>
		internal override void OnDateRangeChanged(DateTimeRange dateRange)
		{
			base.OnDateRangeChanged(dateRange);

			DateTime minDate = dateRange.Start;
			DateTime maxDate = dateRange.End;
			if (_minDate != minDate || _maxDate != maxDate)
			{
				_minDate = minDate;
				_maxDate = maxDate;

				_minMonth = new DateTime(minDate.Year, minDate.Month, 1);
				_maxMonth = new DateTime(maxDate.Year, maxDate.Month, 1);
			} 
		}

		/// <summary>
		/// Handles the data resources changing.
		/// </summary>
		internal override void OnResourcesChanged()
		{
			// Do nothing.
		}

		/// <summary>
		/// Refreshes the data.
		/// </summary>
		protected override void RefreshData()
		{
			this.RefreshMonthData();
		}

		#endregion // Methods

		#region Properties (15)

		/// <summary>
		/// Gets the height of the day of week header.
		/// </summary>
		/// <value>The height of the day of week header.</value>
		internal int DayOfWeekHeaderHeight { get; private set; }

		/// <summary>
		/// Gets the size of the day.
		/// </summary>
		/// <value>The size of the day.</value>
		internal Size DaySize { get; private set; }

		/// <summary>
		/// Gets the width used by the horizontal sizing algorithm.
		/// </summary>
		/// <value>The width.</value>
		internal int FixedHorizontalWidth { get; private set; }

		/// <summary>
		/// Gets the height used by the vertical sizing algorithm.
		/// </summary>
		/// <value>The height.</value>
		internal int FixedVerticalHeight { get; private set; }

		/// <summary>
		/// Gets the height of the individual week elements in the scroll area.
		/// </summary>
		/// <value>The height of the week.</value>
		internal int WeekHeight { get; private set; }

		/// <summary>
		/// Gets or sets the inter month spacing.
		/// </summary>
		/// <value>The inter month spacing.</value>
		internal int InterMonthSpacing { get; set; }

		/// <summary>
		/// Gets the max date.
		/// </summary>
		/// <value>The max date.</value>
		internal DateTime MaxDate
		{
			get { return _maxDate; }
		}

		/// <summary>
		/// Gets the max month.
		/// </summary>
		/// <value>The max month.</value>
		internal DateTime MaxMonth
		{
			get { return _maxMonth; }

		}

		/// <summary>
		/// Gets the min date.
		/// </summary>
		/// <value>The min date.</value>
		internal DateTime MinDate
		{
			get { return _minDate; }
		}

		/// <summary>
		/// Gets the min month.
		/// </summary>
		/// <value>The min month.</value>
		internal DateTime MinMonth
		{
			get { return _minMonth; }

		}

		/// <summary>
		/// Gets the height of the month name area.
		/// </summary>
		/// <value>The height of the month name area.</value>
		internal int MonthNameAreaHeight { get; private set; }

		/// <summary>
		/// Gets the width of the week number column.
		/// </summary>
		/// <value>The width of the week number column.</value>
		internal int WeekNumberWidth { get; private set; }

		/// <summary>
		/// Gets the scroll direction.
		/// </summary>
		/// <value>The scroll direction.</value>
		internal SchedulerViewScrollDirection ScrollDirection { get; private set; }

		/// <summary>
		/// Gets the total scroll extent of all of the months.
		/// </summary>
		/// <value>The total scroll extent all months.</value>
		internal int TotalScrollExtentAllMonths
		{
			get
			{
				this.EnsureData();

				return _totalScrollExtentAllMonths;
			}
		}

		/// <summary>
		/// Gets the total number of months.
		/// </summary>
		/// <value>The total months.</value>
		internal int TotalMonths
		{
			get
			{
				this.EnsureData();

				return _months.Count;
			}
		}

		/// <summary>
		/// Gets the width of each individual week display
		/// </summary>
		/// <value>The width of the week.</value>
		internal int WeekWidth { get; private set; } 

		#endregion // Properties

		#region Methods (8)

		// Internal Methods (8) 

        /// <summary>
        /// Gets the index of the week in the month for the date given in the date param.
        /// </summary>
        /// <param name="date">The date for which to return the week index.</param>
        /// <returns></returns>
        internal int GetIndexOfWeekInMonthForDate(DateTime date)
        {
            this.EnsureData();

			int leadingDayCount = DateUtils.GetLeadingDayCount(this.DateTimeFormatProvider, date.Year, date.Month, 0, this.DateTimeFormatProvider.FirstDayOfWeekResolved);
            int day = date.Day;

            int i = 0;
            for (int counter = 0; counter < 32; counter = counter + 7)
            {
                // The trailing has to take into account the leading days.
                if (day <= counter + (7 - leadingDayCount))
                    return i;

                i++;
            }

            return i;
        }


        /// <summary>
		/// Gets the month metrics.
		/// </summary>
		/// <param name="date">The date.</param>
		/// <returns></returns>
		internal MonthMetrics GetMonthMetrics(DateTime date)
		{
			return GetMonthMetrics(date.Year, date.Month);
		}


		/// <summary>
		/// Gets the month metrics.
		/// </summary>
		/// <param name="year">The year.</param>
		/// <param name="month">The month.</param>
		/// <returns></returns>
		internal MonthMetrics GetMonthMetrics(int year, int month)
		{
			this.EnsureData();

			// If the date is out of bounds then return the metrics for the nearest date within bounds
			DateTime date = NormalizeDate(new DateTime(year, month, 1));

			return _monthMetrics[CreateMonthKey(date.Year, date.Month)];
		}


		/// <summary>
		/// Gets the month containing the scroll offset.
		/// </summary>
		/// <param name="scrollOffset">The scroll offset.</param>
		/// <returns></returns>
		internal DateTime GetMonthContainingScrollOffset(int scrollOffset)
		{
			this.EnsureData();

			int runningScrollExtent = 0;
			if (runningScrollExtent >= scrollOffset)
				return DateTimeFromMonthKey(_months[0]);

			int totalMonths = _months.Count;
			for (int counter = 0; counter < totalMonths; counter++)
			{
				runningScrollExtent += _monthMetrics[_months[counter]].ScrollExtent;

				if (runningScrollExtent >= scrollOffset)
				{
					return DateTimeFromMonthKey(_months[counter]);
				}
			}

			return DateTimeFromMonthKey(_months[totalMonths - 1]);
		}


		/// <summary>
        /// Called when a property that affects the metrics or months is changed.
        /// </summary>
        /// <param name="monthNameAreaHeight">The height of the month name.</param>
        /// <param name="dayOfWeekHeaderHeight">The height of the date of the week headers.</param>
        /// <param name="weekHeight">The height of each week.</param>
        /// <param name="weekWidth">The width of each week.</param>
        /// <param name="weekNumberWidth">The width of the week number 'column'.</param>
        /// <param name="scrollDirection">The direction of the scroll panel.</param>
        /// <param name="interMonthSpacing">The amount of space between each month, or, if fixed extents are used, the amount of space to leave after the last week.</param>
        /// <param name="daySize">The size of each day.</param>
        /// <param name="fixedVerticalHeight">The height to use on the vertical scroll direction sizing algorithm to keep each row consistent.</param>
        /// <param name="fixedHorizontalWidth">The width to use on the horizontal scroll direction sizing algorithm to keep each column consistent.</param>
        internal void OnMetricsRelatedPropertiesChanged(int monthNameAreaHeight, int dayOfWeekHeaderHeight, int weekHeight, int weekWidth, int weekNumberWidth, SchedulerViewScrollDirection scrollDirection, int interMonthSpacing, Size daySize, int fixedVerticalHeight, int fixedHorizontalWidth)
        {
            if (monthNameAreaHeight != this.MonthNameAreaHeight ||
                dayOfWeekHeaderHeight != this.DayOfWeekHeaderHeight ||
                weekHeight != this.WeekHeight ||
                weekWidth != this.WeekWidth ||
                weekNumberWidth != this.WeekNumberWidth ||
                scrollDirection != this.ScrollDirection ||
                interMonthSpacing != this.InterMonthSpacing ||
                daySize != this.DaySize ||
                fixedVerticalHeight != this.FixedVerticalHeight ||
                fixedHorizontalWidth != this.FixedHorizontalWidth)
            {
                this.MonthNameAreaHeight = monthNameAreaHeight;
                this.DayOfWeekHeaderHeight = dayOfWeekHeaderHeight;
                this.WeekHeight = weekHeight;
                this.WeekWidth = weekWidth;
                this.WeekNumberWidth = weekNumberWidth;
                this.ScrollDirection = scrollDirection;
                this.InterMonthSpacing = interMonthSpacing;
                this.DaySize = daySize;
                this.FixedVerticalHeight = fixedVerticalHeight;
                this.FixedHorizontalWidth = fixedHorizontalWidth;

                this.RefreshMonthScrollOffsetsAndExtents();
            }
        }


        /// <summary>
		/// Refreshes the scroll offsets and extents of each month.
		/// </summary>
		internal void RefreshMonthScrollOffsetsAndExtents()
		{
			if (!this.IsDataAvailable)
			{
				RefreshMonthData();
				return;
			}

			_totalScrollExtentAllMonths = 0;
			foreach (MonthMetrics monthMetrics in _monthMetricsAsList)
			{
				monthMetrics.UpdateScrollOffsetAndExtent(this, _totalScrollExtentAllMonths);
				_totalScrollExtentAllMonths += monthMetrics.ScrollExtent;
			}

			this.Version++;
		}

		#endregion

		#region Private Methods (8)

		// Private Methods (8) 

		private int CompareMonthKeys(string key1, string key2)
		{
			int key1year = int.Parse(key1.Substring(0, 4));
			int key1month = int.Parse(key1.Substring(4, 2));
			int key2year = int.Parse(key2.Substring(0, 4));
			int key2month = int.Parse(key2.Substring(4, 2));

			if (key1year < key2year)
				return -1;
			else if (key1year > key2year)
				return 1;
			else if (key1month < key2month)
				return -1;
			else if (key1month > key2month)
				return 1;
			else
				return 0;
		}


		private string CreateMonthKey(int year, int month)
		{
			return year.ToString("0000") + month.ToString("00");
		}


		private DateTime DateTimeFromMonthKey(string key)
		{
			return new DateTime(YearFromMonthKey(key), MonthFromMonthKey(key), 1);
		}


		private int MonthFromMonthKey(string key)
		{
			return int.Parse(key.Substring(4, 2));
		}

		private DateTime NormalizeDate(DateTime date)
		{
			// getting the metrics for a date before the minimum date will return the metrics for the first month
			if (date < this.MinDate)
				return this.MinDate;
			// getting the metrics for a date after the maximum date will return the metrics for the last month
			else if (date > this.MaxDate)
				return this.MaxDate;

			return date;

		}


		private void RefreshMonthData()
		{
			// Estimate the number of months in the range
			int monthCount = 0;
			if (_minDate.Year == _maxDate.Year)
			{
				monthCount = _maxDate.Month - _minDate.Month;
			}
			else
			{
				monthCount += 13 - _minDate.Month;
				if (_maxDate.Year - _minDate.Year > 1)
					monthCount += (_maxDate.Year - _minDate.Year - 1) * 12;

				if (_maxDate.Year != _minDate.Year)
					monthCount += _maxDate.Month;
			}

			// Create new list and dictionary of MonthMetrics objects to hold month layout information.
			_monthMetrics = new Dictionary<string, MonthMetrics>(monthCount);
			_months = new List<string>(monthCount);
			_monthMetricsAsList = new List<MonthMetrics>(monthCount);
			_totalScrollExtentAllMonths = 0;

			int iterateYear = _minDate.Year;
			int iterateMonth = _minDate.Month;
			int iterateEndYear = _maxDate.Year;
			int iterateEndMonth = _maxDate.Month;

            DayOfWeek firstDayOfWeek = this.DateTimeFormatProvider.FirstDayOfWeekResolved;
			
			for (; iterateYear <= iterateEndYear; iterateYear++)
			{
				bool sameYear = iterateYear == iterateEndYear;

				int iterateMonthMax = 12;
				if (sameYear)
					iterateMonthMax = iterateEndMonth;

				for (; iterateMonth <= iterateMonthMax; iterateMonth++)
				{
					string newKey = CreateMonthKey(iterateYear, iterateMonth);

                    MonthMetrics newMonthMetrics = new MonthMetrics(this,
                        DateUtils.GetDaysInMonth(this.DateTimeFormatProvider, iterateYear, iterateMonth, 0),
                        DateUtils.GetWeekCount(this.DateTimeFormatProvider, iterateYear, iterateMonth, 0, firstDayOfWeek),
                        _totalScrollExtentAllMonths,
						DateUtils.GetLeadingDayCount(this.DateTimeFormatProvider, iterateYear, iterateMonth, 0, firstDayOfWeek),
						DateUtils.GetTrailingDayCount(this.DateTimeFormatProvider, iterateYear, iterateMonth, 0, firstDayOfWeek));

					_monthMetrics.Add(newKey, newMonthMetrics);
					_months.Add(newKey);
					_monthMetricsAsList.Add(newMonthMetrics);

					_totalScrollExtentAllMonths += newMonthMetrics.ScrollExtent;
				}
				iterateMonth = 1;
			}

			this.Version++;
		}


		[Conditional("LOGTRACE")]
		private void LogTraceInfoForMonthMetrics()
		{
			foreach (MonthMetrics mr in this._monthMetricsAsList)
			{
			}
		}


		private int YearFromMonthKey(string key)
		{
			return int.Parse(key.Substring(0, 4));
		}

		#endregion 
	}
}
