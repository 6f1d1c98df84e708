/*
 * Wraps a core selected-date-changed event object and exposes its one value, the selected date,
 * read through on each access. The internal constructor links the wrapper and the core object in
 * both directions.
 */
using System;

using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class SelectedDateChangedEventArgs : EventArgs, IXFWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs _implementation;

        /// <summary>
        /// Triggers the registration static constructor before this type's first use.
        /// </summary>
        static SelectedDateChangedEventArgs()
        {
            CTLXFExternalObjectRegistration.Init();
        }

        public SelectedDateChangedEventArgs()
            : this(new global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs())
        {
        }

        /// <summary>
        /// Used by the factory registered for the core SelectedDateChangedEventArgs type, and by
        /// the public constructor.
        /// </summary>
        internal SelectedDateChangedEventArgs(global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.XfExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs Implementation
        {
            get { return _implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get { return Implementation; }
        }

        public DateTime SelectedDate { get { return Implementation.SelectedDate; } }
    }
}
