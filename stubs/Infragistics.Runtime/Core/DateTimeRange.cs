// Stand-in for the library runtime's date range: an immutable start/end pair with the
// intersection and containment tests the scheduler's data structures use.
using System;

namespace Infragistics.Core
{
    public class DateTimeRange : IEquatable<DateTimeRange>
    {
        public DateTimeRange(DateTime start, DateTime end)
        {
            this.Start = start;
            this.End = end;
        }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }

        /// <summary>A copy of the value to store (DateTime is a value, so the same instant and kind).</summary>
        public static DateTime CopyDateTime(DateTime value)
        {
            return new DateTime(value.Ticks, value.Kind);
        }

        /// <summary>True when both values are the same instant (ticks), whatever their kind.</summary>
        public static bool DateTimeEquals(DateTime x, DateTime y)
        {
            return x.Ticks == y.Ticks;
        }

        /// <summary>
        /// True when [start1, end1] and [start2, end2] overlap. With <paramref name="includeEndTime"/>
        /// ranges that only touch at an end count as overlapping; without it they must share a moment
        /// inside both (a range of no length still overlaps a range that holds it).
        /// </summary>
        public static bool DoRangesIntersect(DateTime start1, DateTime end1, DateTime start2, DateTime end2, bool includeEndTime)
        {
            if (includeEndTime)
                return start1 <= end2 && start2 <= end1;
            if (start1 == end1)
                return start2 <= start1 && start1 < end2 || start1 == start2;
            if (start2 == end2)
                return start1 <= start2 && start2 < end1;
            return start1 < end2 && start2 < end1;
        }

        /// <summary>The common part of two ranges, or null when they do not overlap.</summary>
        public static DateTimeRange Intersect(DateTimeRange x, DateTimeRange y)
        {
            if (x == null || y == null)
                return null;
            DateTime start = x.Start > y.Start ? x.Start : y.Start;
            DateTime end = x.End < y.End ? x.End : y.End;
            if (start > end)
                return null;
            // ranges that only touch at an end have nothing in common
            if (start == end && x.Start != x.End && y.Start != y.End)
                return null;
            return new DateTimeRange(start, end);
        }

        public bool IntersectsWith(DateTimeRange range, bool includeEndTime = false)
        {
            if (range == null)
                return false;
            return DoRangesIntersect(this.Start, this.End, range.Start, range.End, includeEndTime);
        }

        public bool IntersectsWith(DateTime start, DateTime end, bool includeEndTime)
        {
            return DoRangesIntersect(this.Start, this.End, start, end, includeEndTime);
        }

        /// <summary>True when the date lies within the range, both ends included.</summary>
        public bool Contains(DateTime date)
        {
            return this.Start <= date && date <= this.End;
        }

        public bool Equals(DateTimeRange other)
        {
            return other != null && other.Start == this.Start && other.End == this.End;
        }

        public override bool Equals(object obj) { return Equals(obj as DateTimeRange); }
        public override int GetHashCode() { return HashCode.Combine(this.Start, this.End); }
        public override string ToString() { return this.Start + " - " + this.End; }
    }
}
