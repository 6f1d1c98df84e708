using System;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a time slot selection: the public wrapper of the core's TimeSlotSelectedEventArgs.
    /// </summary>
    public class TimeSlotSelectedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs _implementation;

        static TimeSlotSelectedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal TimeSlotSelectedEventArgs(global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the date of the selected time slot.
        /// </summary>
        public DateTime SelectedInDate { get { return Implementation.SelectedInDate; } }

        /// <summary>
        /// Gets the resource of the selected time slot.
        /// </summary>
        public ScheduleResource SelectedInResource { get { return Implementation.SelectedInResource; } }

        /// <summary>
        /// Gets the time range of the selected time slot.
        /// </summary>
        public TimeRange SelectedTimeRange { get { return Implementation.SelectedTimeRange; } }

        /// <summary>
        /// Gets the view mode in which the time slot was selected.
        /// </summary>
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
