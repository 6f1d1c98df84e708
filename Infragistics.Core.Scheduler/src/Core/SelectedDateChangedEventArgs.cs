/*
 * Carries a newly selected date to event handlers, and lets the platform layer attach, or build on
 * demand, the wrapper objects that stand for these arguments outside the core.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Scheduler.Core
{
    [XamWidget]
    [DontObfuscate]
    internal class SelectedDateChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets the date that is now selected.
        /// </summary>
        public DateTime SelectedDate { get; internal set; }


        #region Event Args Internal Members

        /// <summary>
        /// Held weakly so the attached wrapper can be collected; once it is gone the getter returns
        /// null and the interface property falls back to the factory.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }

                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // Prefers a wrapper attached earlier and otherwise asks the factory to create one from
            // this instance.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // Event Args Internal Members
    }
}
