using System;

namespace Infragistics.Scheduler
{
    public class TimeRange
    {
        private static TimeRange _empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeRange"/> class.
        /// </summary>
        public TimeRange()
            : this(TimeSpan.Zero, TimeSpan.Zero)
        { }

        private TimeSpan _start = TimeSpan.Zero;
        private TimeSpan _end = TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeRange"/> class.
        /// </summary>
        /// <param name="start">Start time of day for the working hour range, included in the range.</param>
        /// <param name="end">End time of day for the working hour range, excluded from the range.</param>
        public TimeRange(TimeSpan start, TimeSpan end)
        {
            _start = start;
            _end = end;
            this.Normalize();
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            TimeRange other = obj as TimeRange;

            return other != null && this.Start == other.Start && this.End == other.End;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return this.Start.GetHashCode() + this.End.GetHashCode();
        }

        internal static TimeRange Empty
        {
            get
            {
                if (_empty == null)
                {
                    _empty = new TimeRange(TimeSpan.Zero, TimeSpan.Zero);
                }

                return _empty;
            }
        }

        /// <summary>
        /// Gets or sets the start time of day for the working hour range, included in the range.
        /// </summary>
        public TimeSpan Start
        {
            get { return _start; }
            set
            {
                if (value != _start)
                {
                    this.ValidateStart(value);
                    _start = value;
                    if (_end != TimeSpan.Zero)
                    {
                        this.Normalize();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the end time of day for the working hour range, excluded from the range.
        /// </summary>
        public TimeSpan End
        {
            get { return _end; }
            set
            {
                if (value != _end)
                {
                    this.ValidateEnd(value);
                    _end = value;
                    this.Normalize();
                }
            }
        }

        // for the range can be considered empty the start-end settings should be omitted
        internal bool IsEmpty
        {
            get { return this.Start == TimeSpan.Zero && this.End == TimeSpan.Zero; }
        }

        /// <summary>
        /// When overridden in a derived class, called before a new <see cref="Start"/> value is applied,
        /// allowing the value to be validated.
        /// </summary>
        /// <param name="value">The new <see cref="Start"/> value.</param>
        protected virtual void ValidateStart(TimeSpan value)
        { }

        /// <summary>
        /// When overridden in a derived class, called before a new <see cref="End"/> value is applied,
        /// allowing the value to be validated.
        /// </summary>
        /// <param name="value">The new <see cref="End"/> value.</param>
        protected virtual void ValidateEnd(TimeSpan value)
        { }

        /// <summary>
        /// Indicates whether the <see cref="TimeRange"/> instance belongs to a range defined by the provided <paramref name="value"/> one
        /// considering whether the end of the range is exclusive or inclusive.
        /// </summary>
        /// <param name="value">The range to test against.</param>
        /// <param name="isEndExclusive">Specifies if the end of the range should be treated as exclusive or not.</param>
        /// <returns>Returns true if any part the current <see cref="TimeRange"/> instance belongs to a range defined by the provided <paramref name="value"/> one;
        /// otherwise false.</returns>
        public bool IntersectsWith(TimeRange value, bool isEndExclusive = true)
        {
            if (isEndExclusive)
            {
                if (value.Start == this.End || value.End == this.Start)
                {
                    return false;
                }
            }

            return !(value.End < this.Start || value.Start > this.End);
        }

        /// <summary>
        /// Determines if the range <see cref="TimeRange"/> contains the specified time span, optionally treating the end of the range as exclusive.
        /// </summary>
        /// <param name="value">The time span to search for in the range.</param>
        /// <param name="isEndExclusive">Specifies if the end of the range should be treated as exclusive or not.</param>
        /// <returns>Returns true if the specified time span is within the range otherwise false.</returns>
        public bool Contains(TimeSpan value, bool isEndExclusive = true)
        {
            if (isEndExclusive)
            {
                if (value == this.End)
                {
                    return false;
                }
            }

            return !(value < this.Start || value > this.End);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return string.Format("{0} - {1}", this.Start, this.End);
        }

        private void Normalize()
        {
            if (_start > _end)
            {
                TimeSpan start = _start;
                _start = _end;
                _end = start;
            }
        }
    }
}
