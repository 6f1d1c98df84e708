/*
 * Forwards the scheduler's events from its implementation object to Xamarin.Forms subscribers.
 * Each event keeps its own private delegate field. It attaches one forwarding method to the
 * implementation only while that field holds a handler, so this class adds at most one
 * subscription per event however many handlers there are. InitializeImplementation moves those
 * subscriptions when the implementation is swapped. The forwarding methods re-raise each event
 * with the scheduler as sender. Refresh and SuspendRefreshAndPerformAction only pass through, and
 * do nothing when there is no implementation.
 */
using System;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.XamarinForms;
using Infragistics.Scheduler.Data;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public partial class XamScheduler : ViewBase, IXFWidgetExternalObject
    {
        /// <summary>
        /// Keeps this rule: the current implementation carries a forwarder for exactly those events
        /// whose delegate field is non-null. It detaches from the old object, attaches to the new
        /// one, then stores it. Handlers added while no implementation existed were only kept in
        /// their fields and get attached here. Passing null only detaches. Passing the same object
        /// again detaches and then re-attaches, leaving one subscription per event.
        /// </summary>
        internal virtual void InitializeImplementation(IXamSchedulerImplementation newImpl)
        {
            // Captured before the assignment at the end, so the detach step works on the object
            // being replaced.
            var existingImplementation = this.Implementation;

            if( existingImplementation != null )
            {
                // Mirrors the add accessors, which attach a forwarder only while the field is
                // non-null, so only those forwarders are removed.
                if( this._appointmentClicked != null )
                    existingImplementation.AppointmentClicked -= this.OnAppointmentClicked;

                if( this._appointmentSelected != null )
                    existingImplementation.AppointmentSelected -= this.OnAppointmentSelected;

                if( this._dayClicked != null )
                    existingImplementation.DayClicked -= this.OnDayClicked;

                if( this._dayOfWeekHeaderClicked != null )
                    existingImplementation.DayOfWeekHeaderClicked -= this.OnDayOfWeekHeaderClicked;

                if( this._monthHeaderClicked != null )
                    existingImplementation.MonthHeaderClicked -= this.OnMonthHeaderClicked;

                if( this._selectedDateChanged != null )
                    existingImplementation.SelectedDateChanged -= this.OnSelectedDateChanged;

                if( this._timeSlotClicked != null )
                    existingImplementation.TimeSlotClicked -= this.OnTimeSlotClicked;

                if( this._timeSlotSelected != null )
                    existingImplementation.TimeSlotSelected -= this.OnTimeSlotSelected;

                if( this._weekNumberClicked != null )
                    existingImplementation.WeekNumberClicked -= this.OnWeekNumberClicked;
            }

            // Same checks as the detach step, so the new object gets exactly the forwarders for
            // events that currently have handlers.
            if( newImpl != null )
            {
                if( this._appointmentClicked != null )
                    newImpl.AppointmentClicked += this.OnAppointmentClicked;

                if( this._appointmentSelected != null )
                    newImpl.AppointmentSelected += this.OnAppointmentSelected;

                if( this._dayClicked != null )
                    newImpl.DayClicked += this.OnDayClicked;

                if( this._dayOfWeekHeaderClicked != null )
                    newImpl.DayOfWeekHeaderClicked += this.OnDayOfWeekHeaderClicked;

                if( this._monthHeaderClicked != null )
                    newImpl.MonthHeaderClicked += this.OnMonthHeaderClicked;

                if (this._selectedDateChanged != null)
                    newImpl.SelectedDateChanged += this.OnSelectedDateChanged;

                if( this._timeSlotClicked != null )
                    newImpl.TimeSlotClicked += this.OnTimeSlotClicked;

                if( this._timeSlotSelected != null )
                    newImpl.TimeSlotSelected += this.OnTimeSlotSelected;

                if( this._weekNumberClicked != null )
                    newImpl.WeekNumberClicked += this.OnWeekNumberClicked;
            }

            this._implementation = newImpl;
        }

        /// <summary>
        /// A no-op until an implementation is attached.
        /// </summary>
        public void Refresh()
        {
            if( this.Implementation != null )
                this.Implementation.Refresh();
        }

        /// <summary>
        /// With no implementation the action is not invoked at all, so callers cannot count on it
        /// having run.
        /// </summary>
        public void SuspendRefreshAndPerformAction(Action action)
        {
            if( this.Implementation != null )
                this.Implementation.SuspendRefreshAndPerformAction(action);
        }

        /// <summary>
        /// Re-raises with the scheduler, not the implementation, as sender and passes the same args
        /// object on. The null check avoids invoking an empty field.
        /// </summary>
        private void OnAppointmentClicked(object sender, AppointmentClickedEventArgs e)
        {
            if( this._appointmentClicked != null )
                this._appointmentClicked(this, e);
        }

        /// <summary>
        /// Example: adding handler A finds the field null, so once A is combined one forwarder is
        /// attached. Adding B finds the field already set and attaches nothing, and a single
        /// OnAppointmentClicked call then runs both. Removing B keeps the forwarder; removing A
        /// nulls the field and detaches it. If Implementation is null, only the field changes, and
        /// InitializeImplementation attaches the forwarder later.
        /// </summary>
        public event AppointmentClickedEventHandler AppointmentClicked
        {
            add
            {
                var hadHandlers = this._appointmentClicked != null;
                this._appointmentClicked += value;
                var hasHandlers = this._appointmentClicked != null;

                // Attaches only on the change from null to non-null; adding a null handler leaves
                // the field null and attaches nothing.
                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.AppointmentClicked += this.OnAppointmentClicked;
            }
            remove
            {
                var hadHandlers = this._appointmentClicked != null;
                this._appointmentClicked -= value;
                var hasHandlers = this._appointmentClicked != null;

                // Detaches only when this removal emptied the field. Removing a handler that was
                // never added leaves the field unchanged and detaches nothing.
                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.AppointmentClicked -= this.OnAppointmentClicked;
            }
        }

        /// <summary>
        /// Re-raises selection with the scheduler as sender, guarding against an empty field.
        /// </summary>
        private void OnAppointmentSelected(object sender, AppointmentSelectedEventArgs e)
        {
            if( this._appointmentSelected != null )
                this._appointmentSelected(this, e);
        }

        /// <summary>
        /// Same first-handler attach and last-handler detach as AppointmentClicked, applied to the
        /// selection forwarder.
        /// </summary>
        public event AppointmentSelectedEventHandler AppointmentSelected
        {
            add
            {
                var hadHandlers = this._appointmentSelected != null;
                this._appointmentSelected += value;
                var hasHandlers = this._appointmentSelected != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.AppointmentSelected += this.OnAppointmentSelected;
            }
            remove
            {
                var hadHandlers = this._appointmentSelected != null;
                this._appointmentSelected -= value;
                var hasHandlers = this._appointmentSelected != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.AppointmentSelected -= this.OnAppointmentSelected;
            }
        }

        /// <summary>
        /// Forwards a day click with the scheduler as sender, passing the args through unchanged.
        /// </summary>
        private void OnDayClicked(object sender, DayClickedEventArgs e)
        {
            if( this._dayClicked != null )
                this._dayClicked(this, e);
        }

        /// <summary>
        /// One forwarder is attached to the implementation when the first handler arrives, and
        /// detached when the last one leaves.
        /// </summary>
        public event DayClickedEventHandler DayClicked
        {
            add
            {
                var hadHandlers = this._dayClicked != null;
                this._dayClicked += value;
                var hasHandlers = this._dayClicked != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.DayClicked += this.OnDayClicked;
            }

            remove
            {
                var hadHandlers = this._dayClicked != null;
                this._dayClicked -= value;
                var hasHandlers = this._dayClicked != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.DayClicked -= this.OnDayClicked;
            }
        }

        /// <summary>
        /// Re-raises the header click with the scheduler as sender, guarding against an empty
        /// field.
        /// </summary>
        private void OnDayOfWeekHeaderClicked(object sender, DayOfWeekHeaderClickedEventArgs e)
        {
            if( this._dayOfWeekHeaderClicked != null )
                this._dayOfWeekHeaderClicked(this, e);
        }

        /// <summary>
        /// Uses the same transition checks, so the implementation holds at most one forwarder for
        /// this event.
        /// </summary>
        public event DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked
        {
            add
            {
                var hadHandlers = this._dayOfWeekHeaderClicked != null;
                this._dayOfWeekHeaderClicked += value;
                var hasHandlers = this._dayOfWeekHeaderClicked != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.DayOfWeekHeaderClicked += this.OnDayOfWeekHeaderClicked;
            }
            remove
            {
                var hadHandlers = this._dayOfWeekHeaderClicked != null;
                this._dayOfWeekHeaderClicked -= value;
                var hasHandlers = this._dayOfWeekHeaderClicked != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.DayOfWeekHeaderClicked -= this.OnDayOfWeekHeaderClicked;
            }
        }

        /// <summary>
        /// Forwards the month-header click with the scheduler as sender, passing the args through
        /// unchanged.
        /// </summary>
        private void OnMonthHeaderClicked(object sender, MonthHeaderClickedEventArgs e)
        {
            if( this._monthHeaderClicked != null )
                this._monthHeaderClicked(this, e);
        }

        /// <summary>
        /// Marked Obsolete, so subscribing produces a compiler warning, but the forwarding works as
        /// it does for the other events.
        /// </summary>
        [Obsolete("The MonthHeaderClicked event should not be used. It will likely be replaced by a different event as part of new features delivered in a future release.")]
        public event MonthHeaderClickedEventHandler MonthHeaderClicked
        {
            add
            {
                var hadHandlers = this._monthHeaderClicked != null;
                this._monthHeaderClicked += value;
                var hasHandlers = this._monthHeaderClicked != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.MonthHeaderClicked += this.OnMonthHeaderClicked;
            }
            remove
            {
                var hadHandlers = this._monthHeaderClicked != null;
                this._monthHeaderClicked -= value;
                var hasHandlers = this._monthHeaderClicked != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.MonthHeaderClicked -= this.OnMonthHeaderClicked;
            }
        }

        /// <summary>
        /// Re-raises the date change with the scheduler as sender, guarding against an empty field.
        /// </summary>
        private void OnSelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
            if (this._selectedDateChanged != null)
                this._selectedDateChanged(this, e);
        }

        /// <summary>
        /// The forwarder is attached on the first handler and detached on the last.
        /// InitializeImplementation also moves it when the implementation changes.
        /// </summary>
        public event SelectedDateChangedEventHandler SelectedDateChanged
        {
            add
            {
                var hadHandlers = this._selectedDateChanged != null;
                this._selectedDateChanged += value;
                var hasHandlers = this._selectedDateChanged != null;

                if (hasHandlers && !hadHandlers && this.Implementation != null)
                    this.Implementation.SelectedDateChanged += this.OnSelectedDateChanged;
            }
            remove
            {
                var hadHandlers = this._selectedDateChanged != null;
                this._selectedDateChanged -= value;
                var hasHandlers = this._selectedDateChanged != null;

                if (!hasHandlers && hadHandlers && this.Implementation != null)
                    this.Implementation.SelectedDateChanged -= this.OnSelectedDateChanged;
            }
        }

        /// <summary>
        /// Forwards a time-slot click with the scheduler as sender. Handlers receive the same args
        /// object, so an AllowSelection change reaches its core object.
        /// </summary>
        private void OnTimeSlotClicked(object sender, TimeSlotClickedEventArgs e)
        {
            if( this._timeSlotClicked != null )
                this._timeSlotClicked(this, e);
        }

        /// <summary>
        /// Uses the same transition checks, so adding or removing extra handlers never touches the
        /// implementation's subscription.
        /// </summary>
        public event TimeSlotClickedEventHandler TimeSlotClicked
        {
            add
            {
                var hadHandlers = this._timeSlotClicked != null;
                this._timeSlotClicked += value;
                var hasHandlers = this._timeSlotClicked != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.TimeSlotClicked += this.OnTimeSlotClicked;
            }
            remove
            {
                var hadHandlers = this._timeSlotClicked != null;
                this._timeSlotClicked -= value;
                var hasHandlers = this._timeSlotClicked != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.TimeSlotClicked -= this.OnTimeSlotClicked;
            }
        }

        /// <summary>
        /// Re-raises time-slot selection with the scheduler as sender, guarding against an empty
        /// field.
        /// </summary>
        private void OnTimeSlotSelected(object sender, TimeSlotSelectedEventArgs e)
        {
            if( this._timeSlotSelected != null )
                this._timeSlotSelected(this, e);
        }

        /// <summary>
        /// One forwarder is attached per implementation while at least one handler exists.
        /// </summary>
        public event TimeSlotSelectedEventHandler TimeSlotSelected
        {
            add
            {
                var hadHandlers = this._timeSlotSelected != null;
                this._timeSlotSelected += value;
                var hasHandlers = this._timeSlotSelected != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.TimeSlotSelected += this.OnTimeSlotSelected;
            }
            remove
            {
                var hadHandlers = this._timeSlotSelected != null;
                this._timeSlotSelected -= value;
                var hasHandlers = this._timeSlotSelected != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.TimeSlotSelected -= this.OnTimeSlotSelected;
            }
        }

        /// <summary>
        /// Forwards a week-number click with the scheduler as sender, passing the args through
        /// unchanged.
        /// </summary>
        private void OnWeekNumberClicked(object sender, WeekNumberClickedEventArgs e)
        {
            if( this._weekNumberClicked != null )
                this._weekNumberClicked(this, e);
        }

        /// <summary>
        /// Uses the same first-handler attach and last-handler detach as the other events, and
        /// InitializeImplementation keeps it in step when the implementation is swapped.
        /// </summary>
        public event WeekNumberClickedEventHandler WeekNumberClicked
        {
            add
            {
                var hadHandlers = this._weekNumberClicked != null;
                this._weekNumberClicked += value;
                var hasHandlers = this._weekNumberClicked != null;

                if( hasHandlers && !hadHandlers && this.Implementation != null )
                    this.Implementation.WeekNumberClicked += this.OnWeekNumberClicked;
            }
            remove
            {
                var hadHandlers = this._weekNumberClicked != null;
                this._weekNumberClicked -= value;
                var hasHandlers = this._weekNumberClicked != null;

                if( !hasHandlers && hadHandlers && this.Implementation != null )
                    this.Implementation.WeekNumberClicked -= this.OnWeekNumberClicked;
            }
        }
    }
}
