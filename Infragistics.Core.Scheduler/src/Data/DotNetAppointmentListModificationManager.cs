using System;
using System.Collections;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Adds appointment data objects to and removes them from the data source's
    /// AppointmentItemsSource when it is a modifiable .NET list, and creates new data objects of
    /// the list's item type (or through the data source's CreateAppointmentDataObjectCallback).
    /// </summary>
    internal class DotNetAppointmentListModificationManager : ListModificationManager
    {
        #region Constructor

        public DotNetAppointmentListModificationManager(ScheduleListDataSource dataSource)
            : base(dataSource)
        {
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// The items source as a list that can take and lose items, or null.
        /// </summary>
        private IList List
        {
            get { return this.DataSource == null ? null : ScheduleListDataSource.GetModifiableList(this.DataSource.AppointmentItemsSource); }
        }

        private Type ItemType
        {
            get { return this.DataSource == null ? null : Utils.GetItemType(this.DataSource.AppointmentItemsSource as IList); }
        }

        public override int? ListCount
        {
            get
            {
                IList list = this.DataSource == null ? null : this.DataSource.AppointmentItemsSource as IList;
                return list == null ? (int?)null : list.Count;
            }
        }

        /// <summary>
        /// True for a modifiable list when there is a callback to create data objects, or the
        /// list holds appointments, or its item type can be created.
        /// </summary>
        public override bool SupportsDataObjectCreation
        {
            get
            {
                if (this.List == null)
                    return false;

                if (this.DataSource.CreateAppointmentDataObjectCallback != null)
                    return true;

                Type itemType = this.ItemType;
                return itemType != null && (itemType == typeof(Appointment) || Utils.HasParameterlessCtor(itemType));
            }
        }

        public override bool SupportsListModification
        {
            get { return this.List != null; }
        }

        public override string CannotCreateDataObjectExceptionResourceName
        {
            get { return this.List == null ? "LE_AppointmentItemsSource_CannotEdit" : "LE_CreateDataObjectFailed"; }
        }

        #endregion // Properties

        #region Methods

        public override int IndexOf(object dataObject)
        {
            IEnumerable items = this.DataSource == null ? null : this.DataSource.AppointmentItemsSource;

            if (items == null)
                return -1;

            IList list = items as IList;
            if (list != null)
                return list.IndexOf(dataObject);

            int index = 0;
            foreach (object item in items)
            {
                if (Equals(item, dataObject))
                    return index;

                index++;
            }

            return -1;
        }

        public override DataError AddToItemSource(string id, object dataObject)
        {
            IList list = this.List;

            if (list == null)
                return new DataError(Utils.CreateException("LE_AppointmentItemsSource_CannotEdit"));

            try
            {
                list.Add(dataObject);
            }
            catch (Exception e)
            {
                return new DataError(e);
            }

            return null;
        }

        /// <summary>
        /// Removes the data object, looking it up again when it is not at the given index.
        /// </summary>
        public override DataError RemoveFromItemSource(int index, object dataObject)
        {
            IList list = this.List;

            if (list == null)
                return new DataError(Utils.CreateException("LE_AppointmentItemsSource_CannotEdit"));

            if (index < 0 || index >= list.Count || !Equals(list[index], dataObject))
                index = list.IndexOf(dataObject);

            if (index < 0)
                return new DataError(Utils.CreateException("LE_NoDataObject"));

            try
            {
                list.RemoveAt(index);
            }
            catch (Exception e)
            {
                return new DataError(e);
            }

            return null;
        }

        /// <summary>
        /// A data object for the appointment: the callback's, the appointment itself when the list
        /// holds appointments, else a new instance of the list's item type.
        /// </summary>
        public override object CreateAppointmentDataObjectInstance(Appointment appointment, out Exception exception)
        {
            exception = null;

            Func<Appointment, object> callback = this.DataSource.CreateAppointmentDataObjectCallback;
            if (callback != null)
                return callback(appointment);

            Type itemType = this.ItemType;
            if (itemType == typeof(Appointment))
                return appointment;

            object dataObject;
            if (!Utils.TryCreateInstance(itemType, out dataObject))
            {
                exception = Utils.CreateException("LE_CreateDataObjectFailed");
                return null;
            }

            return dataObject;
        }

        public override void Destroy()
        {
            this.DataSource = null;
        }

        #endregion // Methods
    }
}
