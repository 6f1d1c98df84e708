/*
 * Event argument types that report a change on a scheduler activity or resource. The generic base
 * carries the changed activity, the property identifier, and the old and new values boxed as
 * object. The appointment subclass fixes those types to Appointment and AppointmentProperty and
 * adds HasRecurrenceChanged to decide whether the whole recurrence must be rebuilt. The resource
 * variant records only the resource and the property. All values are set in the internal
 * constructors and stay read-only afterwards through private setters.
 */
using System;

namespace Infragistics.Scheduler.Data
{
    #region ActivityChangedEventArgs<T, U> Class

    /// <summary>
    /// T is limited to ActivityBase subclasses; U is left open so each activity kind can supply its
    /// own property enum.
    /// </summary>
    internal class ActivityChangedEventArgs<T, U> : EventArgs where T : ActivityBase
    {
        internal ActivityChangedEventArgs(T activity, U property, object oldValue, object newValue)
        {
            this.Activity = activity;
            this.Property = property;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public T Activity
        {
            get;
            private set;
        }

        public U Property
        {
            get;
            private set;
        }

        public object OldValue
        {
            get;
            private set;
        }

        public object NewValue
        {
            get;
            private set;
        }
    }

    #endregion

    #region AppointmentPropertyChangedEventArgs Class

    internal class AppointmentPropertyChangedEventArgs : ActivityChangedEventArgs<Appointment, AppointmentProperty>
	{
        internal AppointmentPropertyChangedEventArgs(Appointment appointment, AppointmentProperty property, object oldValue, object newValue)
            :base(appointment, property, oldValue, newValue)
        {
        }

        #region HasRecurrenceChanged...

        /// <summary>
        /// Gets a boolean indicating whether the recurrence for this appointment has changed, and as
        /// such all of the appointment's occurrences need to be invalidated. Returns true if the
        /// Activity is a recurrance root, or if the prop that changed was Recurrence.
        /// </summary>
        public bool HasRecurrenceChanged
        {
            get
            {
                // The root check comes first, so for a recurrence root any property change answers
                // true; other appointments answer true only when Recurrence itself changed.
                if (this.Activity.IsRecurrenceRoot)
                {
                    return true;
                }
                else if(this.Property == AppointmentProperty.Recurrence)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion HasRecurrenceChanged
    }

    #endregion

    #region ResourcePropertyChangedEventArgs Class

    internal class ResourcePropertyChangedEventArgs : EventArgs
	{
        internal ResourcePropertyChangedEventArgs(ScheduleResource resource, ScheduleResourceProperty property, DayOfWeek? dayOfWeek)
        {
            this.Resource = resource;
            this.Property = property;
        }

        public ScheduleResource Resource
        {
            get;
            private set;
        }


        public ScheduleResourceProperty Property
        {
            get;
            private set;
        }
    }

    #endregion
}
