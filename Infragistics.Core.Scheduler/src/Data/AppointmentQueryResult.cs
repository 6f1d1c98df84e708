using System.Collections;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    #region QueryResult Class

    /// <summary>
    /// superclass for a data source's results to an operation
    /// </summary>
    public class ActivityQueryResult<T> : DateRangeQueryResultBase where T : ActivityBase
    {

        internal ActivityQueryResult(DateTimeRange range, IEnumerable<ScheduleResource> resources) :
            base(range, resources)
        {
        }

        #region Properties...

        #region Public Properties...

        #region Activities

        /// <summary>
        /// Gets or sets the collection of activities that was the result of the query operation.
        /// </summary>
        protected List<T> Activities
        {
            // Null until a derived class assigns it.
            get;
            set;
        }

        #endregion Activities

        #region DataObjectList

        /// <summary>
        /// Exposes the IList of data objects.
        /// </summary>

        internal IList<object> DataObjectList
        {
            // Internal list of the bound data objects, null until set.
            get;
            set;
        }

        #endregion DataObjectList
        #endregion Public Properties...

        #endregion Properties...
    }
    #endregion

    #region AppointmentQueryResult Class

    /// <summary>
    /// Defines the results of an appointment query operation.
    /// </summary>
    public class AppointmentQueryResult : ActivityQueryResult<Appointment>
    {
        internal AppointmentQueryResult(DateTimeRange range, IEnumerable<ScheduleResource> resources) :
            base(range, resources)
        {
        }

        #region Appointments

        /// <summary>
        /// Gets or sets the collection of appointments that was the result of the query operation.
        /// </summary>
        public IList<Appointment> Appointments
        {
            get { return this.Activities; }
            // The setter copies the value, so the caller's list is not kept. A null value throws.
            // The getter stays null until the first assignment.
            set { this.Activities = new List<Appointment>(value); }
        }

        #endregion Appointments
    }
    #endregion
}
