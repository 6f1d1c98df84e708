using System;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Defines the event arguments for raising events in ScheduleListDataSource.
    /// </summary>
    public class DataErrorEventArgs : EventArgs
	{
        #region Constructor...

        /// <summary>
        /// Both values are fixed at construction and only this assembly creates the arguments.
        /// </summary>
        internal DataErrorEventArgs(DataSourceOperation operation, DataError error)
        {
            Error = error;
            Operation = operation;
        }

        #endregion //Constructor...

        #region Public Properties...

        #region Error

        /// <summary>
        /// Gets the error value that caused the Error event to be raised by the source.
        /// </summary>
        public DataError Error
        {
            get;
            private set;
        }

        #endregion //Error

        #region Operation

        /// <summary>
        /// Gets the operation that was being executed when the operation raised the Error event in the source.
        /// </summary>
        public DataSourceOperation Operation
        {
            get;
            private set;
        }

        #endregion //Operation

        #endregion //Public Properties...
    }
}
