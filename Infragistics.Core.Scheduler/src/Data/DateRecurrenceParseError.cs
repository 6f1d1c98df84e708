using System;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Extends the DataError base class to provide information about a DateRecurrence parsing error.
    /// </summary>
    public class DateRecurrenceParseError : DataError
	{
        #region Constructor...

        internal DateRecurrenceParseError(Exception ex, string context):
            base(ex)
        {
            // A null context becomes the empty string, so Context never returns null.
            this.Context = context == null ? string.Empty : context;
        }

        #endregion Constructor...

        #region Properties...

        #region Public Properties...

        #region Context

        /// <summary>
        /// Gets the RRULE content that caused the failure.
        /// </summary>
        public string Context
        {
            get;
            private set;
        }

        #endregion Context

        #endregion Public Properties...

        #endregion Properties...
    }
}
