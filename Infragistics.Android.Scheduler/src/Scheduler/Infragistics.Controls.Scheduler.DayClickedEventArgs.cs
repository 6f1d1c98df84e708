using System;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a day tap: the public wrapper of the core's DayClickedEventArgs.
    /// </summary>
    public class DayClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.DayClickedEventArgs _implementation;

        static DayClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal DayClickedEventArgs(global::Infragistics.Scheduler.Core.DayClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.DayClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the date that was clicked.
        /// </summary>
        public DateTime ClickedDate { get { return Implementation.ClickedDate; } }

        /// <summary>
        /// Gets the view mode in which the day was clicked.
        /// </summary>
        public SchedulerViewMode ViewMode { get { return Implementation.ViewMode; } }
    }
}
