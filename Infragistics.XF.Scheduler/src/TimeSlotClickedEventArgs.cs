/*
 * Wraps a core time-slot-clicked event object and exposes the clicked date, resource, time range
 * and view mode, plus a writable AllowSelection flag. Every property goes straight to the wrapped
 * object. Construction links the wrapper and the core object in both directions.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class TimeSlotClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor, so the core-to-wrapper factory table
        /// exists before this type is first used.
        /// </summary>
        static TimeSlotClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public TimeSlotClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs())
        {
        }

        internal TimeSlotClickedEventArgs(global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        /// <summary>
        /// The setter stores into the core object, so a handler's choice is kept there rather than
        /// in this wrapper.
        /// </summary>
        public bool AllowSelection { get { return Implementation.AllowSelection; } set { Implementation.AllowSelection = value; } }
        public DateTime ClickedInDate { get { return Implementation.ClickedInDate; } }
        public ScheduleResource ClickedInResource { get { return Implementation.ClickedInResource; } }
        public TimeRange ClickedTimeRange { get { return Implementation.ClickedTimeRange; } }
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
