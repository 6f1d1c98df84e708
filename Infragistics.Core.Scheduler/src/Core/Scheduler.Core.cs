/*
 * Covers part of the scheduler's startup and view bookkeeping. Setup creates the view mode
 * manager, starts in month view and adds agenda view when MonthViewAgendaVisibility is Visible,
 * then initializes the default theme info and seeds the first-day-of-week override from the date
 * format provider. SetInitialScrollPositionOfViewModeIfNecessary acts once per view mode, guarded
 * by that mode's IsInitialScrollPositionSet flag; it brings the selected date into view and
 * records it as that mode's pending scroll date. OnPropertyChanged raises PropertyChanged and then
 * forwards the name with the old and new values to PropertyUpdatedOverride.
 */
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using Infragistics.Core;
using Infragistics.Scheduler.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;


#region Infragistics Source Cleanup (Region)



#pragma warning disable 414, 219 // disable unused variable warnings
#pragma warning disable CA1816 // For API Compatibility ignore rule that says Dispose method should call GC.SuppressFinalize

namespace Infragistics.Scheduler.Core
{
    internal partial class Scheduler : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        #region Members

        #region Trace Management

        /// <summary>
        /// Static, so one list is shared by every Scheduler instance.
        /// </summary>
        static List<string> _traceLog = new List<string>();

        #region SizeChangeInfo

        /// <summary>
        /// Value-type snapshot of the absolute height, width and internal view mode taken before a
        /// size change; assigning it copies all three fields.
        /// </summary>
        private struct SizeChangeInfo
        {
            #region Member Variables

            internal int AbsoluteHeightBeforeSizeChange;
            internal int AbsoluteWidthBeforeSizeChange;
            internal ViewModeInternal ViewModeInternal;

            #endregion //Member Variables

            #region Constructor

            internal SizeChangeInfo(int absoluteHeight, int absoluteWidth, ViewModeInternal viewModeInternal)
            {
                this.AbsoluteHeightBeforeSizeChange = absoluteHeight;
                this.AbsoluteWidthBeforeSizeChange = absoluteWidth;

                this.ViewModeInternal = viewModeInternal;
            }

            #endregion //Constructor
        }

        
        #endregion // SizeChangeInfo

        #endregion // Trace Management

        #endregion //Members

        #region Methods

        #region DateRange Navigation - Trigger correct scrollpos calculation & ensure selected day in new date area

        /// <summary>
        /// Any view mode other than these three passes through the switch unchanged. In each case
        /// the flag is set last, so a second call for the same mode does nothing even if
        /// SelectedDate has changed since.
        /// </summary>
        private void SetInitialScrollPositionOfViewModeIfNecessary(ViewModeInternal viewModeInternal)
        {
            SchedulerViewModeInfo viewModeInfo = this.ViewModeManager.GetViewModeInfo(viewModeInternal);
            switch(viewModeInternal)
            {
                case ViewModeInternal.AgendaView:
                    if (viewModeInfo.IsInitialScrollPositionSet == false)
                    {
                        // DateTime.MinValue counts as no selection and is replaced by
                        // DateTime.Now, which is local time including the time of day, before the
                        // view is brought to it.
                        if(this.SelectedDate == DateTime.MinValue)
                        {
                            this.SelectedDate = DateTime.Now;
                        }
                        this.EnsureDayVisibleInAgendaView(this.SelectedDate, false, true);
                        this._pendingAgendaViewScrollToDate = this.SelectedDate;
                        viewModeInfo.IsInitialScrollPositionSet = true;                        
                    }
                    break;
                case ViewModeInternal.MonthView:
                        if (viewModeInfo.IsInitialScrollPositionSet == false)
                        {
                            if (this.SelectedDate == DateTime.MinValue)
                            {
                                this.SelectedDate = DateTime.Now;
                            }
                            this.EnsureMonthVisibleInMonthView(this.SelectedDate, false);
                            this._pendingMonthViewScrollToDate = this.SelectedDate;
                            viewModeInfo.IsInitialScrollPositionSet = true;
                        }
                        break;
                case ViewModeInternal.DWView:
                    if (viewModeInfo.IsInitialScrollPositionSet == false)
                    {
                        if (this.SelectedDate == DateTime.MinValue)
                        {
                            this.SelectedDate = DateTime.Now;
                        }
                        this.EnsureDayVisibleInDayOrWeekView(this.SelectedDate, false);
                        this._pendingDWViewScrollToDate = this.SelectedDate;
                        viewModeInfo.IsInitialScrollPositionSet = true;
                    }
                    break;
            }            
            
        }

        #endregion // DateRange Navigation - Trigger correct scrollpos calculation & ensure selected day in new date area

        #region Setup()



        private void Setup()
        {
            // The manager must exist before SetViewMode and AddViewMode are called on it, and the
            // view mode field is set just before so both hold month view.
            this._viewModeManager = new SchedulerViewModeManager(this);

            this._viewMode = SchedulerViewMode.MonthView;
            this._viewModeManager.SetViewMode(this._viewMode);

            // Agenda view is added only if it is visible at the moment Setup runs.
            if (this.MonthViewAgendaVisibility == Visibility.Visible)
            {
                this._viewModeManager.AddViewMode(SchedulerViewMode.AgendaView);
            }


            SchedulerDefaultThemeInfo.Initialize();
            // The override starts at the provider's first day of week.
            this._firstDayOfWeekOverride = this.DateTimeFormatProvider.FirstDayOfWeek;
        }

        #endregion // Setup()

        #endregion // Methods

        #region INotifyPropertyChanged Members

        [JSSuppressWidgetMember]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        protected virtual void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // Copying the delegate to a local means the null check and the call see the same
            // handler list. Only the name reaches subscribers; the old and new values go only to
            // PropertyUpdatedOverride.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));

            // Runs whether or not anyone subscribed, and always after the handlers.
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        #endregion


    }
}

#pragma warning restore 414, 219 // restore unused variable warnings
#pragma warning restore CA1816 // For API Compatibility ignore rule that says Dispose method should call GC.SuppressFinalize

#endregion // Infragistics Source Cleanup (Region)
