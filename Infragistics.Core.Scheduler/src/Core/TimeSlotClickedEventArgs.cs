using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Scheduler.Core
{
    [XamWidget]
    [DontObfuscate]
    internal class TimeSlotClickedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets/sets whether the clicked time slot should be selected
        /// </summary>
        public bool AllowSelection { get; set; }

        /// <summary>
        /// Gets the time of day range of the time slot that was clicked.
        /// </summary>
        public TimeRange ClickedTimeRange { get; internal set; }

        /// <summary>
        /// Gets the date of the column in which the time slot was clicked.
        /// </summary>
        public DateTime ClickedInDate { get; internal set; }

        /// <summary>
        /// Gets the <see cref="ScheduleResource"/> of the column in which the time slot was clicked,
        /// or null when the activities are not grouped by resource.
        /// </summary>
        public ScheduleResource ClickedInResource { get; internal set; }

        /// <summary>
        /// Gets the <see cref="SchedulerViewMode"/> of the active view.
        /// </summary>
        public SchedulerViewMode ViewMode { get; internal set; }


        #region Event Args Internal Members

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
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // Event Args Internal Members
    }
}
