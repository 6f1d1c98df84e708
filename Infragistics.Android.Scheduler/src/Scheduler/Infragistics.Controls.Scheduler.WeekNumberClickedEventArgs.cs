using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a week number tap: the public wrapper of the core's WeekNumberClickedEventArgs.
    /// </summary>
    public class WeekNumberClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs _implementation;

        static WeekNumberClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal WeekNumberClickedEventArgs(global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the month of the week.
        /// </summary>
        public int Month { get { return Implementation.Month; } }

        /// <summary>
        /// Gets the week number that was clicked.
        /// </summary>
        public int WeekNumber { get { return Implementation.WeekNumber; } }

        /// <summary>
        /// Gets the year of the week.
        /// </summary>
        public int Year { get { return Implementation.Year; } }
    }
}
