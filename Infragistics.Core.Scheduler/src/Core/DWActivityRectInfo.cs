using System;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Represents the layout data for an activity which is associated with the specified <see cref="DateTime"/>
    /// </summary>
    internal class DWActivityRectInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DWActivityRectInfo"/> class.
        /// </summary>
        /// <param name="appointment">The activity for which to return rendering information.</param>
        /// <param name="rect">The rectangle in which the activity occupies on its associated Date and TimeSlot.</param>
        /// <param name="timeSlotGroup">The <see cref="TimeSlotGroup"/> containing the activity</param>
        /// <param name="date">The <see cref="DateTime"/> containing the activity</param>
        /// <param name="intersectingTimeSlots">The <see cref="TimeSlot"/> items which the activity intersects with within the <see cref="TimeSlotGroup"/>.</param>
        internal DWActivityRectInfo(Appointment appointment, Rect rect, TimeSlotGroup timeSlotGroup, DateTime date, TimeSlot[] intersectingTimeSlots)
        {
            this.Appointment = appointment;
            this.Rect = rect;
            this.TimeSlotGroup = timeSlotGroup;
            this.Date = date;
            this.IntersectingTimeSlots = intersectingTimeSlots;
        }

        /// <summary>
        /// Gets the activity for which to return rendering information.
        /// </summary>
        internal Appointment Appointment { get; private set; }

        /// <summary>
        /// Gets or sets the rectangle in which the activity occupies on its
        /// associated Date and TimeSlot.
        /// </summary>
        internal Rect Rect { get; set; }

        /// <summary>
        /// Gets the <see cref="TimeSlotGroup"/> containing the activity
        /// </summary>
        internal TimeSlotGroup TimeSlotGroup { get; private set; }

        /// <summary>
        /// Gets the <see cref="DateTime"/> containing the activity
        /// </summary>
        internal DateTime Date { get; private set; }

        /// <summary>
        /// Gets the <see cref="TimeSlot"/> items which the activity intersects with within the <see cref="TimeSlotGroup"/>.
        /// </summary>
        internal TimeSlot[] IntersectingTimeSlots { get; private set; }
    }
}
