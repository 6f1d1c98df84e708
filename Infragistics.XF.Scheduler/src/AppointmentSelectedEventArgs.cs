/*
 * Wraps a core appointment-selected event object so Xamarin.Forms handlers can read the selected
 * appointment, its date and the view mode. All properties are read-only and read through to the
 * wrapped object on each access.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class AppointmentSelectedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs _implementation;

        /// <summary>
        /// Calling Init runs the registration static constructor once, which fills the factory
        /// table that turns core selected-args into this wrapper.
        /// </summary>
        static AppointmentSelectedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public AppointmentSelectedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs())
        {
        }

        /// <summary>
        /// Leaves the core object and its wrapper pointing at each other. The parameterless
        /// constructor also ends up here, with a fresh core object.
        /// </summary>
        internal AppointmentSelectedEventArgs( global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs impl )
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs Implementation { get { return _implementation; } }
        object IXFWidgetExternalObject.XFInternalObject { get { return Implementation; } }
        public Appointment SelectedAppointment { get { return Implementation.SelectedAppointment; } }
        public DateTime SelectedInDate { get { return Implementation.SelectedInDate; } }
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
