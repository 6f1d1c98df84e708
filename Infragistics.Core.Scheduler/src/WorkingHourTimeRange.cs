/*
 * Represents a working-hour slot whose start and end are times of day from midnight up to 24
 * hours, with the end exclusive. Changes to Start or End are range-checked and rejected while the
 * range is sealed, which the owning collection uses to freeze its members. Two ranges that overlap
 * or touch merge into one range spanning both. Ranges round-trip through a compact text form such
 * as "9:30-17".
 */
using System;
using System.Text;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// A class specifying the start and end time of day defining a working hour time slot, included in the range.
    /// </summary>
    public class WorkingHourTimeRange : TimeRange
    {
        internal static readonly TimeSpan OneDay = TimeSpan.FromHours(24);

        private const string StartPropertyName = "Start";
        private const string EndPropertyName = "End";

        /// <summary>
        /// Toggled by Seal; while it is true, ValidateStart and ValidateEnd throw, so Start and End
        /// cannot change.
        /// </summary>
        private bool _isSealed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkingHourTimeRange"/> class.
        /// </summary>
        public WorkingHourTimeRange()
            : this(TimeSpan.Zero, OneDay)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkingHourTimeRange"/> class.
        /// </summary>
        /// <param name="start">Start time of day for the working hour range, included in the range.</param>
        /// <param name="end">End time of day for the working hour range, excluded from the range.</param>
        public WorkingHourTimeRange(TimeSpan start, TimeSpan end)
            : base(start, end)
        {
        }

        /// <inheritdoc />
        protected override void ValidateStart(TimeSpan value)
        {
            // The range check runs before the sealed check, so an out-of-range value raises
            // ArgumentOutOfRangeException even on a sealed range. Both checks run only from the
            // property setters and only when the value differs; the constructors assign without
            // them.
            EnsureTimeSpanValid(value, StartPropertyName);
            this.ValidateTime(StartPropertyName);
        }

        /// <inheritdoc />
        protected override void ValidateEnd(TimeSpan value)
        {
            EnsureTimeSpanValid(value, EndPropertyName);
            this.ValidateTime(EndPropertyName);
        }

        private void ValidateTime(string propertyName)
        {
            if (_isSealed)
            {
                throw Utils.CreateException("WorkingHourTimeRange_Exception_CannotModifyTime", new object[] { propertyName });
            }
        }

        internal void Seal(bool value = true)
        {
            _isSealed = value;
        }

        internal static WorkingHourTimeRange Merge(WorkingHourTimeRange x, WorkingHourTimeRange y)
        {
            // The end is treated as inclusive so that touching ranges merge: 9:00-12:00 and
            // 12:00-17:00 give 9:00-17:00, while 9:00-12:00 and 12:01-17:00 give null.
            if (x.IntersectsWith(y, isEndExclusive: false))
            {
                // Times are compared in whole seconds; the int cast drops any fractional seconds
                // from the merged result.
                int xStart = (int)x.Start.TotalSeconds, xEnd = (int)x.End.TotalSeconds;
                int yStart = (int)y.Start.TotalSeconds, yEnd = (int)y.End.TotalSeconds;

                int start = Math.Min(xStart, yStart);
                int end = Math.Max(xEnd, yEnd);

                return new WorkingHourTimeRange(TimeSpan.FromSeconds(start), TimeSpan.FromSeconds(end));
            }

            return null;
        }

        internal void Serialize(StringBuilder sb)
        {
            SerializeTimeSpan(sb, this.Start);
            sb.Append("-");
            SerializeTimeSpan(sb, this.End);
        }

        private static void SerializeTimeSpan(StringBuilder sb, TimeSpan span)
        {
            // Days are folded into hours, so an End of exactly one day is written as 24 rather
            // than 0.
            int hours = span.Days * 24 + span.Hours, minutes = span.Minutes, seconds = span.Seconds;

            sb.Append(hours);

            // Minutes and seconds are omitted when both are zero, and seconds alone when only they
            // are zero: 9:00 gives "9", 9:30 gives "9:30", and 8:00:15 gives "8:0:15".
            if (minutes == 0 && seconds == 0)
            {
                return;
            }

            sb.Append(":");
            sb.Append(minutes);

            if (seconds != 0)
            {
                sb.Append(":");
                sb.Append(seconds);
            }
        }

        internal static WorkingHourTimeRange Deserialize(string value)
        {
            // Empty pieces are dropped, so "9--17" still reads as two parts, while "9-12-17" or
            // "9" give three or one part and yield null.
            string[] startEnd = value.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

            if (startEnd.Length != 2)
            {
                return null;
            }

            TimeSpan start = ParseTimeSpan(startEnd[0]);
            TimeSpan end = ParseTimeSpan(startEnd[1]);

            return new WorkingHourTimeRange(start, end);
        }

        private static TimeSpan ParseTimeSpan(string value)
        {
            string[] parts = value.Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

            // -1 marks a field not yet filled. Numbers fill hours, minutes and seconds in turn,
            // and any fourth number overwrites seconds. Missing fields become 0, so "9" is 9:00
            // and "24" is one full day.
            int hours = -1, mins = -1, seconds = -1;

            foreach (string part in parts)
            {
                int current = 0;

                if (int.TryParse(part, out current))
                {
                    if (hours < 0)
                    {
                        hours = current;
                    }
                    else if (mins < 0)
                    {
                        mins = current;
                    }
                    else
                    {
                        seconds = current;
                    }
                }
                else
                {
                    throw Utils.CreateException("ScheduleDayOfWeekSettings_Exception_InvalidValue", new object[] { part });
                }
            }

            hours = Math.Max(hours, 0);
            mins = Math.Max(mins, 0);
            seconds = Math.Max(seconds, 0);

            return new TimeSpan(hours, mins, seconds);
        }

        private static void EnsureTimeSpanValid(TimeSpan value, string paramName)
        {
            // Allowed values are 0 through 24 hours inclusive, and exactly 24 hours is accepted
            // only for End, matching an exclusive end at midnight.
            if (value < TimeSpan.Zero || value > OneDay || (value == OneDay && paramName != EndPropertyName))
            {
                throw new ArgumentOutOfRangeException(paramName);
            }
        }
    }
}
