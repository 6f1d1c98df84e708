using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.Internal.Recurrence;
using Infragistics.Portable.Runtime;
using System.Reflection;
using System.Text;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// Represents a data source that provides access to appointments where each appointment is represented by an object in a list and resources are represented by objects in another list.
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// The properties of the objects in the appointments list are re-mapped to specific Infragistics properties of the <see cref="Appointment"/> class using the <see cref="ScheduleListDataSource.AppointmentPropertyMappings"/> property.
    /// A property map is defined for each <see cref="AppointmentProperty"/> value. If different data member names are used for the appointment list objects, the appropriate 'map objects'
    /// will need to be updated instead of changing the list objects directly.
    /// The following is a simple example.
    /// </p>
    /// <p class="body">
    /// Assume the appointment list objects expose their start time with the property name 'AppointmentStart'. Since 'AppointmentStart' does not match the
    /// default name used by the class, 'Start', the appointment list objects cannot be queried correctly.
    /// The list of appointments would have to be modified so that each used 'Start' instead. This is quite cumbersome and leaves little room for extensibility.
    /// By mapping the Start property to 'AppointmentStart', the Appointment objects created by this data source
    /// will acquire their <see cref="Appointment.Start"/>'s value from the 'AppointmentStart' property of the appointment list items.
    /// </p>
    /// </remarks>
    public class ScheduleListDataSource : ScheduleDataSource
    {
		#region Private Members

		private const bool HandleAppointmentItemsPropertyChangedDefault = true;
		private AppointmentPropertyMappingsCollection _appointmentPropertyMappings;
		private ResourcePropertyMappingsCollection _resourcePropertyMappings;
		private IEnumerable _appointmentItemsSource;
		private IEnumerable _resourceItemsSource;
		private bool _handleAppointmentItemsPropertyChanged = HandleAppointmentItemsPropertyChangedDefault;
		private ActivityTree _dataObjectTree;
		private bool _appointmentPropertyMapVerified;
		private bool _resourcePropertyMapVerified;
        private Dictionary<ActivityBase, PendingOperation<ActivityBase>> _pendingEditOperations;

        private Dictionary<object, Appointment> _appointmentTable;

        /// <summary>
        /// Used to create a new data object instance when <see cref="BeginEdit"/> is called.
        /// </summary>
        private Func<Appointment, object> _createAppointmentDataObjectCallback;

        // The item sources shouldn't be created if they don't exist.
        private ScheduleResourceStorage _resources;

        // Added to prevent getting into property changed loop when synchronizing
        // appointment and data object.
        //
        private bool _isIsOnDataObjectPropertyChanged;

		private ListModificationManager _appointmentListModificationManager;

		private AppointmentRecurrenceManager _recurrenceManager;

		private bool _resourceNotificationsSuspended;

        #endregion // Private Members

        #region Constructors
        #endregion // Constructors

        #region Base Class Overrides

            #region CreateAppointment

        ///<summary>
        ///Used to create a new instance of an Appointment that can be used in the different API methods that will result in the creation of appointments.
        ///</summary>
        ///<remarks>
        /// <p class="body">
        /// The Appointment should only be added to the schedule after all associated data has been added to the appointment and it has been completely initialized.
        /// For example, the AppointmentsManager class has an OnClick method that, by default, responds to double clicks on an accessible calendar by checking 
        /// if the given Appointment has 'HasContent' set to false. If so it calls the appointment's BeginEdit method and, if the editor returns true when CreateEditor
        /// is invoked, the Add method is called.
        /// </p>
        /// </remarks>
        public override Appointment CreateAppointment(Action<DataError> errorCallback)
        {
            DataError error = this.VerifyCanCreateDataObject();
            if (error != null)
            {
                this.RaiseDataError(DataSourceOperation.CreateDataObject, error, false);

                if (errorCallback != null)
                {
                    errorCallback(error);
                }

                return null;
            }

            // The create new needs to have access to the data object list.
            //
            Appointment newAppointment = this.CreateNewAppointment(true);

            this.PendingEditOperations.Add(newAppointment, new PendingOperation<ActivityBase>(newAppointment, ActivityOperation.Create, null));
            return newAppointment;
        }
        #endregion // CreateAppointment

            #region DeleteAppointment

        /// <summary>
        /// Removes the specified appointment from the data source.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// In most cases the data source will raise one of the following notifications as a result of this call:
        /// <ul class="body">
        /// <li>For a simple (non-recurring) appointment a <see cref="ScheduleDataSource.AppointmentsChanged"/> event will be raised with <see cref="NotifyCollectionChangedAction.Remove"/> action. The DateTimeRange provided in the event argument will indicate the (simple) date range of the appointment prior to being deleted.</li>
        /// <li>For a recurring <see cref="Appointment.IsOccurrence">occurrence</see> or <see cref="Appointment.IsRecurrenceRoot">recurrence root</see> an <see cref="ScheduleDataSource.AppointmentsChanged"/> event will be raised with <see cref="NotifyCollectionChangedAction.Remove"/> action and the range affected by the deletion.</li>
        /// </ul>
        /// </p>
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">The appointment parameter is null.</exception>
        public override AppointmentOperationResult DeleteAppointment(Appointment appointment)
        {
            if (appointment == null)
                throw new ArgumentNullException("appointment");

            DateTimeRange affectedRange = null;
            object dataObject = appointment.DataObject;
            AppointmentOperationResult result = new AppointmentOperationResult(appointment, ActivityOperation.Delete);
            Exception ex = null;
            DataError error = this.VerifyCanModifyList();
            if (error != null)
            {
                this.RaiseDataError(DataSourceOperation.DeleteDataObject, error, false);
                result.Fail(error);
                return result;
            }

            // The recurrence manager handles the removal of recurrence roots and occurrences.
            //
            if (appointment.IsRecurrenceRoot || appointment.IsOccurrence)
            {
                if (appointment.IsOccurrence)
                {
                    error = this.VerifyCanCreateDataObject();
                    if (error != null)
                    {
                        this.RaiseDataError(DataSourceOperation.DeleteDataObject, error, false);
                        result.Fail(error);
                        return result;
                    }
                }

                affectedRange = this.RecurrenceManager.Delete(appointment, result);

                this.OnAppointmentsChanged(NotifyCollectionChangedAction.Remove, affectedRange, false);
                return result;
            }

            var listManager = this.AppointmentListModificationManager;

            int index = listManager.IndexOf(dataObject);
            if (index < 0)
            {
                ex = Utils.CreateException("LE_NoDataObject");
                error = new DataObjectModificationError<Appointment>(appointment, dataObject, ex);
                result.Fail(error);
                this.RaiseDataError(DataSourceOperation.DeleteDataObject, error, false);
                return result;
            }

            try
            {
                listManager.RemoveFromItemSource(index, dataObject);
                this.DataObjectTree.OnAppointmentRemoved(appointment);

                this.UnregisterAppointment(appointment, dataObject, true);
                result.Complete();
            }
            catch (Exception e)
            {
                error = new DataError(e);
                result.Fail(error);
                this.RaiseDataError(DataSourceOperation.DeleteDataObject, error, false);
            }

            affectedRange = new DateTimeRange(appointment.StartResolved, appointment.EndResolved);
            List<Appointment> removedAppointments = new List<Appointment>(new Appointment[] { appointment });

            this.OnAppointmentsChanged(NotifyCollectionChangedAction.Remove, affectedRange, false);
            return result;
        }
        #endregion // DeleteAppointment

            #region GetAppointmentsInRange

        /// <summary>
        /// Returns the appointments that intersect a specified date range.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// An activity intersects a range if its start date is either inside or at the outer bound 
        /// of the provided range or if its end date is either inside or at the inner bound of the provided range.
        /// Therefore activities that do end or begin exactly at pivot points will be counted in the adjacent range as well.
        /// For example, an appointment scheduled to last from <i>04-04-2013 13:00:00</i> to <i>04-05-2013 15:23:00</i> will be counted 
        /// as falling inside the following ranges:
        /// <span class="code">
        /// <br />- Range(<i>04-04-2013 00:00:00</i>, <i>04-05-2013 00:00:00</i>)
        /// <br />- Range(<i>04-05-2013 00:00:00</i>, <i>04-06-2013 00:00:00</i>)
        /// </span>
        /// </p>
        /// </remarks>
        public override AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range,
			IEnumerable<ScheduleResource> resources)
        {
			AppointmentQueryResult result = new AppointmentQueryResult(range, resources);
			result.DataObjectList = new List<object>(0);
			result.Appointments = new List<Appointment>(0);

			object firstItem = this.VerifyFirstAppointmentItem(result);
			if (firstItem == null)
				return result;

			if (false == this.VerifyAppointmentPropertyMappings(firstItem, result))
			{
				return result;
			}

			this.InitializeDataObjectTree(result);

			string[] resourceIds = GetResourceIds(resources);

			IList<object> dataObjectList = this.DataObjectTree.GetItemsInRange(range, resourceIds);
			result.DataObjectList = dataObjectList;

			List<Appointment> appointmentList = this.PopulateAppointmentList(dataObjectList, result);

			this.RecurrenceManager.GetAppointmentsInRange(range, resources, appointmentList);
			if (appointmentList.Count > 1)
				appointmentList.Sort(ActivitySortComparer.GetComparer());

			result.Appointments = appointmentList;
			result.Complete();

			return result;
        }
        #endregion // GetAppointmentsInRange

            #region HasAppointmentsInRange

        /// <summary>
        /// Determines whether there is at least one appointment intersecting the specified date range.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// An appointment intersects a range if its start date is either inside or at the outer bound 
        /// of the provided range or if its end date is either inside or at the inner bound of the provided range.
        /// Therefore appointments that do end or begin exactly at pivot points will be counted in both the previous and following range.
        /// For example, an appointment scheduled to last from <i>04-04-2013 13:00:00</i> to <i>04-05-2013 15:23:00</i> will be counted 
        /// as falling inside the following ranges:
        /// <span class="code">
        /// <br />- Range(<i>04-04-2013 00:00:00</i>, <i>04-05-2013 00:00:00</i>)
        /// <br />- Range(<i>04-05-2013 00:00:00</i>, <i>04-06-2013 00:00:00</i>)
        /// </span>
        /// </p>
        /// </remarks>
        public override DateQueryResult HasAppointmentsInRange(DateTimeRange range, 
			IEnumerable<ScheduleResource> resources, bool findFirst)
        {
			DateQueryResult result = new DateQueryResult(range, resources, findFirst);
			result.Dates = new List<DateTime>(0);

			object firstItem = this.VerifyFirstAppointmentItem(result);
			if (firstItem == null)
				return result;

			if (false == this.VerifyAppointmentPropertyMappings(firstItem, result))
			{
				return result;
			}

			this.InitializeDataObjectTree(result);

			string[] resourceIds = GetResourceIds(resources);

			List<DateTime> dates = new List<DateTime>();
			bool hasActivity = this.DataObjectTree.HasActivityInRange(range, resourceIds, findFirst, out dates);

			hasActivity = this.RecurrenceManager.HasActivityInRange(range, resources, findFirst, dates) || hasActivity;

			result.Dates = (findFirst) ? new List<DateTime>(0) : dates;
			result.HasActivity = hasActivity;
			result.Complete();
			 
			return result;
		}
		#endregion // HasAppointmentsInRange

            #region GetAppointmentCounts

		/// <summary>
		/// For internal use only.
		/// </summary>
		internal override ActivityCountQueryResult GetAppointmentCounts(DateTimeRange range, 
			IEnumerable<ScheduleResource> resources)
		{
			ActivityCountQueryResult result = new ActivityCountQueryResult(range, resources);
			result.Initialize(new DateTime[0], new int[0]);

			object firstItem = this.VerifyFirstAppointmentItem(result);
			if (firstItem == null)
				return result;

			if (false == this.VerifyAppointmentPropertyMappings(firstItem, result))
			{
				return result;
			}

			this.InitializeDataObjectTree(result);

			result = this.DataObjectTree.GetActivityCounts(range, resources);

			this.RecurrenceManager.GetActivityCounts(range, resources, result);
			result.Complete();

			return result;
		}
		#endregion // GetAppointmentCounts

		#region BeginEdit

        ///<summary>
        ///Prepares the specified appointment for editing / changes in its properties values.
        ///</summary>
        ///<param name="appointment"></param>
        ///<remarks>
        /// <p class="body">
        /// When the changes to the appointment are complete, <see cref="Appointment.EndEdit"/> needs to be called to 'save' the changes into the data source. 
        /// Changes can be undone by using <see cref="Appointment.CancelEdit"/> instead. Changes are only saved to the data source once EndEdit is called.
        /// </p>
        /// </remarks>
        public override bool BeginEdit(Appointment appointment, Action<DataError> errorCallback)
        {
            Dictionary<ActivityBase, PendingOperation<ActivityBase>> pendingEdits = this.PendingEditOperations;
            PendingOperation<ActivityBase> pending;
            if (pendingEdits.TryGetValue(appointment, out pending))
            {
                if (pending.Operation != ActivityOperation.Edit)
                {
                    DataError error = new DataError(Utils.CreateException("LE_BeginEdit_CreatePending"));
                    if (errorCallback != null)
                    {
                        errorCallback(error);
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }

            Appointment clone = appointment.Clone() as Appointment;

            pendingEdits.Add(appointment, new PendingOperation<ActivityBase>(appointment, ActivityOperation.Edit, clone));
            return true;
        }
        #endregion // BeginEdit

        #region CancelEdit

        ///<summary>
        ///Cancels any uncommitted changes to the appointment.
        ///</summary>
        ///<param name="appointment"></param>
        ///<remarks>
        /// <p class="body">
        /// This method should be called after <see cref="ScheduleListDataSource.BeginEdit"/> has already been called on an appointment within
        /// the data source. Typically this will happen when an application is cancelling appointment changes within its own user interface.
        /// For appointments that were already added to the data source and got modified, any modifications are cancelled and the appointment
        /// will revert to the values it had before BeginEdit was called on it. CancelEdit will not remove appointments already existing in the data source.
        /// </p>
        /// </remarks>
        public override AppointmentOperationResult CancelEdit(Appointment appointment)
        {
            return EndEditHelper(appointment, false, false);
        }
        #endregion // CancelEdit

        #region EndEdit

        ///<summary>
        ///Stores the value(s) that were specified between a call to <see cref="ScheduleListDataSource.BeginEdit"/> and EndEdit.
        ///</summary>
        ///<param name="appointment"></param>
        ///<remarks>
        /// <p class="body">
        /// This method should be called on an appointment within the data source after <see cref="ScheduleListDataSource.BeginEdit"/> has been called on that appointment.
        /// If the appointment is not in edit mode, the returned result indicates a failure.
        /// </p>
        /// </remarks>
        public override AppointmentOperationResult EndEdit(Appointment appointment, bool force)
        {
            return EndEditHelper(appointment, true, force);
        }

        internal AppointmentOperationResult EndEditHelper(Appointment appointment, bool commit, bool force)
        {
            AppointmentOperationResult result = null;
            DataError error = null;

            PendingOperation<ActivityBase> pending = null;
            if (this.PendingEditOperations.TryGetValue(appointment, out pending))
            {
                // We should remove the pending changes regardless of whether the operation was successful or not.
                //
                this.PendingEditOperations.Remove(appointment);

                result = new AppointmentOperationResult(appointment, pending.Operation);
                if (commit)
                {
                    try
                    {
                        this.OnEndEdit(appointment, pending, out error);
                    }
                    catch (Exception e)
                    {
                        error = new DataError(e);
                    }

                    if (error != null)
                    {
                        result.Fail(error);
                    }
                }
                else
                {
                    this.OnCancelEdit(appointment, pending.Clone, pending.Operation);
                }
            }
            else
            {
                error = new DataError(Utils.CreateException("LE_EndEdit_NotInEditMode"));
                result = new AppointmentOperationResult(appointment, ActivityOperation.Edit);
            }

            if (error != null)
            {
                result.Fail(error);
            }
            else
            {
                result.Complete();
            }

            return result;
        }

        #endregion // EndEdit

        #region IsAppointmentDataReady

        /// <summary>
        /// For internal use only.
        /// </summary>
        protected internal override bool IsAppointmentDataReady
		{
			get
			{
				return true;
			}
		}
		#endregion // IsAppointmentDataReady

		#region Resources

		private ScheduleResourceStorage Resources
		{
			get
			{
                if (_resources == null)
                    _resources = this.InitializeResourcesFromItemsSource();

                return _resources;
			}
		}

        internal ScheduleResource GetResource(object dataObject)
        {
            return this.Resources[dataObject];
        }

        /// <summary>
        /// Returns the resources that are within the data source.
        /// </summary>
        public override IEnumerable<ScheduleResource> GetResources()
        {
            return this.Resources;
        }

        internal static bool IsAssociatedWithResource(IActivityDataObject activity, IEnumerable<ScheduleResource> resources)
        {
            if (resources == null)
                return true;

            string[] resourceIds = GetResourceIds(resources);
            return IsAssociatedWithResource(activity, resourceIds);
        }

        internal static bool IsAssociatedWithResource(IActivityDataObject activity, string[] resourceIds)
        {
            if (resourceIds != null && resourceIds.Length > 0)
            {
                foreach (string resourceId in resourceIds)
                {
                    if (Utils.StringEquals(activity.ResourceId, resourceId, true))
                        return true;
                }

                return false;
            }

            return true;
        }

		internal static string[] GetResourceIds(IEnumerable<ScheduleResource> resources)
		{
			if (resources == null)
				return new string[0];

			List<string> resourceIds = new List<string>();
			foreach (ScheduleResource resource in resources)
			{
				if (!string.IsNullOrEmpty(resource.Id))
					resourceIds.Add(resource.Id);
			}

			return resourceIds.ToArray();
		}

        private ScheduleResourceStorage InitializeResourcesFromItemsSource()
        {
            if (_resourceItemsSource == null)
                return ScheduleResourceStorage.Create(null);

			// Make sure we have a valid resource mapping.
			//
			DataError error = null;
			foreach (object firstItem in _resourceItemsSource)
			{
				this.VerifyResourcePropertyMappings(firstItem, out error);
				break;
			}

			// there was an error so stop processing this
			if (error != null)
				return ScheduleResourceStorage.Create(null);

            IList itemSourceList = GetModifiableList(_resourceItemsSource);
            List<ScheduleResource> items = new List<ScheduleResource>(itemSourceList != null ? itemSourceList.Count : 10);
            HashSet<string> ids = new HashSet<string>();
            DataError idError;

            foreach (object dataObject in _resourceItemsSource)
			{
                ScheduleResource resource = dataObject as ScheduleResource;
                ScheduleResource resourceToAdd = resource != null ? resource : this.CreateResource();

                // if our resource wasn't created based on the instance in the items source
				// make sure it could be initialized from the data object.
				//
                if (resource != null || this.InitializeFromDataObject(dataObject, resourceToAdd, ids, out idError))
				{
                    this.RegisterNewResource(resourceToAdd, dataObject);
					items.Add(resourceToAdd);
				}
			}

            // create the ScheduleResourceStorage around our list
            return ScheduleResourceStorage.Create(items);
        }
		#endregion // Resources

		#region GetRecurrenceRoot

        /// <summary>
        /// For internal use only.
        /// </summary>
        internal override ActivityBase GetRecurrenceRoot(string recurrenceId)
        {
            return this.RecurrenceManager.GetRecurrenceRoot(recurrenceId);
        }
		#endregion // GetRecurrenceRoot

		#region InternalNotifyPropertyChanging
		/// <summary>
		/// For internal use only.
		/// </summary>
		protected internal override bool InternalNotifyPropertyChanging(ActivityBase activity, 
			string propertyName, object oldValue, object newValue)
		{
			// check to see if this is a pending changes
			if (_pendingEditOperations != null)
			{
				PendingOperation<ActivityBase> pending = null;
				if (this.PendingEditOperations.TryGetValue(activity, out pending))
				{
					if (!string.IsNullOrEmpty(propertyName))
					{
						pending.HandlePropertyChange(propertyName, oldValue, newValue);
					}

					// don't allow any property changes until the edits have 
					// been accepted so that the property change and its 
					// event doesn't get called.
					//
					return false;
				}
			}
			return true;
		}
		#endregion // InternalNotifyPropertyChanging

		#endregion // Base Class Overrides

		#region Public Interface

		#region RecurrenceManager
		internal AppointmentRecurrenceManager RecurrenceManager
		{
			get
			{
				if (_recurrenceManager == null)
					_recurrenceManager = new AppointmentRecurrenceManager(this);

				return _recurrenceManager;
			}
		}
		#endregion // RecurrenceManager

		#region CreateAppointmentDataObjectCallback
		/// <summary>
		/// Returns or sets a delegate called when the <see cref="ScheduleDataSource.BeginEdit"/> method is called and the data object is tied to a non-native data object.
        /// </summary>
        /// <remarks>
        /// <p class="body">
		/// For example, if we are bound to a provider where the appointment list consists of <i>MyAppointmentObjects</i>, then we would have to handle this callback which is invoked with a new appointment (currently being edited) and return a new instance.
        /// </p>
        /// </remarks>
        public Func<Appointment, object> CreateAppointmentDataObjectCallback
        {
            get { return _createAppointmentDataObjectCallback; }
            set
            {
                if (_createAppointmentDataObjectCallback != value)
                {
                    _createAppointmentDataObjectCallback = value;
                    this.OnPropertyChanged("CreateAppointmentDataObjectCallback");
                }
            }
		}
		#endregion // CreateAppointmentDataObjectCallback

		#region PendingEditOperations
		private Dictionary<ActivityBase, PendingOperation<ActivityBase>> PendingEditOperations
		{
			get
			{
				if (_pendingEditOperations == null)
				{
                    _pendingEditOperations = new Dictionary<ActivityBase, PendingOperation<ActivityBase>>();
				}

				return _pendingEditOperations;
			}
        }
        #endregion // PendingEditOperations

        #region HandleAppointmentItemsPropertyChanged
        /// <summary>
        /// Gets/sets whether this instance will handle the PropertyChanged notification of the items.
        /// </summary>
        public bool HandleAppointmentItemsPropertyChanged
        {
            get { return _handleAppointmentItemsPropertyChanged; }
            set
            {
                if (value != _handleAppointmentItemsPropertyChanged)
                {
                    _handleAppointmentItemsPropertyChanged = value;

                    IEnumerable items = this.InternalAppointmentItemsSource;
                    if (items != null)
                    {
                        foreach (object item in items)
                        {
                            INotifyPropertyChanged np = item as INotifyPropertyChanged;
                            this.HookAppointmentDataObjectPropertyChanged(np, _handleAppointmentItemsPropertyChanged);
                        }
                    }

                    this.OnPropertyChanged("HandleAppointmentItemsPropertyChanged");
                }
            }
        }
        #endregion // HandleAppointmentItemsPropertyChanged

		#region AppointmentListModificationManager

		internal ListModificationManager AppointmentListModificationManager
		{
			get
			{
				if (_appointmentListModificationManager == null)
					_appointmentListModificationManager = new DotNetAppointmentListModificationManager(this);

				return _appointmentListModificationManager;
			}
		} 
		#endregion // AppointmentListModificationManager

		#region Data Properties

			#region AppointmentItemsSource
        /// <summary>
        /// Gets/sets the IEnumerable instance that provides the source of appointments the data source will expose.
        /// </summary>
		/// <p class="body">
		/// <b>Note:</b> the enumerable instance cannot change.
		/// </p>
        public IEnumerable AppointmentItemsSource
        {
            get { return _appointmentItemsSource; }
            set
            {
                if (value != _appointmentItemsSource)
                {
					if (_appointmentItemsSource != null)
						this.CleanUpAppointmentsItemSource(_appointmentItemsSource);

					if (_appointmentListModificationManager != null)
					{
						_appointmentListModificationManager.Destroy();
						_appointmentListModificationManager = null;
					}

                    _appointmentItemsSource = value;
					_appointmentPropertyMapVerified = false;

					if (_dataObjectTree != null)
					{
						_dataObjectTree.Destroy();
						_dataObjectTree = null;
					}

					var manager = this.AppointmentListModificationManager;

					this.OnAppointmentItemsSourceBinding();
                    this.OnAppointmentItemsSourceBound();
                    this.OnPropertyChanged("AppointmentItemsSource");
                }
            }
		}
		internal IEnumerable InternalAppointmentItemsSource
		{
			get
			{
				return this.AppointmentItemsSource;
			}
		}
		#endregion
		#region OnAppointmentItemsSourceBinding
		/// <summary>
		/// Called when the <see cref="AppointmentItemsSource"/> property is being bound.
		/// </summary>
		private void OnAppointmentItemsSourceBinding()
		{
			this.OnAppointmentsBinding();
		}
		#endregion
		#region OnAppointmentItemsSourceBound
		/// <summary>
		/// Called when the AppointmentItemsSource has been bound.
		/// </summary>
		private void OnAppointmentItemsSourceBound()
		{
			this.OnAppointmentsBound();
		}
		#endregion

			#region ResourceItemsSource
        /// <summary>
        /// Gets/sets the IEnumerable instance that provides the source of resources the data source will expose. If the resources change, the IEnumerable instance should support INotifyCollectionChanged.
        /// </summary>
		/// <p class="body">
		/// <b>Note:</b> the enumerable instance cannot change.
		/// </p>
        public IEnumerable ResourceItemsSource
        {
            get { return _resourceItemsSource; }
            set
            {
                if (value != _resourceItemsSource)
                {
					if (_resourceItemsSource != null)
						this.CleanUpResourcesItemSource(_resourceItemsSource);

                    _resourceItemsSource = value;
                    _resources = null;

					// Monitor for changes to the items source if it supports 
					// INotifyCollectionChanged.
					//
					INotifyCollectionChanged notifiable = _resourceItemsSource as INotifyCollectionChanged;
					if (notifiable != null)
						this.HookResourceItemsSourceCollectionChanged(notifiable, true);

					_resourcePropertyMapVerified = false;

                    this.OnPropertyChanged("ResourceItemsSource");
                }
            }
		}
		#endregion

		internal object FirstAppointmentItem
		{
			get
			{
				IEnumerable e = this.InternalAppointmentItemsSource;

				if (e != null)
				{
					foreach (object firstItem in e)
						return firstItem;
				}

				return null;
			}
		}

		internal static AppointmentProperty[] RequiredAppointmentPropertyMappings
		{
			get
			{
				return new AppointmentProperty[]
				{
					AppointmentProperty.Id,
					AppointmentProperty.Start, 
					AppointmentProperty.End
				};
			}
		}

		#region DataObjectTree 

		internal ActivityTree DataObjectTree
		{
			get
			{
				if (_dataObjectTree == null)
					_dataObjectTree = new ActivityTree(this);

				return _dataObjectTree;
			}
		}
		#endregion // DataObjectTree

		#region AppointmentPropertyMappings

        /// <summary>
        /// Gets/sets a collection of actual property name mappings between the appointment list objects and Infragistics-expected property names.
        /// </summary>
        [XamWrapperCreateDefaultValue()]
		public AppointmentPropertyMappingsCollection AppointmentPropertyMappings
		{
			get
			{
				if (_appointmentPropertyMappings == null)
					_appointmentPropertyMappings = new AppointmentPropertyMappingsCollection();

				return _appointmentPropertyMappings;
			}
			set
			{
				if (_appointmentPropertyMappings != value)
				{
					_appointmentPropertyMappings = value;
					this.OnPropertyChanged("AppointmentPropertyMappings");
				}
			}
		}
		#endregion // AppointmentPropertyMappings

		#region ResourcePropertyMappings

        /// <summary>
        /// Gets/sets the collection of actual property name mappings between the resource list objects and Infragistics-expected property names.
        /// </summary>
        [XamWrapperCreateDefaultValue()]
		public ResourcePropertyMappingsCollection ResourcePropertyMappings
		{
			get
			{
				if (_resourcePropertyMappings == null)
					_resourcePropertyMappings = new ResourcePropertyMappingsCollection();

				return _resourcePropertyMappings;
			}
			set
			{
				if (_resourcePropertyMappings != value)
				{
					_resourcePropertyMappings = value;
					this.OnPropertyChanged("ResourcePropertyMappings");
				}
			}
		}
		#endregion // ResourcePropertyMappings

		internal bool IsAppointmentDataObjectNative
		{
			get
			{
				return Utils.GetItemType(this.AppointmentItemsSource as IList) == typeof(Appointment);
			}
		}
		#endregion // Data Properties

		#region Internal Methods
		private object VerifyFirstAppointmentItem(DateRangeQueryResultBase result)
		{
			object firstItem = this.FirstAppointmentItem;

			if (firstItem == null)
			{
				result.Complete();
				return null;
			}

			return firstItem;
		}

		private bool VerifyAppointmentPropertyMappings(object firstItem, DateRangeQueryResultBase result)
		{
			DataError error = null;
			if (false == this.VerifyAppointmentPropertyMappings(firstItem, out error))
			{
				result.LogError(error);
				result.Complete();
				return false;
			}

			return true;
		}

		private bool InitializeDataObjectTree(DateRangeQueryResultBase result)
		{
			ActivityTree tree = this.DataObjectTree;

			IList<DataError> errors = null;
			IList<object> recurrences = null;
			IDictionary<string, List<object>> variances = null;
			this.InitializeTree(out errors, out recurrences, out variances);

			if (errors != null && errors.Count > 0)
			{
				foreach (DataError error in errors)
					result.LogError(error);

				return false;
			}

			if (recurrences != null && recurrences.Count > 0)
				this.CreateRecurrences(recurrences, variances, result);

			return true;
		}

		internal override void OnActivityTimesChanged(ActivityBase activity, DateTime oldStart, DateTime oldEnd, DateTime newStart, DateTime newEnd, bool isAllDayChanged)
		{
			Appointment appointment = activity as Appointment;

			if (appointment != null)
			{
				if (isAllDayChanged)
					this.SyncDataObjectProperty(appointment, AppointmentProperty.IsAllDay, appointment.IsAllDayResolved);
				else
				{
					this.SyncDataObjectProperty(appointment, AppointmentProperty.Start, newStart);
					this.SyncDataObjectProperty(appointment, AppointmentProperty.End, newEnd);
				}

				if (activity.IsRecurrenceRoot)
				{
					this.RecurrenceManager.OnRecurrenceRootTimesChanged(appointment, oldStart, oldEnd);
				}
				else if (_dataObjectTree != null)
				{
					_dataObjectTree.OnAppointmentTimesChanged(appointment, oldStart, oldEnd);
				}
			}
		}

		internal override void OnActivityResourceChanged(ActivityBase activity, string oldResourceId, string newResourceId)
		{
			Appointment appointment = activity as Appointment;

			if (appointment != null)
			{
				this.SyncDataObjectProperty(appointment, AppointmentProperty.ResourceId, newResourceId);

				// Only do this if we actually have a data object tree.
				//
				if (!appointment.IsRecurrenceRoot && _dataObjectTree != null)
					_dataObjectTree.OnAppointmentResourceChanged(appointment, oldResourceId, newResourceId);
			}
		}

		private void CreateAppointmentTable()
		{
			if (_appointmentTable == null)
			{
				IList itemSourceList = ScheduleListDataSource.GetModifiableList(this.InternalAppointmentItemsSource);
				int count = itemSourceList != null ? itemSourceList.Count : 100;
				_appointmentTable = new Dictionary<object, Appointment>(count);
			}
		}

		private List<Appointment> PopulateAppointmentList(IList<object> dataObjectList, AppointmentQueryResult result)
		{
			List<Appointment> appointmentList = new List<Appointment>(dataObjectList.Count);

			foreach (object dataObject in dataObjectList)
			{
				Appointment appointment = dataObject as Appointment;

				if (appointment == null)
				{
					this.CreateAppointmentTable();

                    // A data object may not be mapped to an appointment yet, e.g. when the
                    // mapped appointment was removed because of a change outside of the provider.
                    // In that case an appointment must be created for it.
                    //
					if (!_appointmentTable.TryGetValue(dataObject, out appointment))
                    {
                        appointment = this.CreateNewAppointment(true);
						DataError error = null;
						if (false == this.InitializeFromDataObject(dataObject, appointment, out error))
						{
							result.LogError(error);
							continue;
						}

						this.RegisterNewAppointment(appointment, dataObject);
                    }
				}
				else
				{
					// Need to make sure we always register the proper data object - which is the same as the activity in this case
					this.RegisterNewAppointment(appointment, appointment);
				}

				if (appointment != null)
					appointmentList.Add(appointment);
			}

			return appointmentList;
		}

		internal void RegisterNewAppointment(Appointment appointment, object dataObject, bool addToTable = true)
		{
			bool same = Utils.IsSameInstance(appointment, dataObject);

			appointment.SetDataObject(dataObject, false);

			if (addToTable && !same)
				this.AddToTable(dataObject, appointment);

			this.InitDataSource(appointment, this);

			if (!same && _handleAppointmentItemsPropertyChanged)
			{
				INotifyPropertyChanged np = dataObject as INotifyPropertyChanged;

				if (np != null)
					this.HookAppointmentDataObjectPropertyChanged(np, true);
			}
		}

		private void RegisterNewResource(ScheduleResource resource, object dataObject)
		{
			bool same = resource.Equals(dataObject);

			resource.SetDataObject(dataObject, false);
			resource.InitDataSource(this);

			// Make sure there is an id.
			//
			if (string.IsNullOrEmpty(resource.Id))
				resource.Id = Guid.NewGuid().ToString();

			if (!same)
			{
				INotifyPropertyChanged np = dataObject as INotifyPropertyChanged;

				if (np != null)
					this.HookResourceDataObjectPropertyChanged(np, true);
			}
		}

		internal void UnregisterAppointment(Appointment appointment, object dataObject, bool removeFromTable = true)
		{
			bool same = Utils.IsSameInstance(appointment, dataObject);

			appointment.SetDataObject(null, false);

			if (removeFromTable && !same)
				this.RemoveFromTable(dataObject, appointment);

			this.InitDataSource(appointment, null);

			if (!same && _handleAppointmentItemsPropertyChanged)
			{
				INotifyPropertyChanged np = dataObject as INotifyPropertyChanged;

				if (np != null)
					this.HookAppointmentDataObjectPropertyChanged(np, false);
			}
		}

		private void UnregisterResource(ScheduleResource resource, object dataObject)
		{
			bool same = resource.Equals(dataObject);

			resource.SetDataObject(null, false);
			resource.InitDataSource(null);

			if (!same)
			    _resources = this.Resources.Remove(resource);

			if (!same)
			{
				INotifyPropertyChanged np = dataObject as INotifyPropertyChanged;

				if (np != null)
					this.HookResourceDataObjectPropertyChanged(np, false);
			}
		}

		private void HookAppointmentDataObjectPropertyChanged(INotifyPropertyChanged dataObject, bool hook)
		{
			if (dataObject == null)
				return;

			dataObject.PropertyChanged -= OnAppointmentDataObjectPropertyChanged;

			if (hook)
				dataObject.PropertyChanged += OnAppointmentDataObjectPropertyChanged; 
		}

		private void HookResourceDataObjectPropertyChanged(INotifyPropertyChanged dataObject, bool hook)
		{
			if (dataObject == null)
				return;

			dataObject.PropertyChanged -= OnResourceDataObjectPropertyChanged;

			if (hook)
				dataObject.PropertyChanged += OnResourceDataObjectPropertyChanged;
        }

        private void HookResourceItemsSourceCollectionChanged(INotifyCollectionChanged list, bool hook)
        {
            if (list == null)
                return;

            list.CollectionChanged -= this.OnResourcesItemsSourceCollectionChanged;

            if (hook)
                list.CollectionChanged += 
                    this.OnResourcesItemsSourceCollectionChanged;
        }

        private IList<ScheduleResource> GetResources(IList dataObjects)
        {
            List<ScheduleResource> list = new List<ScheduleResource>();

            if (dataObjects == null || _resources == null)
                return list;

            foreach (object dataObject in dataObjects)
            {
                ScheduleResource resource = _resources[dataObject];
                if (resource != null)
                    list.Add(resource);
            }

            return list;
        }

        internal bool AppointmentExists(object dataObject)
        {
            Appointment appointment = null;
            return this.TryGetAppointment(dataObject, out appointment);
        }

        private bool TryGetAppointment(object dataObject, out Appointment appointment)
        {
            appointment = null;

            if (_appointmentTable == null)
                return false;

            return _appointmentTable.TryGetValue(dataObject, out appointment);
        }

		internal void OnAppointmentsItemsSourceCollectionChanged(NotifyCollectionChangedEventArgs args)
		{
			this.OnAppointmentsItemsSourceCollectionChanged(args.Action, args.NewItems, args.OldItems);
		}

        internal void OnAppointmentsItemsSourceCollectionChanged(NotifyCollectionChangedAction action, IList newItems, IList oldItems)
        {
            // Broken out by action since the notifications only 
            // apply to a single action.
            //
            switch (action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        DateTimeRange range;
                        this.AddAppointmentDataObjects(newItems, out range);
                        this.NotifyAppointmentsChanged_External(NotifyCollectionChangedAction.Add, range);
                        return;
                    }

                case NotifyCollectionChangedAction.Remove:
                    {
                        DateTimeRange range;
                        this.RemoveAppointmentDataObjects(oldItems, out range);
                        this.NotifyAppointmentsChanged_External(NotifyCollectionChangedAction.Remove, range);
                        return;
                    }

                case NotifyCollectionChangedAction.Reset:
                    {
                        DateTimeRange range = null;

                        // Need to remove all of the appointments that are mapped to data objects from the list.
                        // Otherwise we won't pick up the mapped appointments that refer to these data objects on
                        // the next query and the appointment for the data object will not be removed from the table.
                        //
                        this.CreateAppointmentTable();
						IList objects = Utils.ListFromIEnumerable(_appointmentTable.Keys, _appointmentTable.Count);
                        this.RemoveAppointmentDataObjects(objects, out range);

						if (_dataObjectTree != null)
							_dataObjectTree.Clear();

						this.NotifyAppointmentsChanged_External(NotifyCollectionChangedAction.Reset, range);
                        return;
                    }

                case NotifyCollectionChangedAction.Replace:
                    {
                        DateTimeRange range;
                        this.RemoveAppointmentDataObjects(oldItems, out range);
                        this.NotifyAppointmentsChanged_External(NotifyCollectionChangedAction.Remove, range);

                        this.AddAppointmentDataObjects(newItems, out range);
                        this.NotifyAppointmentsChanged_External(NotifyCollectionChangedAction.Add, range);
                        return;
                    }

                case NotifyCollectionChangedAction.Move:
                default:
                    return;
            }
        }

        private void NotifyAppointmentsChanged_External(
			NotifyCollectionChangedAction action, 
			// Because of recurring items, we need to pass the range as well.
			//
            DateTimeRange affectedRange)
        {
            this.OnAppointmentsChanged(action, affectedRange, true);
        }

        private void NotifyResourcesChanged_External(
			IList<ScheduleResource> resources,
			NotifyCollectionChangedAction action)
        {
            this.OnResourcesChanged(resources, action);
        }


        private void AddAppointmentDataObjects(IList items, out DateTimeRange affectedRange)
        {
            affectedRange = null;

            DataError error = null;
            foreach (object firstItem in items)
            {
                if (!this.VerifyAppointmentPropertyMappings(firstItem, out error))
                    return;

                break;
            }

            this.DataObjectTree.OnItemsSourceItemsAdded(items, NotifyCollectionChangedAction.Add, out affectedRange);
        }

        private void RemoveAppointmentDataObjects(IList items, out DateTimeRange affectedRange)
        {
            affectedRange = null;
			bool hasRecurringAppointments = false;
			DateTime minStart = DateTime.MaxValue;
			DateTime maxEnd = DateTime.MinValue;

            foreach (object dataObject in items)
            {
				if (_recurrenceManager != null &&
					_recurrenceManager.OnItemsSourceItemRemoved(dataObject))
				{
					hasRecurringAppointments = true;
					continue;
				}

				Appointment appt = dataObject as Appointment;

                if (appt == null)
                {
                    if (!this.TryGetAppointment(dataObject, out appt))
                        continue;
                }

				if (appt.StartResolved < minStart)
					minStart = appt.StartResolved;

				if (appt.EndResolved > maxEnd)
					maxEnd = appt.EndResolved;

				this.UnregisterAppointment(appt, dataObject);
			}

			if (hasRecurringAppointments)
				affectedRange = null;
			else if (minStart != DateTime.MaxValue && maxEnd != DateTime.MinValue)
				affectedRange = new DateTimeRange(minStart, maxEnd);

			if (_dataObjectTree != null)
				_dataObjectTree.BulkRemove(items);
        }

		private void OnResourcesItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
            IList<ScheduleResource> affectedResources = null;
			this.BumpResourcesVersion();

			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					this.AddResourceDataObjects(e.NewItems);
					_resources = this.InitializeResourcesFromItemsSource();
                    affectedResources = GetResources(e.NewItems);
                    this.NotifyResourcesChanged_External(affectedResources, NotifyCollectionChangedAction.Add);
					return;

				case NotifyCollectionChangedAction.Remove:
                    affectedResources = GetResources(e.OldItems);
					this.RemoveResourceDataObjects(e.OldItems);
					_resources = null;
                    this.NotifyResourcesChanged_External(affectedResources, NotifyCollectionChangedAction.Remove);
					return;

                //  In reset, get the previous list of resources from before it's removed
				case NotifyCollectionChangedAction.Reset:
                    if (_resources != null)
                    {
                        affectedResources = new List<ScheduleResource>(_resources);
                        this.RemoveResourceDataObjects(_resources);
                        this.NotifyResourcesChanged_External(affectedResources, NotifyCollectionChangedAction.Remove);
                    }
					_resources = null;
					return;

				case NotifyCollectionChangedAction.Replace:
                    IList<ScheduleResource> oldResources = GetResources(e.OldItems);
					this.RemoveResourceDataObjects(e.OldItems);
					this.AddResourceDataObjects(e.NewItems);
					_resources = this.InitializeResourcesFromItemsSource();
                    IList<ScheduleResource> newResources = GetResources(e.NewItems);
                    this.NotifyResourcesChanged_External(oldResources, NotifyCollectionChangedAction.Remove);
                    this.NotifyResourcesChanged_External(newResources, NotifyCollectionChangedAction.Add);
					return;

				case NotifyCollectionChangedAction.Move:
				default:
					return;
			}
		}

		private void AddResourceDataObjects(IList items)
		{
			DataError error = null;

			foreach (object firstItem in items)
			{
				if (!this.VerifyResourcePropertyMappings(firstItem, out error))
					return;

				break;
			}

			foreach (object item in items)
				this.AddResourceDataObject(item);
		}

		private void RemoveResourceDataObjects(IEnumerable items)
		{
			foreach (object item in items)
				this.RemoveResourceDataObject(item);
		}

		private bool AddResourceDataObject(object dataObject)
		{
            ScheduleResource resource = dataObject as ScheduleResource;
            ScheduleResource storeResource = resource != null ? resource : this.CreateResource();

			if (resource == null)
			{
				DataError error = null;
				HashSet<string> ids = this.GetResourceIds() ?? new HashSet<string>();
                
                if (!this.InitializeFromDataObject(dataObject, storeResource, ids, out error))
					return false;
			}

            this.RegisterNewResource(storeResource, dataObject);

			return true;
        }

        private bool RemoveResourceDataObject(object dataObject)
        {
            if (_resources == null)
                return false;

            ScheduleResource resource = this.GetResource(dataObject);
			this.UnregisterResource(resource, dataObject);

            return true;
        }

        private HashSet<string> GetResourceIds()
        {
            if (_resources == null)
                return null;

            HashSet<string> ids = new HashSet<string>();
            foreach (ScheduleResource resource in _resources as IEnumerable<ScheduleResource>)
                ids.Add(resource.Id);

            return ids;
        }

		/// <summary>
		/// For internal use only.
		/// </summary>
		protected internal override void OnAppointmentPropertyChanged(Appointment appointment, AppointmentProperty property, object oldValue, object newValue, bool raiseEvent = true)
		{
			if (property == AppointmentProperty.Recurrence)
			{
				string oldRecurrence = oldValue as string;
				string newRecurrence = newValue as string;

				this.RecurrenceManager.TransitionRecurrence(appointment, oldRecurrence, newRecurrence);
			}

			if (property != AppointmentProperty.Start &&
				property != AppointmentProperty.End &&
				property != AppointmentProperty.Recurrence)
			{
				this.SyncDataObjectProperty(appointment, property, newValue);
			}

            // The AppointmentChanging/AppointmentChanged events are raised here
            // instead of higher in the stack.
            base.OnAppointmentPropertyChanged(appointment, property, oldValue, newValue, raiseEvent);
        }

		private void SyncDataObjectProperty(Appointment appointment, AppointmentProperty property, object value)
		{
			object dataObject = appointment != null ? appointment.DataObject : null;

			if (dataObject == null)
				return;

			if (dataObject is Appointment)
				return;

            if (this.HandleAppointmentItemsPropertyChanged)
				HookAppointmentDataObjectPropertyChanged(dataObject as INotifyPropertyChanged, false);

			try
			{
				DataObjectPropertyAccessError<AppointmentProperty> error = null;
				this.TrySetAppointmentDataObjectPropertyValue(dataObject, property, value, out error);
			}
			finally
			{
                if (this.HandleAppointmentItemsPropertyChanged)
					HookAppointmentDataObjectPropertyChanged(dataObject as INotifyPropertyChanged, true);
			}
		}

		private void SyncDataObjectProperty(ScheduleResource resource, ScheduleResourceProperty property, object value)
		{
			object dataObject = resource != null ? resource.DataObject : null;
			if (dataObject == null)
				return;

			if (dataObject is ScheduleResource)
				return;

			this.SuspendResourceNotifications();

			try
			{
				DataObjectPropertyAccessError<ScheduleResourceProperty> error = null;
				this.TrySetResourcePropertyValue(dataObject, property, value, out error);
			}
			finally
			{
				this.ResumeResourceNotifications();
			}
		}

		private void OnAppointmentDataObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			SchedulePropertyMapping mapping = this.AppointmentPropertyMappings.GetMapping(e.PropertyName);

			if (mapping == null)
				return;

			this.OnAppointmentDataObjectPropertyChanged(sender, (AppointmentProperty)mapping.PropertyValue, true);
		}

        private void OnAppointmentDataObjectPropertyChanged(object dataObject, AppointmentProperty propId, bool isExternalChange = true)
        {
            Appointment appointment = null;
            if (_appointmentTable != null)
            {
                this.TryGetAppointment(dataObject, out appointment);
            }

            if (appointment == null)
            {
                appointment = this.RecurrenceManager.GetRecurrenceRoot(dataObject) as Appointment;
            }

            if (appointment == null)
                return;

            // We need to prevent the property changed from looping back.
            //
            if (_isIsOnDataObjectPropertyChanged)
                return;

            _isIsOnDataObjectPropertyChanged = true;

            try
            {
                object value;
                DataObjectPropertyAccessError<AppointmentProperty> error;
                if (this.TryGetAppointmentPropertyValue(dataObject, propId, out value, out error))
                {
					Exception ex;
                    appointment.SetPropertyValue(propId, value, out ex);
                }
            }
            finally
            {
                _isIsOnDataObjectPropertyChanged = false;
            }
        }

        private void OnResourceDataObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_resourceNotificationsSuspended)
                return;

            SchedulePropertyMapping mapping = this.ResourcePropertyMappings.GetMapping(e.PropertyName);

            if (mapping == null)
                return;

            this.OnResourceDataObjectPropertyChanged(sender, (ScheduleResourceProperty)mapping.PropertyValue, true);
        }

		private void OnResourceDataObjectPropertyChanged(object dataObject, ScheduleResourceProperty propId, bool isExternalChange = true)
		{
			if (propId == ScheduleResourceProperty.Id)
				this.BumpResourcesVersion();

			ScheduleResource resource = this.GetResource(dataObject);
			if (resource == null)
				return;

			object value;
			DataObjectPropertyAccessError<ScheduleResourceProperty> error;
			if (this.TryGetResourcePropertyValue(dataObject, propId, out value, out error))
			{
				Exception ex;
                resource.SetPropertyValue(propId, value, out ex);
			}
		}

		/// <summary>
		/// Invoked when a property map is changed.
		/// </summary>
		private void OnPropertyMapChanged(AppointmentProperty propId)
		{
			// If we previously verified the mappings and the user has changed something then 
			// we should consider re-verifying the map when attempt to process the data.
			//
			if (_appointmentPropertyMapVerified &&
				_appointmentPropertyMappings != null &&
				_appointmentPropertyMappings.IsRequired(propId))
			{
				_appointmentPropertyMapVerified = false;
			}

			this.OnPropertyChanged("AppointmentPropertyMap");
		}

		private void OnPropertyMapChanged(ScheduleResourceProperty propId)
		{
			// If we previously verified the mappings and the user has changed something then 
			// we should consider re-verifying the map when attempt to process the data.
			//
			if (_resourcePropertyMapVerified &&
				_resourcePropertyMappings != null &&
				_resourcePropertyMappings.IsRequired(propId))
			{
				_resourcePropertyMapVerified = false;
			}

            this.OnPropertyChanged("ResourcePropertyMap");
        }

		private bool OnEndEdit(ActivityBase activity, PendingOperation<ActivityBase> pending, out DataError error)
		{
			error = null;
			ActivityBase clone = pending.Clone;
			ActivityOperation operation = pending.Operation;

			Appointment appointment = activity as Appointment;
			bool isNative = this.IsAppointmentDataObjectNative;

			if (appointment == null)
				return true;

			switch (operation)
			{
				case ActivityOperation.Create:
					#region Create
					object dataObject = null;
					Exception ex = null;

					this.CreateAppointmentTable();

					if (isNative)
					{
						dataObject = appointment;
					}
					else
					{
						dataObject = this.CreateDataObject(appointment, out ex);
						if (ex != null)
						{
							error = new DataError(ex);
							return false;
						}

						Appointment existingAppt = null;
						if (_appointmentTable.TryGetValue(dataObject, out existingAppt))
						{
							ex = Utils.CreateException("LE_EndEdit_DataObjectAlreadyAssociated");
							error = new DataError(ex);
							return false;
						}

						if (!this.InitializeFromAppointment(appointment, dataObject, out error))
							return false;
					}

					bool addToTable = string.IsNullOrEmpty(appointment.Recurrence);

                    this.RegisterNewAppointment(appointment, dataObject, addToTable);

					if (!this.AddToItemSource(appointment.Id, dataObject, out error))
					{
						this.UnregisterAppointment(appointment, dataObject);
						return false;
					}

					if (addToTable)
					{
						this.DataObjectTree.OnAppointmentAdded(appointment);
					}
					else
					{
						this.RecurrenceManager.GetActivityRecurrence(appointment, true);
						this.RecurrenceManager.Add(appointment);
					}

                    // The range affected is that of the appointment, not the entire range.
                    //
					DateTimeRange affectedRange = new DateTimeRange(appointment.StartResolved, appointment.EndResolved);
					List<Appointment> affectedAppointments = new List<Appointment>(new Appointment[] { appointment });

					this.OnAppointmentsChanged(
						NotifyCollectionChangedAction.Add, 
						affectedRange,
						false);
					break;
					#endregion // Create
                case ActivityOperation.Edit:
                    #region Edit
                    IEnumerable<PropertyChange> changes = pending.Changes;

                    // reset the appointment to its original state,
                    // temporarily, so that whatever hooks might be
                    // interested could process the old and new value
                    foreach (PropertyChange change in changes)
                    {
                        appointment.SetMemberVariable(change.PropertyName, change.OldValue);
                    }

                    // remap the new values
                    foreach(PropertyChange change in changes)
                    {
                        AppointmentProperty property = Utils.ParseAppointmentProperty(change.PropertyName);
						ex = null;
                        appointment.SetPropertyValue(property, change.NewValue, out ex);

                        if (ex != null)
                            throw ex;
                    }
                    break;
                    #endregion // Edit
            }

            return true;
        }

		#region CreateVariance
		internal protected override AppointmentOperationResult CreateVariance(Appointment appointment)
		{
			Exception exception = null;
			DataError error = null;

			AppointmentOperationResult result = new AppointmentOperationResult(appointment, ActivityOperation.Edit);

			object dataObject = this.CreateDataObject(appointment, out exception);
			if (exception != null)
			{
				error = new DataError(exception);
				result.Fail(error);
				return result;
			}

			if (false == this.InitializeFromAppointment(appointment, dataObject, out error))
			{
				result.Fail(error);
				return result;
			}

			try
			{
				appointment.SetDataObject(dataObject, false);
				if (!this.AddToItemSource(appointment.Id, dataObject, out error))
				{
					result.Fail(error);
					return result;
				}

				this.RecurrenceManager.RegisterVariance(appointment.RecurrenceId, appointment);
				result.Complete();
			}
			catch (Exception e)
			{
				error = new DataError(e);
				result.Fail(error);
			}

			return result;
		}
		#endregion // CreateVariance

		private bool AddToItemSource(string id, object dataObject, out DataError error)
		{
			error = this.AppointmentListModificationManager.AddToItemSource(id, dataObject) as DataError;

			return error == null;
		}

		private void AddToTable(object dataObject, Appointment appointment)
		{
			this.CreateAppointmentTable();

			_appointmentTable.Add(dataObject, appointment);
		}

		private void RemoveFromTable(object dataObject, Appointment appointment)
		{
			if (_appointmentTable == null)
				return;

			Appointment outAppt;

			if (!_appointmentTable.TryGetValue(dataObject, out outAppt))
				return;

			if (appointment != outAppt)
				return;

			_appointmentTable.Remove(dataObject);
		}

		private object CreateDataObject(Appointment appointment, out Exception exception)
		{
            IEnumerable appointmentItemSource = InternalAppointmentItemsSource;
			ListModificationManager manager = this.AppointmentListModificationManager;
			exception = null;

			if (!manager.SupportsDataObjectCreation)
			{
				exception = Utils.CreateException("LE_CreateDataObjectFailed");
				return null;
			}

			try
			{
				return manager.CreateAppointmentDataObjectInstance(appointment, out exception);
			}
			catch (Exception e)
			{
				exception = e;
			}

			return null;
        }

        private void OnCancelEdit(ActivityBase activity, ActivityBase clone, ActivityOperation operation)
		{
			if (activity as Appointment == null)
				return;

			switch (operation)
			{
				case ActivityOperation.Edit:
					activity.InitializeFrom(clone);
					break;
				default:
					break;
            }
        }

		/// <summary>
		/// Notifies the data source when a property has changed of a data object.
		/// </summary>
		/// <param name="dataObject">The data object that had a property change.</param>
		/// <param name="property">The appointment property whose value has changed.</param>
		/// <remarks>
		/// <p class="body">
		/// This method is used to notify the data source when a property value on a data object has changed. The data source 
		/// can then update the corresponding appointment and, in turn, any appointment hooks that apply. This method only furthers
		/// the appropriate notification step if the specified property has been mapped to a member of the data object in the 
		/// <see cref="AppointmentPropertyMappings"/> of the data source.
		/// </p>
		/// <p class="body">
		/// Warning: an exception is thrown if the supplied data object is not associated with this data source, or if the property has not been mapped.
		/// </p>
		/// </remarks>
		public void RaisePropertyChanged(object dataObject, AppointmentProperty property)
		{
			AppointmentPropertyMappingsCollection propMap = this.AppointmentPropertyMappings;
			SchedulePropertyMapping mapping = propMap[property];
			if (string.IsNullOrEmpty(mapping != null ? mapping.DataObjectPropertyName : null))
			{
				string propertyName = property.ToString();
				throw Utils.CreateException("LE_NoPropertyMapping_Appointment", propertyName);
			}

			if (_appointmentTable == null || !_appointmentTable.ContainsKey(dataObject))
			{
				throw Utils.CreateException("LE_DataObjectNotAssociated");
			}

			this.OnAppointmentDataObjectPropertyChanged(dataObject, property, false);
		}

		private DataError VerifyCanCreateDataObject()
		{
			// arguably we probably have to have an appointment as well but historically we didn't
			// so we need to keep the logic consistent.
			IEnumerable items = this.InternalAppointmentItemsSource;
			if (items != null)
			{
				ListModificationManager manager = this.AppointmentListModificationManager;
				if (manager.SupportsDataObjectCreation)
					return null;
			}

			string resourceName = items == null ? "LE_NoAppointmentItemsSource" : this.AppointmentListModificationManager.CannotCreateDataObjectExceptionResourceName;
			if (string.IsNullOrEmpty(resourceName))
				return null;

			return new DataError(Utils.CreateException(resourceName));
		}

		private DataError VerifyCanModifyList()
		{
			IEnumerable items = this.InternalAppointmentItemsSource;
			if (items != null)
			{
				ListModificationManager manager = this.AppointmentListModificationManager;
				if (manager.SupportsListModification)
					return null;
			}

			string resourceName = items == null ? "LE_NoAppointmentItemsSource" : "LE_AppointmentItemsSource_CannotEdit";
			if (string.IsNullOrEmpty(resourceName))
				return null;

			return new DataError(Utils.CreateException(resourceName));
		}

		private void InitializeTree(out IList<DataError> errors, 
									out IList<object> recurrences,          
									out IDictionary<string,List<object>> variances)
		{
			ActivityTree tree = this.DataObjectTree;

			errors = null;
			recurrences = null;
			tree.Initialize(out errors, out recurrences, out variances);
		}

		internal bool VerifyAppointmentPropertyMappings(object dataObject, out DataError error)
		{
			error = null;

			// if the appointment list objects are actually Appointment instances then 
			// they have already been mapped since Appointment does implement the required properties
            if (dataObject is Appointment)
                return true;

			// if we've verified the mapping then return true
			if (_appointmentPropertyMapVerified)
				return true;

			Func<int, AppointmentProperty> enumConverter = (enumValue) => { return (AppointmentProperty)enumValue; };

			try
			{
				return this.VerifyPropertyMappings(this.AppointmentPropertyMappings, enumConverter, dataObject, out error);
			}
			finally
			{
				_appointmentPropertyMapVerified = error == null;
			}
		}

		internal bool VerifyResourcePropertyMappings(object dataObject, out DataError error)
		{
			error = null;

			// if the resource list objects are actually ScheduleResource instances then 
			// they have already been mapped since ScheduleResource does implement the required properties
			if (dataObject is ScheduleResource)
				return true;

			// if we've verified the mapping then return true
			if (_resourcePropertyMapVerified)
				return true;

			Func<int, ScheduleResourceProperty> enumConverter = (enumValue) => { return (ScheduleResourceProperty)enumValue; };

			try
			{
				return this.VerifyPropertyMappings(this.ResourcePropertyMappings, enumConverter, dataObject, out error);
			}
			finally
			{
				_resourcePropertyMapVerified = error == null;
			}
		}

		internal bool VerifyPropertyMappings<T>(SchedulePropertyMappingsCollection<T> map, Func<int, T> enumConverter, object dataObject, out DataError error)
		{
			error = null;

			if (dataObject == null)
				return false;

			Exception exception = null;

			List<T> missingRequiredProperties = new List<T>();

            string[] enumNames = Enum.GetNames(typeof(T));
			Array enumValues = Enum.GetValues(typeof(T));

			// go through all of the properties of the enumeration
			for (int i = 0; i < enumNames.Length; i++)
			{
                string enumName = enumNames[i];
				int enumValue = (int)Utils.GetArrayValue(enumValues, i);

                T currAppointmentProp = enumConverter((int)enumValue);
				
				// get the appropriate mapping
				SchedulePropertyMapping mapping = map[currAppointmentProp];

				// validate that our mapping is still mapped to that property
				string currentPropName = (mapping != null) ? mapping.DataObjectPropertyName : enumName;

				// however the mapping could have been disabled in which case skip this property
				if (mapping != null && mapping.IsDisabled)
					currentPropName = null;

				PropertyAccessor accessor = PropertyAccessor.Create(dataObject, currentPropName);
                
                if (accessor == null)
                {
                	if (mapping != null)
                	{
                		exception = new Exception(GetString("LE_SchedulePropertyMap_NoPropertyFound",
                			currentPropName));
                		error = new InvalidPropertyMappingError<T>(currAppointmentProp, currentPropName, exception);
                		this.RaiseDataError(DataSourceOperation.VerifyPropertyMappings, error, true);
						return false;
					}
                	
                	// only those required props that don't have mappings are required here
                	// since the others will raise invalid errors above
                	if (map.IsRequired(currAppointmentProp))
                        missingRequiredProperties.Add(currAppointmentProp);
				}
				else
				{
					if (mapping == null)
					{
						map.AddDefaultMapping(currAppointmentProp);
						mapping = map[currAppointmentProp];
					}

					// it would be weird for the mapping to be null here
					if (mapping == null)
					{
						if (map.IsRequired(currAppointmentProp))
							missingRequiredProperties.Add(currAppointmentProp);
						continue;
					}

					mapping.PropertyAccessor = accessor;
				}
			}

			// If any of the required properties are missing, stop querying
			if (missingRequiredProperties.Count > 0)
			{
				StringBuilder missingRequiredPropertyMessage = new StringBuilder();
                
				missingRequiredPropertyMessage.AppendLine(GetString("LE_SchedulePropertyMap_Missing"));
				missingRequiredPropertyMessage.AppendLine();

				int max = missingRequiredProperties.Count - 1;
				for (int i = 0; i <= max; i++)
				{
					missingRequiredPropertyMessage.Append(missingRequiredProperties[i].ToString());
					if (i < max)
					{
						missingRequiredPropertyMessage.Append(Utils.ListSeparator);
					}
				}

                exception = new Exception(missingRequiredPropertyMessage.ToString());
                error = new IncompletePropertyMappingsError<T>(missingRequiredProperties, exception);
				// and alert the consumer
				this.RaiseDataError(DataSourceOperation.VerifyPropertyMappings, error, true);
				return false;
			}

			// schedule is now ready to map and display appointments
			return true;
        }

		internal bool TryGetAppointmentPropertyValue(object dataObject, AppointmentProperty propId, out object value, out DataObjectPropertyAccessError<AppointmentProperty> error)
		{
			error = null;

			Appointment appointment = dataObject as Appointment;

			if (appointment != null)
			{
				value = ((Appointment)appointment).GetPropertyValue(propId);
				return true;
			}

			Func<AppointmentProperty, object, bool> expectedTypeHandler = (property, val) => { return ScheduleDataSource.IsExpectedType(property, val); };
			Func<AppointmentProperty, object, object> convertHandler = (property, val) => { return ScheduleDataSource.Convert(property, val, true); };

			return this.TryGetPropertyValueHelper(this.AppointmentPropertyMappings, expectedTypeHandler, convertHandler, dataObject, propId, out value, out error);
		}

		internal bool TryGetResourcePropertyValue(object dataObject, ScheduleResourceProperty propId, out object value, out DataObjectPropertyAccessError<ScheduleResourceProperty> error)
		{
			error = null;

			ScheduleResource resource = dataObject as ScheduleResource;

			if (resource != null)
			{
				value = ((ScheduleResource)resource).GetPropertyValue(propId);
				return true;
			}

			Func<ScheduleResourceProperty, object, bool> expectedTypeHandler = (property, val) => { return ScheduleDataSource.IsExpectedType(property, val); };
			Func<ScheduleResourceProperty, object, object> convertHandler = (property, val) => { return ScheduleDataSource.Convert(property, val, true); };

			return this.TryGetPropertyValueHelper(this.ResourcePropertyMappings, expectedTypeHandler, convertHandler, dataObject, propId, out value, out error);
		}

		private bool TryGetPropertyValueHelper<T>(SchedulePropertyMappingsCollection<T> propertyMap,
			Func<T, object, bool> expectedTypeHandler, Func<T, object, object> convertHandler,
			object dataObject, T propId, out object value, out DataObjectPropertyAccessError<T> error)
		{
			value = null;
			error = null;

			if (dataObject == null)
			{
				error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.GetDataObjectProperty, null, new ArgumentNullException("dataObject"));
				return false;
			}

			SchedulePropertyMapping mapping = propertyMap[propId];

			PropertyAccessor accessor = (mapping != null && !mapping.IsDisabled) ? mapping.PropertyAccessor : null;
			if (accessor == null)
				return false;

			try
			{
                value = accessor.GetValue(dataObject);
			}
			catch (Exception e)
			{
				error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.GetDataObjectProperty, null, e);
				return false;
			}

			try
			{
				if (mapping != null && mapping.ConvertCallback != null)
				{
					value = mapping.ConvertCallback(value);
					if (!expectedTypeHandler(propId, value))
					{
						value = convertHandler(propId, value);
					}
				}
				else
				{
					value = convertHandler(propId, value);
				}
			}
			catch (Exception e)
			{
				error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.ConvertDataObjectProperty, value, e);
				return false;
			}

			return true;
		}

		internal bool TrySetAppointmentDataObjectPropertyValue(object dataObject, AppointmentProperty propId, object value, out DataObjectPropertyAccessError<AppointmentProperty> error)
		{
			error = null;

			// if we're working with the actual appointment, then no need to translate via the accessor
			Appointment appointment = dataObject as Appointment;
			if (appointment != null)
			{
				Exception ex;
				appointment.SetPropertyValue(propId, value, out ex);
                if (ex != null)
                    throw ex;

				return true;
			}

			return this.TrySetPropertyValueHelper(this.AppointmentPropertyMappings, null, dataObject, propId, value, out error);
        }

        private bool TrySetResourcePropertyValue(object dataObject, ScheduleResourceProperty propId, object value, out DataObjectPropertyAccessError<ScheduleResourceProperty> error)
        {
            error = null;

            ScheduleResource resource = dataObject as ScheduleResource;
            if (resource != null)
            {
                Exception ex;
                resource.SetPropertyValue(propId, value, out ex);
                if (ex != null)
                    throw ex;

                return true;
            }

			Func<ScheduleResourceProperty, object, Type, object> convertHandler = (property, val, destinationType) => 
			{ 
				switch (propId)
				{
					case ScheduleResourceProperty.ColorScheme:
						Exception exception = null;
						val = Utils.ConvertColorScheme((ScheduleResourceColorScheme?)val, this, destinationType, out exception);
						if (exception != null)
							throw exception;

						break;
					case ScheduleResourceProperty.DaysOfWeekSettings:
						ScheduleDaysOfWeekSettings daysOfWeekSettings = val as ScheduleDaysOfWeekSettings;

						if (destinationType.IsAssignableFrom(typeof(string)))
						{
							StringBuilder sb = new StringBuilder();
							daysOfWeekSettings.Serialize(sb);
							val = sb.ToString();
						}

						break;					
					default:
						break;
				}

				return val;
			};
			return this.TrySetPropertyValueHelper(this.ResourcePropertyMappings, convertHandler, dataObject, propId, value, out error);
        }

		private bool TrySetPropertyValueHelper<T>(SchedulePropertyMappingsCollection<T> propertyMap, Func<T, object, Type, object> convertHandler, object dataObject, T propId, object value, out DataObjectPropertyAccessError<T> error)
		{
			error = null;
            
            if (dataObject == null)
            {
                error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.SetDataObjectProperty, null, new ArgumentNullException("dataObject"));
                return false;
            }

			SchedulePropertyMapping mapping = propertyMap[propId];

			PropertyAccessor accessor = (mapping != null && !mapping.IsDisabled) ? mapping.PropertyAccessor : null;
			if (accessor == null)
				return false;

            try
            {
				if (mapping != null && mapping.ConvertBackCallback != null)
				{
					value = mapping.ConvertBackCallback(value);
				}
				else if (convertHandler != null)
				{
					value = convertHandler(propId, value, accessor.PropertyType);
                }
            }
            catch (Exception e)
            {
                error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.ConvertScheduleObjectProperty, value, e);
                return false;
            }

            try
            {
                accessor.SetValue(dataObject, value);
            }
            catch (Exception e)
            {
                error = new DataObjectPropertyAccessError<T>(dataObject, propId, DataSourceOperation.SetDataObjectProperty, value, e);
                return false;
            }

			return true;
        }

        internal bool InitializeFromDataObject(object dataObject, Appointment appointment, out DataError error)
        {
            error = null;
            appointment.SetDataObject(dataObject, false);

            if (dataObject == appointment)
                return true;

            Array apptEnums = Enum.GetValues(typeof(AppointmentProperty));
            var propertyMapCollection = this.AppointmentPropertyMappings;
            foreach (AppointmentProperty apptProp in apptEnums)
            {
                DataObjectPropertyAccessError<AppointmentProperty> propError;
                object value;
                if (!this.TryGetAppointmentPropertyValue(dataObject, apptProp, out value, out propError))
                {
                    // properties that are not mapped are optional
                    if (propError == null)
                        continue;

                    error = propError;
                    this.RaiseDataError(DataSourceOperation.InitializeDataObject, propError, false);
                    return false;
                }

                switch (apptProp)
                {
                    // these are properties that are expected to be of type DateTime
                    case AppointmentProperty.Start:
                    case AppointmentProperty.End:
                    case AppointmentProperty.OriginalStart:
                        appointment.InitializePropertyValue(apptProp, (DateTime)value);
                        break;
                    // these are properties that are expected to be of type string
                    case AppointmentProperty.Id:
                    case AppointmentProperty.Subject:
                    case AppointmentProperty.Location:
                    case AppointmentProperty.Description:
                    case AppointmentProperty.Recurrence:
                    case AppointmentProperty.ResourceId:
                    case AppointmentProperty.RecurrenceId:
                        appointment.InitializePropertyValue(apptProp, (string)value);
                        break;
                    // these are properties that are expected to be of type bool
                    case AppointmentProperty.IsRemoved:
                        appointment.InitializePropertyValue(apptProp.ToString(), new bool?((bool)value));
                        break;
                    // these are properties that are expected to be of type Nullable<bool>
                    case AppointmentProperty.IsAllDay:
                        appointment.InitializePropertyValue(apptProp.ToString(), (bool?)value);
                        break;
                }
            }

            return true;
        }

        internal bool InitializeFromDataObject(object dataObject, ScheduleResource resource, HashSet<string> ids, out DataError error)
        {
            error = null;
            resource.SetDataObject(dataObject, false);

            if (dataObject == resource)
                return true;

            Array enumValues = Enum.GetValues(typeof(ScheduleResourceProperty));
            var propertyMapCollection = this.ResourcePropertyMappings;
            Exception ex = null;
            foreach (ScheduleResourceProperty currResourceProp in enumValues)
            {
                DataObjectPropertyAccessError<ScheduleResourceProperty> propError;
                object value;

                if (!this.TryGetResourcePropertyValue(dataObject, currResourceProp, out value, out propError) && propError != null)
                {
                    error = propError;
					this.RaiseDataError(DataSourceOperation.InitializeDataObject, propError, false);

                    return false;
                }

                if (currResourceProp == ScheduleResourceProperty.Id)
                {
                    string id = value as string;
                    if (string.IsNullOrEmpty(id) || !ids.Add(id))
                    {
                        string key = string.IsNullOrEmpty(id)
                            ? "LE_MissingIdentifier"
                            : "LE_DuplicateIdentifier";
                        object[] args = string.IsNullOrEmpty(id) ? null : new object[] { id };

                        ex = Utils.CreateException(key, args);
                        propError = new DataObjectPropertyAccessError<ScheduleResourceProperty>(dataObject, ScheduleResourceProperty.Id, DataSourceOperation.InitializeDataObject, id, ex);
                        this.RaiseDataError(DataSourceOperation.InitializeDataObject, propError, false);
                        return false;
                    }
                }

                switch (currResourceProp)
                {
                    // these are properties that are expected to be of type string
                    case ScheduleResourceProperty.Id:
                    case ScheduleResourceProperty.DisplayName:
                        resource.InitializePropertyValue(currResourceProp, (string)value);
                        break;
                    case ScheduleResourceProperty.ColorScheme:
						ex = null;
						if (!resource.InitializeColorSchemePropertyValue(value, out ex))
						{
							propError = new DataObjectPropertyAccessError<ScheduleResourceProperty>(dataObject, ScheduleResourceProperty.ColorScheme, DataSourceOperation.InitializeDataObject, value, ex);
							this.RaiseDataError(DataSourceOperation.InitializeDataObject, propError, false);
							return false;
						}
                        break;
					case ScheduleResourceProperty.DaysOfWeekSettings:
						ex = null;
						if (!resource.InitializeDaysOfWeekSettingsPropertyValue(value, out ex))
						{
							propError = new DataObjectPropertyAccessError<ScheduleResourceProperty>(dataObject, ScheduleResourceProperty.DaysOfWeekSettings, DataSourceOperation.InitializeDataObject, value, ex);
							this.RaiseDataError(DataSourceOperation.InitializeDataObject, propError, false);
							return false;
						}
						break;
					default:
                        break;
                }
            }

            return true;
		}

		internal bool InitializeFromAppointment(Appointment appointment, object dataObject, out DataError error)
		{
			error = null;

			DataError appointmentMappingError;
			if (!this.VerifyAppointmentPropertyMappings(dataObject, out appointmentMappingError))
			{
				error = appointmentMappingError;
				return false;
			}

			if (dataObject == appointment)
				return true;

			Array enums = Enum.GetValues(typeof(AppointmentProperty));

			var propertyMapCollection = this.AppointmentPropertyMappings;

			foreach (AppointmentProperty currApptProp in enums)
			{
				// properties without a mapping are skipped
				if (propertyMapCollection[currApptProp] == null)
					continue;

				object value = appointment.GetPropertyValue(currApptProp);

				DataObjectPropertyAccessError<AppointmentProperty> propError;
				if (!this.TrySetAppointmentDataObjectPropertyValue(dataObject, currApptProp, value, out propError))
				{
					error = propError;
					return false;
				}
			}

			return true;
		}

        internal static IList GetModifiableList(IEnumerable itemsSource)
        {
            IList list = itemsSource as IList;

            if (list == null)
                return null;

            return list.IsFixedSize ? null : list;
        }

		private void CleanUpAppointmentsItemSource(IEnumerable old)
		{
			foreach (object item in this.InternalAppointmentItemsSource)
			{
				INotifyPropertyChanged np = item as INotifyPropertyChanged;

				this.HookAppointmentDataObjectPropertyChanged(np, false);
			}

			if (_appointmentListModificationManager != null)
			{
				_appointmentListModificationManager.Destroy();
				_appointmentListModificationManager = null;
			}
		}

		private void CleanUpResourcesItemSource(IEnumerable old)
		{
			// Because of the CollectionChanged handling requirements, unhook 
			// that first
			INotifyCollectionChanged notifiable = old as INotifyCollectionChanged;
			if (notifiable != null)
				this.HookResourceItemsSourceCollectionChanged(notifiable, false);

			foreach (object item in _resourceItemsSource)
			{
				INotifyPropertyChanged np = item as INotifyPropertyChanged;

				this.HookResourceDataObjectPropertyChanged(np, false);
			}
		}

        private ScheduleResource CreateResource()
        {
            return new ScheduleResource();
        }

		private void SuspendResourceNotifications()
		{
			_resourceNotificationsSuspended = true;
		}

		private void ResumeResourceNotifications()
		{
			_resourceNotificationsSuspended = false;
		}

		internal override void InternalOnResourcePropertyChanged(ScheduleResource resource, ScheduleResourceProperty property, DayOfWeek? dayOfWeek)
		{
			object value = resource.GetPropertyValue(property);

			// if this came from the resource then we should sync that with the data object
			this.SyncDataObjectProperty(resource, property, value);

			// and notify the application that it has changed
			this.OnResourcePropertyChanged(resource, property, dayOfWeek);
		}

        private void CreateRecurrences(IList<object> dataObjectList, IDictionary<string, List<object>> variances, DateRangeQueryResultBase result)
        {
            List<ActivityBase> recurrences = new List<ActivityBase>(dataObjectList.Count);
            Appointment appointment = null; 

            foreach (object dataObject in dataObjectList)
            {
                appointment = dataObject as Appointment;
                Appointment a = appointment != null ? appointment : this.CreateNewAppointment(true);
				DataError error = null;
				if (false == this.InitializeFromDataObject(dataObject, a, out error))
				{
					if (result != null)
						result.LogError(error);

					this.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
					continue;
                }
                
                this.RegisterNewAppointment(a, dataObject, false);
                recurrences.Add(a);
            }
          
            Dictionary<string, List<ActivityBase>> varianceCollection = new Dictionary<string, List<ActivityBase>>();
            if (variances != null)
            {
                foreach (KeyValuePair<string, List<object>> kvp in variances)
                {
                    List<ActivityBase> activities = new List<ActivityBase>();

                    foreach (object varianceDataObject in kvp.Value)
                    {
						appointment = varianceDataObject as Appointment;
                        Appointment a = appointment != null ? appointment : this.CreateNewAppointment(true);
                        DataError error = null;

						if (false == this.InitializeFromDataObject(varianceDataObject, a, out error))
						{
							if (result != null)
								result.LogError(error);

							this.RaiseDataError(DataSourceOperation.InitializeDataObject, error, false);
							continue;
						}

						this.RegisterNewAppointment(a, varianceDataObject, false);
                        activities.Add(a);
                    }

                    varianceCollection.Add(kvp.Key, activities);
                }
            }

            this.RecurrenceManager.Initialize(recurrences, varianceCollection);
		}

		internal override ActivityBase GetOccurrence(ActivityBase recurrenceRoot, DateTime originalStart)
		{
			if (recurrenceRoot == null)
				throw new ArgumentNullException("recurrenceRoot");

			if (string.IsNullOrEmpty(recurrenceRoot.Recurrence))
				throw new ArgumentException();

			ActivityRecurrence recurrence = this.RecurrenceManager.GetActivityRecurrence(recurrenceRoot, true);
            if (recurrence == null)
                return null;

			ActivityBase occurrence = null;

			occurrence = recurrence.GetVariance(originalStart);

			if (occurrence != null)
				return occurrence;

				occurrence = this.CreateNewAppointment(true);
				Infragistics.Scheduler.Internal.Recurrence.RecurrenceManager.InitializeOccurrence(this, recurrenceRoot, occurrence, originalStart);

				return occurrence;
		}
		#endregion // Internal Methods

        #region Destroy

        /// <summary>
        /// Cleans up associations.
        /// </summary>
        protected internal override void Destroy()
        {
			if (this.AppointmentItemsSource != null)
			{
				this.OnAppointmentsChanged(NotifyCollectionChangedAction.Reset, null, false);
			}

			if (_pendingEditOperations != null)
			{
                foreach (PendingOperation<ActivityBase> op in new List<PendingOperation<ActivityBase>>(_pendingEditOperations.Values))
				{
					Appointment appointment = op.Activity as Appointment;
					if (appointment != null)
						this.EndEdit(appointment, true);
				}
				_pendingEditOperations = null;
			}

			if (_appointmentPropertyMappings != null)
			{
				_appointmentPropertyMappings.Destroy();
				_appointmentPropertyMappings = null;
			}

			if (_resourcePropertyMappings != null)
			{
				_resourcePropertyMappings.Destroy();
				_resourcePropertyMappings = null;
			}

			if (_dataObjectTree != null)
			{
				_dataObjectTree.Destroy();
				_dataObjectTree = null;
			}

			if (_appointmentItemsSource != null)
			{
                IEnumerable oldAppointments = this.InternalAppointmentItemsSource;
                this.CleanUpAppointmentsItemSource(oldAppointments);
				
				// clean up dependencies 
				_appointmentItemsSource = null;
			}

			if (_resourceItemsSource != null)
			{
				this.CleanUpResourcesItemSource(_resourceItemsSource);
                // clean up dependencies 
				_resourceItemsSource = null;
			}

			if (_resources != null)
			{
				foreach (ScheduleResource r in _resources)
				{
					// clean up from the instances
					r.InitDataSource(null);
					r.Destroy();
				}

				_resources = null;
			}

            if (_appointmentTable != null)
            {
                foreach (Appointment a in _appointmentTable.Values)
                {
                    this.InitDataSource(a, null);
                }

                _appointmentTable = null;
            }

            _createAppointmentDataObjectCallback = null;

			if (_appointmentListModificationManager != null)
			{
				_appointmentListModificationManager.Destroy();
				_appointmentListModificationManager = null;
			}
        }
        #endregion //Destroy

		#endregion // Public Interface
    }
}
