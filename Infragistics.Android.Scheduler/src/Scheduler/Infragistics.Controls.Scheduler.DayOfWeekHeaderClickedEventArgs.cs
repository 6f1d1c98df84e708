using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a day-of-week header tap: the public wrapper of the core's DayOfWeekHeaderClickedEventArgs.
    /// </summary>
    public class DayOfWeekHeaderClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs _implementation;

        static DayOfWeekHeaderClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal DayOfWeekHeaderClickedEventArgs(global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the day of the week of the header.
        /// </summary>
        public int DayOfWeek { get { return Implementation.DayOfWeek; } }

        /// <summary>
        /// Gets the month of the header.
        /// </summary>
        public int Month { get { return Implementation.Month; } }

        /// <summary>
        /// Gets the year of the header.
        /// </summary>
        public int Year { get { return Implementation.Year; } }
    }
}
