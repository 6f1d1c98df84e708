/*
 * Abstract base for a scheduler data source: subclasses supply appointment queries, resources and
 * edit operations, and this class wraps each query or edit result for callers that want a
 * callback. Each callback wrapper runs the abstract operation and then calls back at once with
 * false if the result is already Completed, or subscribes to the result's Completed event and
 * calls back with true later. Change notifications for appointments, resources, resource
 * properties and the binding lifecycle go to listeners through internal events. A resource lookup
 * keyed by Id is built on demand and dropped on every resource or resource-property change, and a
 * version counter is bumped when a resource's ColorScheme changes. Static helpers check and
 * convert raw values for appointment and resource properties before they are stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Core;

namespace Infragistics.Scheduler.DataSource
{
    [Widget]
    [XamWidget(IgnoreScope = true)]
    [WidgetDependencyProperty]
    [XamWrapper]
    [XamiOSSuppressWidgetMember]
    [XamAndroidSuppressWidgetMember]
    public abstract partial class ScheduleDataSource : IWidgetExternalObject, IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Held weakly so this object does not keep the external wrapper alive; once that wrapper
        /// is collected, XfExternalObject reads as null again.
        /// </summary>
        private WeakReference _xfExternalObject;
        /// <summary>
        /// Id-to-resource cache filled from GetResources on the first GetResource call. It is set
        /// to null by OnResourcesChanged and OnResourcePropertyChanged, so the next lookup rebuilds
        /// it from the current resources.
        /// </summary>
        private Dictionary<string, ScheduleResource> _resourceTable;
        /// <summary>
        /// Incremented only by BumpResourcesVersion and read through ResourcesVersion; here it is
        /// bumped only when a resource's ColorScheme property changes.
        /// </summary>
        private int _resourcesVersion;
        /// <summary>
        /// Created on first read of ColorSchemeManager, with this data source passed to its
        /// constructor.
        /// </summary>
        private ColorSchemeManager _colorSchemeManager;
        /// <summary>
        /// Null until first read or set; the getter replaces null with the default provider from
        /// DateUtils.
        /// </summary>
        private DateTimeFormatProvider _dateTimeFormatProvider;
        #endregion Fields

        #region Internal Methods

        internal abstract void InternalOnResourcePropertyChanged(ScheduleResource resource, ScheduleResourceProperty property, DayOfWeek? dayOfWeek);
        /// <summary>
        /// Synchronous form used by the callback overload of GetAppointmentCounts, which checks the
        /// returned Status to decide when to call back.
        /// </summary>
        internal abstract ActivityCountQueryResult GetAppointmentCounts(DateTimeRange range, IEnumerable<ScheduleResource> resources);

        #endregion Internal Methods

        #region Protected Internal Properties
        protected internal abstract bool IsAppointmentDataReady { get; }

        #endregion Protected Internal Properties

        internal abstract ActivityBase GetRecurrenceRoot(string recurrenceId);

        #region Internal Properties

        /// <summary>
        /// Returns the stored wrapper, or null if none was set or the weakly held target has been
        /// collected; setting null clears the reference instead of wrapping null.
        /// </summary>
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }
                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // Falls back to a wrapper built by ExternalObjectFactory when no live wrapper is
            // stored; that fallback is returned but not saved into the field.
            get { return this.XfExternalObject ?? Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            // This object serves as both its internal and external object, so the two interface
            // views return the same instance.
            get { return this; }
        }

        object IWidgetExternalObject.InternalObject
        {
            get { return this; }
        }

        #endregion Internal Properties

        #region Protected Internal Methods

        /// <summary>
        /// Empty hook; the base class ignores the event name.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        {
        }


        #endregion Protected Internal Methods


        #region Constructors

        public ScheduleDataSource()
        {
        }

        #endregion Constructors


        #region Events

        #region DataError

        /// <summary>
        /// Occurs when a data error occured.
        /// </summary>
        public event DataErrorEventHandler DataError; 

       
        /// <summary>
        /// With throwException true, the error's exception is thrown before any DataError handler
        /// runs, so handlers never see that error. Otherwise handlers receive the operation and
        /// error, and the call does nothing when no one has subscribed.
        /// </summary>
        internal void RaiseDataError(DataSourceOperation operation, DataError error, bool throwException = false)
        {
            if (throwException)
            {
                throw error.Exception;
            }

            if (this.DataError != null)
            {
                DataErrorEventArgs args = new DataErrorEventArgs(operation, error);
                this.DataError(this, args);
            }
        }

        #endregion // DataError

        #region AppointmentsChanged
        internal event AppointmentsChangedEventHandler AppointmentsChanged;

        /// <summary>
        /// A null affectedRange is passed by OnAppointmentsBound together with Reset, so handlers
        /// must accept a missing range.
        /// </summary>
        internal void OnAppointmentsChanged(NotifyCollectionChangedAction action, DateTimeRange affectedRange, bool isExternal)
        {
            if (this.AppointmentsChanged != null)
            {
                AppointmentsChangedEventArgs args = new AppointmentsChangedEventArgs(action, affectedRange, isExternal);
                this.AppointmentsChanged(this, args);
            }
        }
        #endregion // AppointmentsChanged

        #region ResourcesChanged
        internal event ResourcesChangedEventHandler ResourcesChanged;
        /// <summary>
        /// Drops the Id cache on every resource property change, not just Id changes, so later
        /// GetResource calls read fresh data. Only a ColorScheme change bumps ResourcesVersion; the
        /// ResourcePropertyChanged event is raised for every property.
        /// </summary>
        protected internal virtual void OnResourcePropertyChanged(ScheduleResource resource, ScheduleResourceProperty property, DayOfWeek? dayOfWeek)
        {
            _resourceTable = null;
            if (property == ScheduleResourceProperty.ColorScheme)
            {
                this.BumpResourcesVersion();
            }
            if (this.ResourcePropertyChanged != null)
            {
                ResourcePropertyChangedEventArgs args = new ResourcePropertyChangedEventArgs(resource, property, dayOfWeek);
                this.ResourcePropertyChanged(this, args);
            }
        }
        internal void OnResourcesChanged(IList<ScheduleResource> affectedResources, NotifyCollectionChangedAction action)
        {
            // Cleared before handlers run, so a handler that calls GetResource sees a table
            // rebuilt from the changed resources.
            _resourceTable = null;
            if (this.ResourcesChanged != null)
            {
                ResourcesChangedEventArgs args = new ResourcesChangedEventArgs(affectedResources, action);
                this.ResourcesChanged(this, args);
            }
        }

        #endregion // ResourcesChanged

        #region AppointmentPropertyChanged

        internal event AppointmentPropertyChangedEventHandler AppointmentPropertyChanged;
        /// <summary>
        /// With raiseEvent false the notification is skipped; the base class does nothing else with
        /// the old and new values.
        /// </summary>
        protected internal virtual void OnAppointmentPropertyChanged(Appointment appointment, AppointmentProperty property, object oldValue, object newValue, bool raiseEvent = true)
        {
            if (raiseEvent && this.AppointmentPropertyChanged != null)
            {
                AppointmentPropertyChangedEventArgs args = new AppointmentPropertyChangedEventArgs(appointment, property, oldValue, newValue);
                this.AppointmentPropertyChanged(this, args);
            }
            
        }

        #endregion // AppointmentPropertyChanged

        #region ResourcePropertyChanged

        internal event ResourcePropertyChangedEventHandler ResourcePropertyChanged;
        
        #endregion // ResourcePropertyChanged

        #region AppointmentsBinding
        
        internal event EventHandler<EventArgs> AppointmentsBinding;

        /// <summary>
        /// Raised with no payload; it pairs with OnAppointmentsBound, which adds a Reset
        /// notification afterwards.
        /// </summary>
        internal void OnAppointmentsBinding()
        {
            if (this.AppointmentsBinding != null)
            {
                this.AppointmentsBinding(this, EventArgs.Empty);
            }
        }

        #endregion // AppointmentsBinding

        #region AppointmentsBound
        
        internal event EventHandler<EventArgs> AppointmentsBound;

        internal void OnAppointmentsBound()
        {
            if (this.AppointmentsBound != null)
            {
                this.AppointmentsBound(this, EventArgs.Empty);
            }

            // After AppointmentsBound handlers run, a Reset marked external with no range signals
            // that all appointment data may have changed.
            this.OnAppointmentsChanged(NotifyCollectionChangedAction.Reset, null, true);
        }

        #endregion // AppointmentsBound

        #endregion // Events

        #region Methods

        #region Public

        #region GetAppointmentCounts

        /// <summary>
        /// If the result is already Completed, the callback runs before this method returns, with
        /// false. Otherwise the handler is attached to Completed and the callback later gets true,
        /// so the second argument tells whether the callback ran from the Completed event.
        /// </summary>
        internal void GetAppointmentCounts(DateTimeRange range, IEnumerable<ScheduleResource> resources, Action<ActivityCountQueryResult, bool> callback)
        {
            ActivityCountQueryResult result = this.GetAppointmentCounts(range, resources);

            if (result.Status == OperationStatus.Completed)
            {
                callback(result, false);
            }
            else
            {
                // The lambda captures result and passes that same object to the callback; the
                // handler is not removed after it fires.
                result.Completed += (sender, args) =>
                {
                    callback(result, true);
                };
            }
        }
        #endregion // GetAppointmentCounts

        #region HasAppointmentsInRange

        public abstract DateQueryResult HasAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst);

        /// <summary>
        /// Same complete-now-or-on-Completed pattern as the GetAppointmentCounts callback overload,
        /// with findFirst passed through unchanged.
        /// </summary>
        internal void HasAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst, Action<DateQueryResult, bool> callback)
        {
            DateQueryResult result = this.HasAppointmentsInRange(range, resources, findFirst);

            if (result.Status == OperationStatus.Completed)
            {
                callback(result, false);
            }
            else
            {
                result.Completed += (sender, args) =>
                {
                    callback(result, true);
                };
            }
        }

        #endregion // HasAppointmentsInRange

        #region GetAppointmentsInRange
        public abstract AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources);

        public AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range)
        {
            // Passes null for resources; how null is treated is left to the abstract overload.
            return this.GetAppointmentsInRange(range, null);
        }

        /// <summary>
        /// Same callback pattern: false when the query finished synchronously, true when the
        /// callback comes from the result's Completed event.
        /// </summary>
        internal void GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, Action<AppointmentQueryResult, bool> callback )
        {
            AppointmentQueryResult result = this.GetAppointmentsInRange(range, resources);

            if (result.Status == OperationStatus.Completed)
            {
                callback(result, false);
            }
            else
            {
                result.Completed += (sender, args) =>
                {
                    callback(result, true);
                };
            }
        }

        #endregion // GetAppointmentsInRange

        #region GetResources
        
        public abstract IEnumerable<ScheduleResource> GetResources();
        #endregion // GetResources

        #region CreateAppointment
        public Appointment CreateAppointment()
        {
            // Null error callback; the handling of errors in that case is up to the abstract
            // overload.
            return this.CreateAppointment(null);
        }

        public abstract Appointment CreateAppointment(Action<DataError> errorCallback);
        #endregion // CreateAppointment

        #region DeleteAppointment
        public abstract AppointmentOperationResult DeleteAppointment(Appointment appointment);
        #endregion // DeleteAppointment

        #region BeginEdit
        public bool BeginEdit(Appointment appointment)
        {
            // Delegates with a null error callback, like CreateAppointment().
            return this.BeginEdit(appointment, null);
        }

        public abstract bool BeginEdit(Appointment appointment, Action<DataError> errorCallback);
        #endregion // BeginEdit
 
        #region CancelEdit

        /// <summary>
        /// Same callback pattern for cancelling an edit: immediate with false when Completed,
        /// otherwise deferred to Completed with true.
        /// </summary>
        internal void CancelEdit(Appointment appointment, Action<AppointmentOperationResult, bool> callback)
        {
            AppointmentOperationResult result = this.CancelEdit( appointment );

            if ( result.Status == OperationStatus.Completed )
            {
                callback( result, false );
            }
            else
            {
                result.Completed += ( sender, args ) =>
                                    {
                                        callback( result, true );
                                    };
            }
        }

        public abstract AppointmentOperationResult CancelEdit(Appointment appointment);
        #endregion // CancelEdit

        #region EndEdit
        /// <summary>
        /// Same callback pattern for committing an edit, with force passed through to the abstract
        /// EndEdit.
        /// </summary>
        internal void EndEdit(Appointment appointment, bool force, Action<AppointmentOperationResult, bool> callback)
        {
            AppointmentOperationResult result = this.EndEdit( appointment, force );

            if ( result.Status == OperationStatus.Completed )
            {
                callback( result, false );
            }
            else
            {
                result.Completed += ( sender, args ) =>
                                    {
                                        callback( result, true );
                                    };
            }
        }
        public abstract AppointmentOperationResult EndEdit(Appointment appointment, bool force);
        #endregion // EndEdit 
        #endregion Public

        #region Internal

        #region ColorSchemeManager
        /// <summary>
        /// Lazy creation: the first read builds the manager, and later reads return that same
        /// instance.
        /// </summary>
        internal ColorSchemeManager ColorSchemeManager
        {
            get
            {
                if (this._colorSchemeManager == null)
                {
                    this._colorSchemeManager = new ColorSchemeManager(this);
                }

                return _colorSchemeManager;
            }
        }
        #endregion // ColorSchemeManager

        #region DateTimeFormatProvider
        /// <summary>
        /// Setting null is allowed; the next read then restores the DateUtils default and stores
        /// it.
        /// </summary>
        internal DateTimeFormatProvider DateTimeFormatProvider
        {
            get
            {
                if (_dateTimeFormatProvider == null)
                {
                    _dateTimeFormatProvider = Infragistics.Scheduler.Core.DateUtils.DefaultDateTimeFormatProvider;
                }
                return _dateTimeFormatProvider;
            }
            set
            {
                _dateTimeFormatProvider = value;
            }
        }
        #endregion // DateTimeFormatProvider

        #region ResourcesVersion
        internal int ResourcesVersion { get { return _resourcesVersion; } }
        #endregion // ResourcesVersion

        #region CreateActivity

        /// <summary>
        /// Only the exact Appointment type is handled; any other type, including a derived one,
        /// gives null.
        /// </summary>
        internal ActivityBase CreateActivity(Type type)
        {
            if (type == typeof(Appointment))
                return this.CreateNewAppointment();

            return null;
        }


        /// <summary>
        /// With autoGenerateId true the Id is a new Guid in string form; with false the Id stays at
        /// whatever the Appointment constructor leaves.
        /// </summary>
        internal Appointment CreateNewAppointment(bool autoGenerateId = true)
        {
            Appointment appointment = new Appointment();

            if (autoGenerateId)
                appointment.Id = Guid.NewGuid().ToString();

            return appointment;
        }


        #endregion // CreateActivity

        #region InitDataSource
        internal void InitDataSource(ActivityBase activity, ScheduleDataSource value)
        {
            // Passes the given value, not this, so an activity can be tied to a different source
            // or, if null is passed, to none.
            activity.InitDataSource(value);
        }
        #endregion // InitDataSource

        #region GetResource
        /// <summary>
        /// Unknown ids return null. While the table is built, Dictionary.Add throws
        /// ArgumentException for two resources sharing an Id and ArgumentNullException for a null
        /// Id; TryGetValue also throws ArgumentNullException when id is null.
        /// </summary>
        internal ScheduleResource GetResource(string id)
        {
            if (this._resourceTable == null)
            {
                this._resourceTable = new Dictionary<string, ScheduleResource>();

                foreach (ScheduleResource item in this.GetResources())
                {
                    _resourceTable.Add(item.Id, item);
                }
            }

            ScheduleResource result = null;
            _resourceTable.TryGetValue(id, out result);
            return result;
        }
        #endregion // GetResource


        #region OnActivityTimesChanged
        /// <summary>
        /// Empty hook; the base class takes no action when an activity's times change.
        /// </summary>
        internal virtual void OnActivityTimesChanged(ActivityBase activity, DateTime oldStart, DateTime oldEnd, DateTime newStart, DateTime newEnd, bool isAllDayChanged)
        {
            // Do nothing here
        }
        #endregion // OnActivityTimesChanged


        #region OnActivityResourceChanged
        /// <summary>
        /// Empty hook; the base class takes no action when an activity moves between resources.
        /// </summary>
        internal virtual void OnActivityResourceChanged(ActivityBase activity, string oldResourceId, string newResourceId)
        {
            // Do nothing here
        }
        #endregion // OnActivityResourceChanged



        #region GetDaysWithActivity
        internal void GetDaysWithActivity(int year, int month, IEnumerable<ScheduleResource> resources, Action<DateQueryResult, bool> callback)
        {
            // Query the entire month, from its first day up to the first day of the next month.
            
            DateTime startDate = new DateTime( year, month, 1 ),
                   endDate = startDate.AddMonths(1);
            // For month 12, AddMonths(1) yields January 1 of the next year, so the range runs from
            // the first day of the month to the first day of the following month. A month outside
            // 1 to 12 makes the DateTime constructor throw ArgumentOutOfRangeException.
            DateTimeRange range = new DateTimeRange(startDate, endDate);
            // findFirst is false, so the query is asked about the whole month instead of only the
            // first day with activity.
            this.HasAppointmentsInRange(range, resources, false, callback);
        }
        #endregion // GetDaysWithActivity

        #region Type verification/conversion

        /// <summary>
        /// Checks the runtime type only, without converting: a string holding a date is rejected
        /// for Start, and null fails every case. Properties not listed fall through and return
        /// false.
        /// </summary>
        internal static bool IsExpectedType(AppointmentProperty propId, object value)
        {
            bool result = false;
            switch (propId)
            {
                case AppointmentProperty.Start:
                case AppointmentProperty.End:
                case AppointmentProperty.OriginalStart:
                    result = value is DateTime;
                    break;
                case AppointmentProperty.Id:
                case AppointmentProperty.Subject:
                case AppointmentProperty.Location:
                case AppointmentProperty.Description:
                case AppointmentProperty.Recurrence:
                case AppointmentProperty.ResourceId:
                case AppointmentProperty.RecurrenceId:
                    result = value is string;
                    break;
                case AppointmentProperty.IsRemoved:
                case AppointmentProperty.IsAllDay:
                    result = value is bool;
                    break;
            }
            return result;
        }

        /// <summary>
        /// ColorScheme accepts a scheme object, an int or a string; DaysOfWeekSettings accepts a
        /// string or a settings object. Null is rejected for all, and any other property returns
        /// false.
        /// </summary>
        internal static bool IsExpectedType(ScheduleResourceProperty propId, object value)
        {
            bool result = false;
            switch (propId)
            {
                case ScheduleResourceProperty.Id:
                case ScheduleResourceProperty.DisplayName:
                    result = value is string;
                    break;
                case ScheduleResourceProperty.ColorScheme:
                    return value is ScheduleResourceColorScheme || value is int || value is string;
                case ScheduleResourceProperty.DaysOfWeekSettings:
                    return value is string || value is ScheduleDaysOfWeekSettings;
            }
            return result;
        }

        /// <summary>
        /// Chooses a Utils converter by the property's type. An unlisted property returns null with
        /// no error. A conversion failure is thrown only when throwException is true; otherwise the
        /// converter's return value is given back.
        /// </summary>
        internal static object Convert(AppointmentProperty propId, object value, bool throwException = true)
        {
            object ret = null;
            Exception error = null;

            switch (propId)
            {
                case AppointmentProperty.Start:
                case AppointmentProperty.End:
                case AppointmentProperty.OriginalStart:
                    ret = Utils.ConvertToDateTime(value, out error);
                    break;
                case AppointmentProperty.Id:
                case AppointmentProperty.Subject:
                case AppointmentProperty.Location:
                case AppointmentProperty.Description:
                case AppointmentProperty.Recurrence:
                case AppointmentProperty.ResourceId:
                case AppointmentProperty.RecurrenceId:
                    ret = Utils.ConvertToString(value, out error);
                    break;
                case AppointmentProperty.IsRemoved:
                case AppointmentProperty.IsAllDay:
                    ret = Utils.ConvertToBoolean(value, out error);
                    break;
            }

            if (throwException && error != null)
            {
                throw error;
            }
            return ret;
        }

        /// <summary>
        /// Like the appointment overload, but DaysOfWeekSettings is handled inline. Null and
        /// existing settings objects are returned unchanged, and any other non-string value is
        /// reported as an ArgumentException.
        /// </summary>
        internal static object Convert(ScheduleResourceProperty propId, object value, bool throwException = true)
        {
            object ret = null;
            Exception error = null;

            switch (propId)
            {
                case ScheduleResourceProperty.Id:
                case ScheduleResourceProperty.DisplayName:
                    ret = Utils.ConvertToString(value, out error);
                    break;
                case ScheduleResourceProperty.ColorScheme:
                    ret = Utils.ConvertToColorScheme(value, null, out error);
                    break;
                case ScheduleResourceProperty.DaysOfWeekSettings:
                    if (value == null || value is ScheduleDaysOfWeekSettings)
                    {
                        return value;
                    }

                    string str = value as string;
                    if (str == null)
                    {
                        error = new ArgumentException("Data was not convertible to a ScheduleDaysOfWeekSettings.");
                        break;
                    }

                    // Empty string should return null instead of an empty object.
                    // 
                    if (null != str && 0 == str.Length)
                        return null;

                    // A fresh settings object is filled from the string; if Deserialize throws,
                    // the exception becomes the error and, when throwException is false, the
                    // method returns null because ret was never set.
                    ScheduleDaysOfWeekSettings settings = new ScheduleDaysOfWeekSettings();

                    try
                    {
                        settings.Deserialize(str);
                        return settings;
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        break;
                    }
            }

            // An error is thrown only when throwException is true; otherwise a null or converted
            // result is returned.
            if (throwException && error != null)
            {
                throw error;
            }
            return ret;
        }
        #endregion // Type verification/conversion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raises PropertyChanged with the given name; nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                System.ComponentModel.PropertyChangedEventArgs args = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        protected void BumpResourcesVersion()
        {
            // Only increments the counter, with no event raised; readers have to compare
            // ResourcesVersion values to notice a change.
            _resourcesVersion++;
        }

        #endregion // Internal

        #endregion // Methods


        #region Other Methods

        #region GetAppointmentOccurrence
        internal Appointment GetAppointmentOccurrence(Appointment recurrenceRoot, DateTime originalStart)
        {
            // The as-cast gives null when GetOccurrence returns something other than an
            // Appointment.
            return this.GetOccurrence( recurrenceRoot, originalStart ) as Appointment;
        }
        #endregion // GetAppointmentOccurrence

        #region GetString



        internal string GetString(string resourceName)
        {
            // Both overloads pass null as the second argument to LocalizationUtils.GetString; this
            // one adds no format arguments.
            return LocalizationUtils.GetString(resourceName, null);
        }

        internal string GetString(string resourceName, params object[] args)
        {
            return LocalizationUtils.GetString(resourceName, null, args);
        }

        #endregion //GetString

        #endregion // Other Methods

        #region InternalNotifyPropertyChanging
        protected internal virtual bool InternalNotifyPropertyChanging(ActivityBase activity, string propertyName, object oldValue, object newValue)
        {
            // The base implementation returns true for every activity, property and value pair;
            // overrides may return false.
            return true;
        }
        #endregion // InternalNotifyPropertyChanging

        #region Destroy
        /// <summary>
        /// Empty virtual; the base class has nothing to release.
        /// </summary>
        protected internal virtual void Destroy()
        {
        }
        #endregion // Destroy
    }
}
