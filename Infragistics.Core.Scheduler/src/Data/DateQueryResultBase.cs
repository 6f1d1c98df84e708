using System;
using System.Collections.Generic;
using Infragistics.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Dates and HasActivity stay at their defaults, null and false, until a derived class or this
    /// assembly sets them.
    /// </summary>
    public class DateQueryResultBase : DateRangeQueryResultBase
    {
        internal DateQueryResultBase(
            DateTimeRange range,
            IEnumerable<ScheduleResource> resources)
            : base(range, resources)
        {
        }

        /// <summary>
        /// A collection of dates within the DateQuery.Range property that satisfied the query properties.
        /// </summary>
        public List<DateTime> Dates { get; internal set; }

        /// <summary>
        /// Indicated whether an activity initiated the query
        /// </summary>
        public bool HasActivity { get; internal set; }
    }
}
