using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a month header tap: the public wrapper of the core's MonthHeaderClickedEventArgs.
    /// </summary>
    public class MonthHeaderClickedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs _implementation;

        static MonthHeaderClickedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal MonthHeaderClickedEventArgs(global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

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
