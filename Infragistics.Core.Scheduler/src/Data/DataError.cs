using System;
using System.Linq;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Provides the base class from which all error information shall be derived.
    /// </summary>
    public class DataError
    {
        #region Constructor...

        /// <summary>
        /// The exception is stored as given and may be null. Derived error types add the context in
        /// which it occurred.
        /// </summary>
        internal DataError(Exception exception)
        {
            this.Exception = exception;
        }

        #endregion Constructor...

        #region Properties...

        #region Public Properties...

        #region Exception

        /// <summary>
        /// Gets the exception that triggered the error operation.
        /// </summary>
        public Exception Exception
        {
            get;
            private set;
        }

        #endregion Exception

        #endregion Public Properties...

        #endregion Properties...
    }
}
