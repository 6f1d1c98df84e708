using System;
using System.Collections.Generic;
using Infragistics.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Provides the base class for the results of queries that are limited to a date range and a set of resources.
    /// </summary>
    public class DateRangeQueryResultBase : OperationResultBase
    {
        #region Constructor...

        /// <summary>
        /// A null resource list becomes empty, and the list passed in is copied, so Resources is
        /// never null.
        /// </summary>
        internal DateRangeQueryResultBase(
            DateTimeRange range,
            IEnumerable<ScheduleResource> resources)
        {
            _range = range;

            if (resources == null)
            {
                resources = new ScheduleResource[0];
            }

            _resources = new List<ScheduleResource>(resources);
            _errors = new List<DataError>();
        }

        #endregion Constructor...

        #region Fields...

        #region Private Fields...

        private DateTimeRange _range;
        private List<ScheduleResource> _resources;
        private List<DataError> _errors;

        #endregion Private Fields...

        #endregion Fields...

        #region Properties...

        #region Public Properties...

        #region Range

        /// <summary>
        /// Gets the date range that the query was performed on.
        /// </summary>
        public DateTimeRange Range
        {
            get { return _range; }
        }

        #endregion Range

        #region Resources

        /// <summary>
        /// Gets the resources that the query was performed for.
        /// </summary>
        public IEnumerable<ScheduleResource> Resources
        {
            get { return _resources; }
        }

        #endregion Resources

        #region Errors

        /// <summary>
        /// Gets the errors that were logged while the query was performed.
        /// </summary>
        public IList<DataError> Errors
        {
            // Returns the live list, so items a caller adds are kept. A new empty list is returned
            // only when the field is null.
            get
            {
                if (_errors != null)
                {
                    return _errors;
                }

                return new List<DataError>(0);
            }
        }

        #endregion Errors

        #endregion Public Properties...

        #endregion Properties...

        #region Methods...

        #region Internal Methods...

        /// <summary>
        /// Errors are appended in the order they occur. Logging does not change Status.
        /// </summary>
        internal void LogError(DataError error)
        {
            if (_errors == null)
            {
                _errors = new List<DataError>();
            }

            _errors.Add(error);
        }

        #endregion Internal Methods...

        #endregion Methods...
    }
}
