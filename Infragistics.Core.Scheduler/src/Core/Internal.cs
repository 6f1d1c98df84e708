/*
 * Defines the pattern set used by the .NET range formatter and five event-argument types for
 * clicks and selections in the scheduler. Each event-args type pairs its data properties with the
 * same two links to outside objects: ExternalObject, held strongly, and XfExternalObject, held
 * only through a WeakReference. The explicit IWidgetInternalObject and IXFWidgetInternalObject
 * properties return the stored link when one is present. Otherwise they fall back to
 * ExternalObjectFactory and do not store what it returns.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Scheduler.Core
{
    #region DateRangeFormats

    /// <summary>
    /// The four patterns FormatRange works with: Full for a whole date, SameMonth and SameYear
    /// carrying the quoted range token, and MonthDayPattern for single days and for each end of a
    /// range.
    /// </summary>
    internal class DateRangeFormats
    {
        #region Properties

        public string SameMonth { get; set; }
        public string SameYear { get; set; }
        public string Full { get; set; }
        public string MonthDayPattern { get; set; }

        #endregion // Properties
    }

    #endregion // DateRangeFormats

    #region EventArgs

    /// <summary>
    /// AllowSelection has a public setter while the other properties are set internally, so it is
    /// the one value a handler can change.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal class AppointmentClickedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets/sets whether the appointment should be selected
        /// </summary>
        public bool AllowSelection { get; set; }

        /// <summary>
        /// Gets the <see cref="Appointment"/> that was clicked.
        /// </summary>
        public Appointment ClickedAppointment { get; internal set; }

        /// <summary>
        /// Gets the <see cref="DateTime"/> of the <see cref="Appointment"/> that was clicked.
        /// </summary>
        public DateTime ClickedInDate { get; internal set; }

        /// <summary>
        /// Gets the <see cref="SchedulerViewMode"/> of the active view.
        /// </summary>
        public SchedulerViewMode ViewMode { get; internal set; }

        #region Event Args Internal Members

        /// <summary>
        /// Weak link, so these arguments do not keep the outside object alive; its Target becomes
        /// null once that object is collected.
        /// </summary>
        private WeakReference _xfExternalObject;
        /// <summary>
        /// Strong reference, unlike the weakly held XfExternalObject.
        /// </summary>
        internal object ExternalObject;

        /// <summary>
        /// Reads null both when nothing was set and when the target was collected; assigning null
        /// clears the WeakReference instead of wrapping null.
        /// </summary>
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

        /// <summary>
        /// Falls back to ExternalObjectFactory.XfFromInternal(this) whenever the weak target is
        /// absent; the result is not stored, so the next read calls the factory again.
        /// </summary>
        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        /// <summary>
        /// Same fallback for the strong link, through ExternalObjectFactory.NativeFromInternal.
        /// </summary>
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // Event Args Internal Members
    }

    /// <summary>
    /// Carries the selected appointment, the date it was selected in and the active view mode,
    /// followed by the same external-object links as the click arguments.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal class AppointmentSelectedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets the selected appointment.
        /// </summary>
        public Appointment SelectedAppointment { get; internal set; }

        /// <summary>
        /// Gets the <see cref="DateTime"/> of the <see cref="Appointment"/> that was selected.
        /// </summary>
        public DateTime SelectedInDate { get; internal set; }

        /// <summary>
        /// Gets the <see cref="SchedulerViewMode"/> of the active view.
        /// </summary>
        public SchedulerViewMode ViewMode { get; internal set; }


        #region Event Args Internal Members

        /// <summary>
        /// Held weakly, so a collected target reads back as null.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        /// <summary>
        /// Null when unset or collected; setting null drops the WeakReference.
        /// </summary>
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

        /// <summary>
        /// Falls back to the factory each time the weak target is missing.
        /// </summary>
        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        /// <summary>
        /// Falls back to ExternalObjectFactory.NativeFromInternal while ExternalObject is null.
        /// </summary>
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // Event Args Internal Members
    }

    /// <summary>
    /// Carries only the clicked date and the view mode, with no appointment.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal class DayClickedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets the <see cref="DateTime"/> that was clicked.
        /// </summary>
        public DateTime ClickedDate { get; internal set; }

        /// <summary>
        /// Gets the <see cref="SchedulerViewMode"/> of the active view.
        /// </summary>
        public SchedulerViewMode ViewMode { get; internal set; }

        #region Event Args Internal Members

        /// <summary>
        /// Weak link whose Target turns null after collection.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        /// <summary>
        /// Null when never set or already collected.
        /// </summary>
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

        /// <summary>
        /// Factory result is returned but not kept.
        /// </summary>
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

    /// <summary>
    /// DayOfWeek here is an int rather than the System.DayOfWeek enum; Year and Month identify the
    /// calendar page that was shown.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal class DayOfWeekHeaderClickedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets the year of the calendar used to display the clicked header.
        /// </summary>
        public int Year { get; internal set; }

        /// <summary>
        /// Gets the month.
        /// </summary>
        public int Month { get; internal set; }

        /// <summary>
        /// Gets the integer value representing the day of week this header represents.
        /// </summary>
        public int DayOfWeek { get; internal set; }

        #region Event Args Internal Members

        /// <summary>
        /// Weak link that does not keep its target alive.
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

        /// <summary>
        /// Falls back to ExternalObjectFactory while the weak target is absent.
        /// </summary>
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

    /// <summary>
    /// Identifies the clicked month header by year and month number alone.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal class MonthHeaderClickedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Gets the year.
        /// </summary>
        public int Year { get; internal set; }

        /// <summary>
        /// Gets the month.
        /// </summary>
        public int Month { get; internal set; }

        #region Event Args Internal Members

        /// <summary>
        /// Weak link; reads null once the target is collected.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        /// <summary>
        /// Setting null clears the link rather than wrapping null.
        /// </summary>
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

        /// <summary>
        /// Each read without a live target calls the factory again.
        /// </summary>
        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        /// <summary>
        /// Strong-link counterpart, with the same fallback to ExternalObjectFactory.
        /// </summary>
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // Event Args Internal Members
    }

    #endregion // EventArgs
}
