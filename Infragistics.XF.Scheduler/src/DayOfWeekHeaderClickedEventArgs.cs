/*
 * Wraps a core day-of-week-header-clicked event object and exposes the day of week, month and year
 * as plain integers read through from it. The internal constructor links the wrapper and the core
 * object in both directions.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class DayOfWeekHeaderClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor before this type's first use.
        /// </summary>
        static DayOfWeekHeaderClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public DayOfWeekHeaderClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs())
        {
        }

        internal DayOfWeekHeaderClickedEventArgs(global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }


        /// <summary>
        /// Returned as an int, exactly as the core object reports it; no mapping to
        /// System.DayOfWeek happens here.
        /// </summary>
        public int DayOfWeek { get { return this.Implementation.DayOfWeek; } }
        public int Month { get { return this.Implementation.Month; } }
        public int Year { get { return this.Implementation.Year; } }
    }
}
