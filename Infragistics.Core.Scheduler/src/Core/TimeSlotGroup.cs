using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Represents a collection of <see cref="TimeSlot"/> objects.
    /// </summary>
    internal class TimeSlotGroup : List<TimeSlot>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="TimeSlotGroup"/> class.
        /// </summary>
        internal TimeSlotGroup() : base() { }
        /// <summary>
        /// Creates a new instance of the <see cref="TimeSlotGroup"/> class.
        /// </summary>
        internal TimeSlotGroup(int capacity) : base(capacity) { }
        /// <summary>
        /// Creates a new instance of the <see cref="TimeSlotGroup"/> class.
        /// </summary>
        internal TimeSlotGroup(IEnumerable<TimeSlot> list) : base(list) { }


        /// <summary>
        /// Gets the time range of the TimeSlotGroup
        /// </summary>
        internal TimeRange TimeRange
        {
            get
            {
                if (this.Count < 1)
                    return new TimeRange(System.TimeSpan.FromSeconds(0), System.TimeSpan.FromSeconds(0));

                return new TimeRange(this[0].Start, this[this.Count - 1].End);
            }
        }


        /// <summary>
        /// Gets a value indicating whether this TimeSlotGroup contains the specified <see cref="TimeRange"/>
        /// </summary>
        /// <param name="timeRange">The time range to test for.</param>
        /// <returns>True if this TimeSlotGroup contains the specified <see cref="TimeRange"/></returns>
        internal bool GetContainsTimeRange(TimeRange timeRange)
        {
            TimeSlot[] _;
            return GetContainsTimeRange(timeRange, out _);
        }


        /// <summary>
        /// Gets a value indicating whether this TimeSlotGroup contains the specified <see cref="TimeRange"/> and returns the <see cref="TimeSlot"/> objects that contians the specified time range.
        /// </summary>
        /// <param name="timeRange">The time range to test for.</param>
        /// <param name="timeSlots">An array of <see cref="TimeSlot"/> that contain the specified <see cref="TimeRange"/></param>
        /// <returns>True if this TimeSlotGroup contains the specified <see cref="TimeRange"/></returns>
        internal bool GetContainsTimeRange(TimeRange timeRange, out TimeSlot[] timeSlots)
        {
            timeSlots = null;

            List<TimeSlot> intersectingTimeSlots = new List<TimeSlot>(this.Count);

            foreach (TimeSlot ts in this)
            {
                if (ts.TimeRange.IntersectsWith(timeRange, true))
                    intersectingTimeSlots.Add(ts);
            }

            if (intersectingTimeSlots.Count < 1)
                return false;

            timeSlots = intersectingTimeSlots.ToArray();
            return true;
        }
    }
}
