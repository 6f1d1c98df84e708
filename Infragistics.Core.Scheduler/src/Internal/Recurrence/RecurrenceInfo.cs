using System;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// What a recurring activity brings to its recurrence: the pattern, the start of the first
    /// occurrence, how long each occurrence lasts, and the time zone its local times are in.
    /// </summary>
    internal class RecurrenceInfo
    {
        /// <summary>
        /// A null timeZone means the activity's times are in the local time zone.
        /// </summary>
        internal RecurrenceInfo(DateRecurrence recurrence, DateTime start, TimeSpan duration, bool isAllDay, TimeZoneInfo timeZone)
        {
            this.Recurrence = recurrence;
            this.Start = start;
            this.Duration = duration;
            this.IsAllDay = isAllDay;
            this.TimeZone = timeZone ?? TimeZoneInfo.Local;
        }

        internal DateRecurrence Recurrence { get; private set; }

        internal DateTime Start { get; private set; }

        internal TimeSpan Duration { get; private set; }

        internal bool IsAllDay { get; private set; }

        internal TimeZoneInfo TimeZone { get; private set; }
    }
}
