/*
 * Wraps a core appointment-clicked event object for Xamarin.Forms handlers. Each property reads
 * straight through to the wrapped object, and AllowSelection also writes through, so nothing is
 * copied into the wrapper. Both constructors end with the core object pointing back at this
 * wrapper.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class AppointmentClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs _implementation;

        /// <summary>
        /// Calling Init makes the registration class's static constructor run, so the
        /// core-to-wrapper factory table is filled before any wrapper of this type exists.
        /// </summary>
        static AppointmentClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public AppointmentClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs())
        {
        }

        internal AppointmentClickedEventArgs( global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs impl )
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs Implementation { get { return _implementation; } }
        object IXFWidgetExternalObject.XFInternalObject { get { return Implementation; } }
        /// <summary>
        /// The setter stores into the core object, so a value set by a handler is held there and
        /// not in this wrapper.
        /// </summary>
        public bool AllowSelection { get { return Implementation.AllowSelection; } set { Implementation.AllowSelection = value; } }
        public Appointment ClickedAppointment { get { return Implementation.ClickedAppointment; } }
        public DateTime ClickedInDate { get { return Implementation.ClickedInDate; } }
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
