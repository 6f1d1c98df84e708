using Infragistics.Scheduler.Core;
using Infragistics.Scheduler;


namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Represents the metrics for a month.
    /// </summary>
    internal class MonthMetrics
    {
		#region Constructors (1)

		/// <summary>
		/// Initializes a new instance of the <see cref="MonthMetrics"/> class.
		/// </summary>
		/// <param name="monthInfo">The month info.</param>
		/// <param name="totalDaysInMonth">The total days in month.</param>
		/// <param name="totalWeeks">The total weeks.</param>
		/// <param name="scrollOffset">The scroll offset.</param>
		/// <param name="leadingDayCount">The leading day count.</param>
		/// <param name="trailingDayCount">The trailing day count.</param>
		internal MonthMetrics(MonthInfo monthInfo, int totalDaysInMonth, int totalWeeks, int scrollOffset, int leadingDayCount, int trailingDayCount)
		{
			this.TotalDaysInMonth = totalDaysInMonth;
			this.TotalWeeks = totalWeeks;
			this.LeadingDayCount = leadingDayCount;
			this.TrailingDayCount = trailingDayCount;

			UpdateScrollOffsetAndExtent(monthInfo, scrollOffset);
		}

		#endregion // Constructors

		#region Properties (6)

		/// <summary>
		/// Gets count of leading days for this month
		/// </summary>
		internal int LeadingDayCount { get; private set; }

		/// <summary>
		/// Gets the total days in this month.
		/// </summary>
		internal int TotalDaysInMonth { get; private set; }

		/// <summary>
		/// Gets the total weeks in this month.
		/// </summary>
		internal int TotalWeeks { get; private set; }

		/// <summary>
		/// Gets the scroll extent of this month.
		/// </summary>
		internal int ScrollExtent { get; private set; }

		/// <summary>
		/// Gets count of trailing days for this month
		/// </summary>
		internal int TrailingDayCount { get; private set; }

		/// <summary>
		/// Gets the scroll offset of this month.
		/// </summary>
		internal int ScrollOffset { get; private set; }

		#endregion // Properties

		#region Methods (1)

		// Internal Methods (1) 

		/// <summary>
		/// Updates the scroll offset and extent.
		/// </summary>
		/// <param name="monthInfo">The month info.</param>
		/// <param name="scrollOffset">The scroll offset.</param>
		internal void UpdateScrollOffsetAndExtent(MonthInfo monthInfo, int scrollOffset)
		{
			if (monthInfo.ScrollDirection == SchedulerViewScrollDirection.Vertical)
			{
				if (monthInfo.FixedVerticalHeight != -1)
					this.ScrollExtent = monthInfo.FixedVerticalHeight + monthInfo.InterMonthSpacing;
				else
					this.ScrollExtent = monthInfo.MonthNameAreaHeight + monthInfo.DayOfWeekHeaderHeight + (monthInfo.WeekHeight * this.TotalWeeks) + monthInfo.InterMonthSpacing;

			}
			else
			{
				if (monthInfo.FixedHorizontalWidth != -1)
					this.ScrollExtent = monthInfo.FixedHorizontalWidth + monthInfo.InterMonthSpacing;
				else
					this.ScrollExtent = monthInfo.WeekWidth + monthInfo.InterMonthSpacing;
			}

			this.ScrollOffset = scrollOffset;
        }

		#endregion 
	}
}
