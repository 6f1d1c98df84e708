using System;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a appointment tap: the public wrapper of the core's AppointmentClickedEventArgs.
    /// </summary>
    public class AppointmentClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs _implementation;

        static AppointmentClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal AppointmentClickedEventArgs(global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets or sets whether the clicked appointment is selected after the event.
        /// </summary>
        public bool AllowSelection { get { return Implementation.AllowSelection; } set { Implementation.AllowSelection = value; } }

        /// <summary>
        /// Gets the appointment that was clicked.
        /// </summary>
        public Appointment ClickedAppointment { get { return Implementation.ClickedAppointment; } }

        /// <summary>
        /// Gets the date in which the appointment was clicked.
        /// </summary>
        public DateTime ClickedInDate { get { return Implementation.ClickedInDate; } }

        /// <summary>
        /// Gets the view mode in which the appointment was clicked.
        /// </summary>
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
