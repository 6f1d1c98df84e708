/*
 * Wraps a core week-number-clicked event object and exposes the month, week number and year as
 * integers read through from it. Construction links the wrapper and the core object in both
 * directions.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class WeekNumberClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor before this type's first use.
        /// </summary>
        static WeekNumberClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public WeekNumberClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs())
        {
        }

        internal WeekNumberClickedEventArgs(global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        /// <summary>
        /// All three values pass through unchanged; this wrapper does no date arithmetic to derive
        /// them.
        /// </summary>
        public int Month { get { return Implementation.Month; } }
        public int WeekNumber { get { return Implementation.WeekNumber; } }
        public int Year { get { return Implementation.Year; } }
    }
}
