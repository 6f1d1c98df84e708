/*
 * Abstract contract for changing the list behind a ScheduleListDataSource. It covers finding a
 * data object's index, adding and removing items, and reporting whether creation and list
 * modification are supported. It also covers creating a data object for an appointment and
 * releasing resources through Destroy. Subclasses receive the data source in the constructor and
 * reach it through the protected DataSource property.
 */
using System;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Abstract base class encapsulating common operaitons used by the DataOperationManager
    /// when working with common and bound data objects.
    /// </summary>
    internal abstract class ListModificationManager
    {
        #region Constructor

        public ListModificationManager(ScheduleListDataSource dataSource)
        {
            this.DataSource = dataSource;
        }
        #endregion

        #region Properties

        protected ScheduleListDataSource DataSource
        { get; set; }

        #endregion

        #region Public Methods

        public abstract int IndexOf(object dataObject);
        /// <summary>
        /// Add and remove report problems as a returned DataError rather than by throwing; removal
        /// takes both the index and the object.
        /// </summary>
        public abstract DataError AddToItemSource(string id, object dataObject);
        public abstract DataError RemoveFromItemSource(int index, object dataObject);
        public abstract int? ListCount { get; }

        public abstract bool SupportsDataObjectCreation { get; }
        public abstract bool SupportsListModification { get; }

        public abstract object CreateAppointmentDataObjectInstance(Appointment appointment, out Exception exception);
        public abstract string CannotCreateDataObjectExceptionResourceName { get; }

        public abstract void Destroy();
        #endregion
    }
}
