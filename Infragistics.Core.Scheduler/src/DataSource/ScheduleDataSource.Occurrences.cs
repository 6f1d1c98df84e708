using System;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    public abstract partial class ScheduleDataSource
    {
        /// <summary>
        /// Gives a modified occurrence of a recurring appointment a data object of its own in the
        /// data source.
        /// </summary>
        internal protected abstract AppointmentOperationResult CreateVariance(Appointment appointment);

        /// <summary>
        /// The occurrence of the recurrence root that originally starts at originalStart: its
        /// variance when it has one, else a new occurrence.
        /// </summary>
        internal abstract ActivityBase GetOccurrence(ActivityBase recurrenceRoot, DateTime originalStart);
    }
}
