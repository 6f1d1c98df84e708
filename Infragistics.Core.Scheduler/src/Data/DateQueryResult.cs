using System.Collections.Generic;
using Infragistics.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Defines the results of a call to ScheduleListDataSource.QueryAppointmentDates.
    /// </summary>
    public class DateQueryResult : DateQueryResultBase
    {
        internal DateQueryResult(
            DateTimeRange range, 
            IEnumerable<ScheduleResource> resources, 
            bool findFirst):
            base(range, resources)
        {
            // Set once at construction.
            this.FindFirst = findFirst;
        }

        /// <summary>
        /// Gets a value indicating whether the query operation searched for first dates with activity.
        /// </summary>
        public bool FindFirst
        { get; private set; }
    }
}
