using System;
using System.Collections.Specialized;
using System.Linq;
using Infragistics.Core;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    #region AppointmentsChangedEventArgs Class

    /// <summary>
    /// Change notice for an appointment collection. The range is stored as given and may be null,
    /// and all values are fixed at construction.
    /// </summary>
    internal class AppointmentsChangedEventArgs : EventArgs
    {
        NotifyCollectionChangedAction _action;
        DateTimeRange _affectedRange;

        public AppointmentsChangedEventArgs(
            NotifyCollectionChangedAction action,
            DateTimeRange affectedRange,
            bool isExternal)
        {
            _affectedRange = affectedRange;
            _action = action;
            this.IsExternal = isExternal;
        }

        /// <summary>
        /// Specifies which operation took place on an appointment collection.
        /// </summary>
        public NotifyCollectionChangedAction Action
        {
            get { return _action; }
        }

        /// <summary>
        /// Describes the affected date range from an internal change.
        /// </summary>
        public DateTimeRange AffectedRange
        {
            get { return _affectedRange; }
        }

        /// <summary>
        /// Describes whether the transaction occured internally or externally.
        /// Client initiated data changes should be regarded as external transactions.
        /// </summary>
        public bool IsExternal { get; private set; }
    }

    #endregion
}
