/*
 * Represents one slot of the day as a time-of-day range mapped onto a vertical span of
 * ScrollExtent pixels, and converts a time within that range into a pixel offset inside the slot.
 * The constructor caches the slot's length in ticks, so GetYOffsetOfTimeInTimeSlot only has to
 * scale the elapsed fraction of the slot by ScrollExtent.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Infragistics.Scheduler.Core
{
    internal class TimeSlot
    {
        #region Constructor
        internal TimeSlot(TimeRange timeRange, int scrollOffset, int scrollExtent)
        {
            this.TimeRange = timeRange;
            this.ScrollOffset = scrollOffset;
            this.ScrollExtent = scrollExtent;
            // TimeRange has a private setter, so this cached length stays in step with the range.
            this.TicksInSlot = timeRange.End.Ticks - timeRange.Start.Ticks;
        }
        #endregion
        #region Properties
        #region Public Properties

        #region End
        public TimeSpan End { get { return this.TimeRange.End; } }
        #endregion
        #region Start
        public TimeSpan Start { get { return this.TimeRange.Start; } }
        #endregion
        #region TimeRange
        public TimeRange TimeRange { get; private set; }
        #endregion
        #endregion
        #region Internal Properties

        #region EndHour
        internal int EndHour { get { return this.TimeRange.End.Hours; } }
        #endregion
        #region IsFirstSlotInHour
        internal bool IsFirstSlotInHour
        {
            get;
            set;
        }
        #endregion
        #region ScrollOffset
        /// <summary>
        /// The offset calculation below does not add this value, so its result is relative to the
        /// top of the slot.
        /// </summary>
        internal int ScrollOffset { get; set; }
        #endregion // ScrollOffset

        #region ScrollExtent
        internal int ScrollExtent { get; set; }
        #endregion // ScrollExtent

        #region StartHour
        internal int StartHour { get { return this.TimeRange.Start.Hours; } }
        #endregion
        #region TicksInSlot
        internal long TicksInSlot { get; private set; }
        #endregion
        #endregion
        #endregion

        #region Methods
        #region Intern

        #region GetYOffsetOfTimeInTimeSlot


        internal int GetYOffsetOfTimeInTimeSlot(DateTime dateTime)
        {
            // The date part is discarded, so any day with the same time of day maps to the same
            // offset.
            return this.GetYOffsetOfTimeInTimeSlot(dateTime.TimeOfDay);
        }

        internal int GetYOffsetOfTimeInTimeSlot(TimeSpan timeOfDay)
        {
            // Times outside the range return -1, so callers must check for it before using the
            // offset.
            if (!this.TimeRange.Contains(timeOfDay, false))
                return -1;

            long ticksUntilTime = timeOfDay.Ticks - this.TimeRange.Start.Ticks;
            if (ticksUntilTime == 0)
                return 0;

            // Example: for a 09:00–09:30 slot with ScrollExtent 40 and a time of 09:15, the
            // fraction is 15/30 = 0.5 and the offset is (int)(40 * 0.5) = 20. The cast truncates
            // rather than rounds.
            double pctOfTimeSlot = ticksUntilTime / (double)this.TicksInSlot;
            int yOffset = (int)(this.ScrollExtent * pctOfTimeSlot);

            return yOffset;
        }
        #endregion
        #endregion
        #endregion
    }
}
