/*
 * Wraps a core day-clicked event object and exposes the clicked date and the view mode as
 * read-only properties that read through to it. Construction links the wrapper and the core object
 * to each other.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class DayClickedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.DayClickedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration class's static constructor, so the core-to-wrapper factory
        /// table is in place before this type is first used.
        /// </summary>
        static DayClickedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public DayClickedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.DayClickedEventArgs())
        {
        }

        /// <summary>
        /// Used by the registered factory and by the public constructor. Both paths leave the core
        /// object pointing back at this wrapper.
        /// </summary>
        internal DayClickedEventArgs(global::Infragistics.Scheduler.Core.DayClickedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.DayClickedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return this.Implementation; }
        }


        public DateTime ClickedDate { get { return this.Implementation.ClickedDate; } }
        public SchedulerViewMode ViewMode { get { return this.Implementation.ViewMode; } }
    }
}
