/*
 * Adds a location to the activity data inherited from ActivityBase and connects the appointment to
 * its ScheduleDataSource. Reading Location on an occurrence that has no location of its own falls
 * back to its recurrence root. Setting it goes first to InternalNotifyPropertyChanged, which tells
 * the data source unless the data source holds the change back, and then raises OnPropertyChanged.
 * GetPropertyValue and SetPropertyValue map an AppointmentProperty onto the matching property;
 * SetPropertyValue converts the value through ScheduleDataSource.Convert and reports a failure
 * through its out parameter instead of throwing. SetMemberVariable and the Location case of
 * InitializePropertyValue write the field directly, with no notification.
 */
using System;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// An appointment of a scheduler: an activity that also has a location.
    /// </summary>
    public class Appointment : ActivityBase
    {
        #region Member Variables

        /// <summary>
        /// Used as the change name in notifications and matched in SetMemberVariable;
        /// InternalNotifyPropertyChanged turns it into an AppointmentProperty with
        /// Utils.ParseAppointmentProperty, so it has to be a name that method accepts.
        /// </summary>
        private const string LocationPropertyName = "Location";

        /// <summary>
        /// Null means the appointment has no location of its own, which is what lets an occurrence
        /// show its root's location.
        /// </summary>
        private string _location;

        #endregion // Member Variables

        #region Constructor

        public Appointment()
            : base()
        {
        }

        #endregion // Constructor

        #region Location

        /// <summary>
        /// Returns or sets where the appointment takes place. An occurrence that has no location
        /// of its own shows that of its recurrence root.
        /// </summary>
        public string Location
        {
            get
            {
                // Only null triggers the fallback: an occurrence whose location is "" shows ""
                // even when its root has a location.
                if (_location == null && this.IsOccurrence)
                {
                    // A root that is not an Appointment yields null here, and the getter then
                    // returns the occurrence's own null.
                    Appointment root = this.RecurrenceRoot as Appointment;

                    // Reads the root's field rather than its Location property, so the fallback
                    // goes up one level only.
                    if (root != null)
                        return root._location;
                }

                return _location;
            }
            set
            {
                // The comparison is against the field, not the getter. An occurrence showing its
                // root's "Room A" through the fallback still stores and notifies when set to "Room
                // A", because its own field is null.
                if (value != _location)
                {
                    // Captured before the overwrite so the notification carries both values.
                    object oldValue = _location;

                    _location = value;

                    // The data source is told before OnPropertyChanged is raised.
                    // OnPropertyChanged is still raised when InternalNotifyPropertyChanged returns
                    // early because there is no data source or the change is held back.
                    this.InternalNotifyPropertyChanged(LocationPropertyName, oldValue, _location);

                    this.OnPropertyChanged(LocationPropertyName);
                }
            }
        }

        #endregion // Location

        #region Methods

        /// <summary>
        /// The occurrence of the recurrence root that originally starts at originalStart, as its
        /// data source has it (a variance when there is one); null without a data source.
        /// </summary>
        internal static Appointment CreateOccurrence(Appointment recurrenceRoot, DateTime originalStart)
        {
            // Occurrences come only from the root's data source, so a root that is not attached to
            // one has none.
            ScheduleDataSource dataSource = recurrenceRoot.DataSource;

            if (dataSource == null)
                return null;

            return dataSource.GetAppointmentOccurrence(recurrenceRoot, originalStart);
        }

        internal override ActivityBase Clone()
        {
            Appointment clone = new Appointment();
            // InitializeFrom copies the ActivityBase state; the location is copied on the next
            // line.
            clone.InitializeFrom(this);
            // Copies the field, not the getter, so the clone of an occurrence with no location of
            // its own also has none and still falls back through its own root.
            clone._location = _location;

            return clone;
        }

        /// <summary>
        /// Tells the data source about a change, unless it holds the change back (an edit that is
        /// not ended yet).
        /// </summary>
        internal override void InternalNotifyPropertyChanged(string propertyName, object oldValue, object newValue, bool raiseEvent = true)
        {
            // An appointment that is not attached to a data source has nobody to notify.
            ScheduleDataSource dataSource = this.DataSource;

            if (dataSource == null)
                return;

            // When InternalNotifyPropertyChanging returns false, the change is not reported, and
            // the event below is not raised either.
            if (!dataSource.InternalNotifyPropertyChanging(this, propertyName, oldValue, newValue))
                return;

            dataSource.OnAppointmentPropertyChanged(this, Utils.ParseAppointmentProperty(propertyName), oldValue, newValue, raiseEvent);
        }

        internal override void SetMemberVariable(string propertyName, object value)
        {
            // Writes the field with no notification. Any other name is left to the base class.
            if (propertyName == LocationPropertyName)
            {
                _location = (string)value;
                return;
            }

            base.SetMemberVariable(propertyName, value);
        }

        #region Property values

        /// <summary>
        /// Location goes through its getter, so an occurrence reports its root's location here too.
        /// An AppointmentProperty that has no case returns null.
        /// </summary>
        internal object GetPropertyValue(AppointmentProperty property)
        {
            switch (property)
            {
                case AppointmentProperty.Id:
                    return this.Id;
                case AppointmentProperty.Subject:
                    return this.Subject;
                case AppointmentProperty.Location:
                    return this.Location;
                case AppointmentProperty.Description:
                    return this.Description;
                case AppointmentProperty.Start:
                    return this.Start;
                case AppointmentProperty.End:
                    return this.End;
                case AppointmentProperty.Recurrence:
                    return this.Recurrence;
                case AppointmentProperty.RecurrenceRoot:
                    return this.RecurrenceRoot;
                case AppointmentProperty.ResourceId:
                    return this.ResourceId;
                case AppointmentProperty.Resource:
                    return this.Resource;
                case AppointmentProperty.RecurrenceId:
                    return this.RecurrenceId;
                case AppointmentProperty.OriginalStart:
                    return this.OriginalStart;
                case AppointmentProperty.IsRemoved:
                    return this.IsRemoved;
                case AppointmentProperty.IsAllDay:
                    return this.IsAllDay;
            }

            return null;
        }

        /// <summary>
        /// Converts the value to the property's type and sets it. A value that cannot be converted
        /// or set (such as the resource of an occurrence) is reported through exception.
        /// </summary>
        internal void SetPropertyValue(AppointmentProperty property, object value, out Exception exception)
        {
            // Cleared first so the caller can treat a null exception as success.
            exception = null;

            try
            {
                switch (property)
                {
                    // These two take the value as it is, without ScheduleDataSource.Convert. A
                    // value of the wrong type throws InvalidCastException, which is caught below.
                    case AppointmentProperty.RecurrenceRoot:
                        this.RecurrenceRoot = (ActivityBase)value;
                        return;
                    case AppointmentProperty.Resource:
                        this.Resource = (ScheduleResource)value;
                        return;
                }

                // All other properties are converted first and then cast to their type. A
                // conversion or cast failure, or one thrown by a setter, lands in the catch.
                object converted = ScheduleDataSource.Convert(property, value);

                switch (property)
                {
                    case AppointmentProperty.Id:
                        this.Id = (string)converted;
                        break;
                    case AppointmentProperty.Subject:
                        this.Subject = (string)converted;
                        break;
                    case AppointmentProperty.Location:
                        this.Location = (string)converted;
                        break;
                    case AppointmentProperty.Description:
                        this.Description = (string)converted;
                        break;
                    case AppointmentProperty.Start:
                        this.Start = (DateTime)converted;
                        break;
                    case AppointmentProperty.End:
                        this.End = (DateTime)converted;
                        break;
                    case AppointmentProperty.Recurrence:
                        this.Recurrence = (string)converted;
                        break;
                    case AppointmentProperty.ResourceId:
                        this.ResourceId = (string)converted;
                        break;
                    case AppointmentProperty.RecurrenceId:
                        this.RecurrenceId = (string)converted;
                        break;
                    case AppointmentProperty.OriginalStart:
                        this.OriginalStart = (DateTime)converted;
                        break;
                    case AppointmentProperty.IsRemoved:
                        this.IsRemoved = (bool)converted;
                        break;
                    case AppointmentProperty.IsAllDay:
                        this.IsAllDay = (bool)converted;
                        break;
                }
            }
            catch (Exception e)
            {
                // Only one property is assigned per call, so a failure leaves the other properties
                // unchanged.
                exception = e;
            }
        }

        /// <summary>
        /// Sets a value read from the data object, without notifying anyone.
        /// </summary>
        internal void InitializePropertyValue(AppointmentProperty property, DateTime value)
        {
            // The DateTime overload passes the property by its enum name to the name-based
            // overload.
            this.InitializePropertyValue(property.ToString(), value);
        }

        /// <summary>
        /// Sets a value read from the data object, without notifying anyone.
        /// </summary>
        internal void InitializePropertyValue(AppointmentProperty property, string value)
        {
            // Location is written here as a field, with no notification. Any other property is
            // passed on by its enum name.
            if (property == AppointmentProperty.Location)
            {
                _location = value;
                return;
            }

            this.InitializePropertyValue(property.ToString(), value);
        }

        #endregion // Property values

        #endregion // Methods
    }
}
