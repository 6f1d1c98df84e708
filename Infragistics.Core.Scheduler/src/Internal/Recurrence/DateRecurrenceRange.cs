using System;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// The days of one frequency period of a recurrence: <see cref="_dayCount"/> days from
    /// <see cref="_start"/> (a date without time).
    /// </summary>
    internal class DateRecurrenceRange
    {
        internal DateTime _start;
        internal int _dayCount;

        internal DateRecurrenceRange(DateTime start, int dayCount)
        {
            _start = start.Date;
            _dayCount = dayCount;
        }

        /// <summary>The day after the last day of the range.</summary>
        internal DateTime End
        {
            get { return _start.AddDays(_dayCount); }
        }
    }
}
