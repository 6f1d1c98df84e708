using Infragistics.Scheduler.Data;
using Infragistics.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// A set of properties which communicate the outcome of a single data transaction.
    /// </summary>
    public class ActivityOperationResult<T> : OperationResultBase where T : ActivityBase
	{
	    #region Constructor...

	    /// <summary>
	    /// Error defaults to null, which means no failure has been recorded.
	    /// </summary>
	    internal ActivityOperationResult(T activity, ActivityOperation operation, DataError error = null)
        {
            Activity = activity;
            Operation = operation;
            Error = error;
        }

        #endregion //Constructor...

        #region Properties...

        #region Public Properties...

        #region Activity

        /// <summary>
        /// Gets the appointment object that was being modified in the operation.
        /// </summary>
        protected T Activity
        {
            // Protected so that subclasses expose it under a typed name such as Appointment.
            get;
            private set;
        }
        #endregion Activity

        #region Operation

        /// <summary>
        /// Gets the enum operation that identifies the type of operation being performed.
        /// </summary>
        public ActivityOperation Operation
        {
            get;
            private set;
        }

        #endregion Operation

        #region Error

        /// <summary>
        /// Gets the error object which encapsultes the type of error that occurred during the operation.
        /// </summary>
        public DataError Error
        {
            get;
            private set;
        }
        #endregion Error

        #endregion Public Properties...

        #endregion Properties...

        #region Methods...

        #region Internal Methods

        /// <summary>
        /// Failure still ends as Completed rather than Canceled, so Error is the only way to tell a
        /// failure from a success.
        /// </summary>
        internal void Fail(DataError error)
        {
            this.Error = error;
            this.Complete();
        }
        #endregion
        #endregion Methods...
    }
}
