using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event argument of a change of the selected date: the public wrapper of the core's SelectedDateChangedEventArgs.
    /// </summary>
    public class SelectedDateChangedEventArgs : EventArgs, IWidgetExternalObject
    {
        internal readonly global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs _implementation;

        static SelectedDateChangedEventArgs()
        {
            CTLExternalObjectRegistration.Init();
        }

        internal SelectedDateChangedEventArgs(global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs impl)
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }

        internal global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs Implementation { get { return _implementation; } }

        object IWidgetExternalObject.InternalObject { get { return Implementation; } }

        /// <summary>
        /// Gets the new selected date.
        /// </summary>
        public DateTime SelectedDate { get { return Implementation.SelectedDate; } }
    }
}
