/*
 * Wraps a core month-header-clicked event object and exposes the month and year as integers read
 * through from it. Both constructors end with the core object pointing back at this wrapper.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class MonthHeaderClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor, so the factory table is filled before this
        /// type is first used.
        /// </summary>
        static MonthHeaderClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public MonthHeaderClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs())
        {
        }

        /// <summary>
        /// Reached from the registered factory when a core month-header object needs a wrapper, and
        /// from the public constructor with a fresh core object.
        /// </summary>
        internal MonthHeaderClickedEventArgs(global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        public int Month { get { return Implementation.Month; } }
        public int Year { get { return Implementation.Year; } }
    }
}
