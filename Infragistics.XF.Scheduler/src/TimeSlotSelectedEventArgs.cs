/*
 * Wraps a core time-slot-selected event object and exposes the selected date, resource, time range
 * and view mode as read-only properties read through from it. Construction links the wrapper and
 * the core object in both directions.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class TimeSlotSelectedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor, so the factory table is filled before this
        /// type is first used.
        /// </summary>
        static TimeSlotSelectedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public TimeSlotSelectedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs())
        {
        }

        /// <summary>
        /// Reached from the registered factory and from the public constructor. Either way, the
        /// core object ends up pointing back at this wrapper.
        /// </summary>
        internal TimeSlotSelectedEventArgs(global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        public DateTime SelectedInDate { get { return Implementation.SelectedInDate; } }
        public ScheduleResource SelectedInResource { get { return Implementation.SelectedInResource; } }
        public TimeRange SelectedTimeRange { get { return Implementation.SelectedTimeRange; } }
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
