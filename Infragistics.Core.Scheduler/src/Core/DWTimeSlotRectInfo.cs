using System;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Represents the <see cref="Rect"/> for a <see cref="TimeSlot"/> on a given <see cref="DateTime"/>
    /// </summary>
    internal class DWTimeSlotRectInfo
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="DWTimeSlotRectInfo"/> class.
		/// </summary>
		/// <param name="date">The Date for which to return rendering information.</param>
		/// <param name="resource">The <see cref="ScheduleResource"/> for which to return rendering information.</param>
		/// <param name="rect">The rectangle in which the time slot occupies on its Date.</param>
		/// <param name="isWorkingHourRect">A value indicating whether the rectangle represents a <see cref="WorkingHoursRange"/>.</param>
        /// <param name="rectTimeRange">A <see cref="TimeRange"/> representing the range of time represented by the rectangle.</param>
        internal DWTimeSlotRectInfo(DateTime date, ScheduleResource resource, Rect rect, bool isWorkingHourRect, TimeRange rectTimeRange)
        {
            this.Date = date;
			this.Resource = resource;
            this.IsWorkingHourRect = isWorkingHourRect;
            this.Rect = rect;
            this.RectTimeRange = rectTimeRange;
        }

        /// <summary>
        /// Gets or sets the date for which to return rendering information.
        /// </summary>
        internal DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the rectangle represents a 
        /// <see cref="WorkingHoursRange"/>.
        /// </summary>
        internal bool IsWorkingHourRect { get; set; }

        /// <summary>
        /// Gets or sets the rectangle in which the time slot occupies on its Date.
        /// </summary>
        internal Rect Rect { get; set; }

        /// <summary>
        /// Gets a <see cref="TimeRange"/> representing the range of time represented by the rectangle.
        /// </summary>
        internal TimeRange RectTimeRange { get; set; }

		/// <summary>
		/// Gets the <see cref="ScheduleResource"/> for which to return rendering information.
		/// </summary>
		internal ScheduleResource Resource { get; set; }
    }
}
