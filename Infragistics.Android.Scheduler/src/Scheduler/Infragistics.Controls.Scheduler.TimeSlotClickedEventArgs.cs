using System;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a time slot tap: the public wrapper of the core's TimeSlotClickedEventArgs.
    /// </summary>
    public class TimeSlotClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs _implementation;

        static TimeSlotClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal TimeSlotClickedEventArgs(global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets or sets whether the clicked time slot is selected after the event.
        /// </summary>
        public bool AllowSelection { get { return Implementation.AllowSelection; } set { Implementation.AllowSelection = value; } }

        /// <summary>
        /// Gets the date of the clicked time slot.
        /// </summary>
        public DateTime ClickedInDate { get { return Implementation.ClickedInDate; } }

        /// <summary>
        /// Gets the resource of the clicked time slot.
        /// </summary>
        public ScheduleResource ClickedInResource { get { return Implementation.ClickedInResource; } }

        /// <summary>
        /// Gets the time range of the clicked time slot.
        /// </summary>
        public TimeRange ClickedTimeRange { get { return Implementation.ClickedTimeRange; } }

        /// <summary>
        /// Gets the view mode in which the time slot was clicked.
        /// </summary>
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
