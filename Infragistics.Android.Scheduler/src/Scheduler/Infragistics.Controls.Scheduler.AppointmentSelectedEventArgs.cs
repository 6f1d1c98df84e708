using System;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a appointment selection: the public wrapper of the core's AppointmentSelectedEventArgs.
    /// </summary>
    public class AppointmentSelectedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs _implementation;

        static AppointmentSelectedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal AppointmentSelectedEventArgs(global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the selected appointment.
        /// </summary>
        public Appointment SelectedAppointment { get { return Implementation.SelectedAppointment; } }

        /// <summary>
        /// Gets the date in which the appointment was selected.
        /// </summary>
        public DateTime SelectedInDate { get { return Implementation.SelectedInDate; } }

        /// <summary>
        /// Gets the view mode in which the appointment was selected.
        /// </summary>
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
