/*
 * Reacts to a change in one of the scheduler's public properties by updating the view mode manager
 * and the native view, and then redrawing. One switch on the property name holds the logic. Most
 * case groups first check that the view the property belongs to is among the manager's view modes,
 * so settings for a view that is not shown cause no work. Colour-only properties lead to a
 * Refresh. Fonts, visibility, spacing, ranges and modes lead to a RefreshLayout limited to the
 * affected view modes. Every redraw here is preceded by BypassLayoutOptimizations. Several
 * branches store a pending scroll-to date for the DW view or the month view, so the rebuilt layout
 * can return to the date that was showing.
 */
using Infragistics.Scheduler.Data;
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Scheduler.Core
{
    internal partial class Scheduler : IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Called when a property of the scheduler has been updated.
        /// </summary>
        /// <param name="propertyName">The name of the property that was updated.</param>
        /// <param name="oldValue">The value that was previously held by the property.</param>
        /// <param name="newValue">The value that the property now holds.</param>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            // There is no default label, so a property name not listed below is ignored and
            // triggers no redraw.
            switch (propertyName)
            {
                case (Scheduler.ViewModePropertyName):
                    {
                        // Both the old and the new public modes are mapped to internal modes. The
                        // comparison further down is between internal modes, because that decides
                        // whether the native view must swap its primary view.
                        ViewModeInternal oldViewMode = SchedulerViewModeManager.ViewModeInternalFromViewModePublic((SchedulerViewMode)oldValue);
                        SchedulerViewMode newViewModePublic = (SchedulerViewMode)newValue;
                        ViewModeInternal newViewModeInternal = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(newViewModePublic);
                        // update the view mode manager
                        this.ViewModeManager.SetViewMode(newViewModePublic);
                        // The native view is told to switch its primary view only when the
                        // internal mode changes. If the mode stays DWView, the same native view is
                        // kept and only the date it is scrolled to is recorded, so the relayout
                        // below can scroll back to it.
                        if (oldViewMode != newViewModeInternal)
                        {
                            this.NativeView.OnPrimaryViewModeChanged(newViewModeInternal);
                        }
                        else if (newViewModeInternal == ViewModeInternal.DWView)
                        {
                            this._pendingDWViewScrollToDate = GetDWViewScrollToDate();
                        }

                        // The agenda pane is reconciled only when switching to month view while
                        // the agenda is set visible. Other target modes skip this call.
                        if (newViewModePublic == SchedulerViewMode.MonthView && this.MonthViewAgendaVisibility == Visibility.Visible)
                        {
                            AddRemoveAgendaViewForMonthView();
                        }
                        // The relayout covers every view mode the manager now holds, not just the
                        // new one, since the set of displayed views may have changed with the
                        // mode.
                        BypassLayoutOptimizations();
                        RefreshLayout(this._viewModeManager.ViewModes);
                        break;
                    }

                // The brush is stored on the month view's SchedulerViewModeInfo. A background
                // colour does not alter sizes, so a repaint without re-layout is enough, and only
                // while month view is present.
                case (Scheduler.MonthViewBackgroundBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.MonthView))
                        {
                            if (propertyName == Scheduler.MonthViewBackgroundBrushPropertyName)
                                this._viewModeManager.GetViewModeInfo(SchedulerViewMode.MonthView).BackgroundBrush = this.MonthViewBackgroundBrush;
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // These month view properties change only colours, so they need a repaint and no
                // re-layout. When month view is not among the manager's view modes, nothing
                // happens.
                case (Scheduler.MonthViewDayBackgroundBrushPropertyName):
                case (Scheduler.MonthViewDayOfWeekHeaderTextBrushPropertyName):
                case (Scheduler.MonthViewNameBackgroundBrushPropertyName):
                case (Scheduler.MonthViewNameTextBrushPropertyName):
                case (Scheduler.MonthViewSelectedDayBackgroundBrushPropertyName):
                case (Scheduler.MonthViewSelectedDayTextBrushPropertyName):
                case (Scheduler.MonthViewWeekNumberBackgroundBrushPropertyName):
                case (Scheduler.MonthViewWeekNumberTextBrushPropertyName):
                case (Scheduler.MonthViewLeadingDayBackgroundBrushPropertyName):
                case (Scheduler.MonthViewLeadingDayTextBrushPropertyName):
                case (Scheduler.MonthViewTrailingDayBackgroundBrushPropertyName):
                case (Scheduler.MonthViewTrailingDayTextBrushPropertyName):
                case (Scheduler.MonthViewSeparatorLineBrushPropertyName):
                case (Scheduler.MonthViewTodayHighlightBrushPropertyName):
                case (Scheduler.MonthViewTodayTextBrushPropertyName):
                case (Scheduler.MonthViewDayActivityIndicatorBrushPropertyName):
                case (Scheduler.MonthViewNameSeparatorLineBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.MonthView))
                        {
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // These month view properties can change sizes, visibility or scrolling. They
                // therefore need a full layout pass, but only for the month view's internal mode.
                case (Scheduler.MonthViewNameFontInfoPropertyName):
                case (Scheduler.MonthViewDayFontInfoPropertyName):
                case (Scheduler.MonthViewDayOfWeekHeaderFontInfoPropertyName):
                case (Scheduler.MonthViewDayOfWeekHeaderVisibilityPropertyName):
                case (Scheduler.MonthViewHorizontalSeparatorVisibilityPropertyName):
                case (Scheduler.MonthViewLeadingDayVisibilityPropertyName):
                case (Scheduler.MonthViewLeadingDayFontInfoPropertyName):
                case (Scheduler.MonthViewTrailingDayVisibilityPropertyName):
                case (Scheduler.MonthViewTrailingDayFontInfoPropertyName):
                case (Scheduler.MonthViewVerticalSeparatorVisibilityPropertyName):
                case (Scheduler.MonthViewWeekNumberFontInfoPropertyName):
                case (Scheduler.MonthViewWeekNumberVisibilityPropertyName):
                case (Scheduler.MonthViewInterMonthSpacingPropertyName):
                case (Scheduler.MonthViewScrollDirectionPropertyName):
                case (Scheduler.MonthViewScrollModePropertyName):
                case (Scheduler.MonthViewAgendaVisibilityPropertyName):
                case (Scheduler.MonthViewAppointmentFontInfoPropertyName):
                case (Scheduler.MonthViewDayContentDisplayModePropertyName):
                case (Scheduler.MonthViewNameMarginPropertyName):
                case (Scheduler.MonthViewNameVisibilityPropertyName):
                case (Scheduler.MonthViewDayOfWeekHeaderMarginPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.MonthView))
                        {
                            // The requested direction is compared with the one already stored on
                            // the mode info. Setting the same direction again then does not notify
                            // the native view or reset the scroll date.
                            if (propertyName == Scheduler.MonthViewScrollDirectionPropertyName)
                            {
                                // only process when the direction actually changed
                                SchedulerViewModeInfo monthViewInfo = this._viewModeManager.GetViewModeInfo(SchedulerViewMode.MonthView);
                                // On a real change, the stored direction is updated first. The
                                // native view then receives the converted value, and the month
                                // date currently in view is captured so the relayout can return to
                                // it.
                                if (ScrollDirectionsAreEqual(this.MonthViewScrollDirection, monthViewInfo.ScrollDirection) == false)
                                {
                                    monthViewInfo.ScrollDirection = ScrollDirectionInternalFromScrollDirection(this.MonthViewScrollDirection);
                                    this.NativeViewResolved.OnScrollDirectionChanged(SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.MonthView), monthViewInfo.ScrollDirection);
                                    this._pendingMonthViewScrollToDate = GetMonthViewScrollToDate();
                                }
                            }
                            // A visibility change of the agenda adds or removes the agenda pane
                            // beside the month view before the layout pass.
                            if (propertyName == Scheduler.MonthViewAgendaVisibilityPropertyName)
                            {
                                AddRemoveAgendaViewForMonthView();
                            }
                            // Paged mode turns on both vertical and horizontal paging, and any
                            // other mode turns both off. The native view is notified and the
                            // scroll date captured even when the paging flags already matched.
                            if (propertyName == Scheduler.MonthViewScrollModePropertyName)
                            {
                                SchedulerViewModeInfo monthViewInfo = this._viewModeManager.GetViewModeInfo(SchedulerViewMode.MonthView);
                                bool isPaged = this.MonthViewScrollMode == MonthViewScrollMode.Paged;
                                // The flags are written only when at least one of them disagrees
                                // with the requested paging state.
                                if (monthViewInfo.IsVerticalPagingEnabled != isPaged ||
                                    monthViewInfo.IsHorizontalPagingEnabled != isPaged)
                                {
                                    // A chained assignment gives both flags the same value, so
                                    // vertical and horizontal paging never differ after this
                                    // branch.
                                    monthViewInfo.IsVerticalPagingEnabled =
                                        monthViewInfo.IsHorizontalPagingEnabled = isPaged;
                                }
                                NativeViewResolved.OnScrollModeChanged(SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.MonthView), this.MonthViewScrollMode);
                                this._pendingMonthViewScrollToDate = GetMonthViewScrollToDate();
                            }

                            BypassLayoutOptimizations();
                            // Only the month view is laid out again. Other view modes keep their
                            // current layout.
                            RefreshLayout(new ViewModeInternal[] { SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.MonthView) });
                        }
                        break;
                    }

                // Same pattern as the month view background: the brush is copied into the agenda
                // view's mode info and the agenda is repainted, provided it is shown.
                case(Scheduler.AgendaViewBackgroundBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
                        {
                            if (propertyName == Scheduler.AgendaViewBackgroundBrushPropertyName)
                                this._viewModeManager.GetViewModeInfo(SchedulerViewMode.AgendaView).BackgroundBrush = this.AgendaViewBackgroundBrush;
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }
                    
                // These agenda properties are colours only, so a repaint suffices, and only while
                // the agenda view is present.
                case(Scheduler.AgendaViewDayHeaderBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewDayHeaderTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentLocationBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentLocationTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentLocationSelectedBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentLocationSelectedTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentSubjectBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentSubjectTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentSubjectSelectedBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentSubjectSelectedTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentStartTimeBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentStartTimeTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentStartTimeSelectedBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentStartTimeSelectedTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentEndTimeBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentEndTimeTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentEndTimeSelectedBackgroundBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentEndTimeSelectedTextBrushPropertyName):
                case(Scheduler.AgendaViewAppointmentSeparatorLineBrushPropertyName):
                case(Scheduler.AgendaViewDayHeaderSeparatorLineBrushPropertyName):
                case(Scheduler.AgendaViewMessageTextBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
                        {
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // The date range, fonts, spacing, margins and appointment scope can change which
                // rows the agenda shows and their sizes. So the agenda view alone is laid out
                // again.
                case(Scheduler.AgendaViewMaximumDatePropertyName):
                case(Scheduler.AgendaViewMinimumDatePropertyName):
                case(Scheduler.AgendaViewDayHeaderFontInfoPropertyName):
                case(Scheduler.AgendaViewAppointmentLocationFontInfoPropertyName):
                case(Scheduler.AgendaViewAppointmentSubjectFontInfoPropertyName):
                case(Scheduler.AgendaViewAppointmentStartTimeFontInfoPropertyName):
                case(Scheduler.AgendaViewAppointmentEndTimeFontInfoPropertyName):
                case(Scheduler.AgendaViewMessageFontInfoPropertyName):
                case(Scheduler.AgendaViewInterDaySpacingPropertyName):
                case(Scheduler.AgendaViewAppointmentScopePropertyName):
                case(Scheduler.AgendaViewAppointmentMarginPropertyName):
                case(Scheduler.AgendaViewDayHeaderMarginPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
                        {
                            BypassLayoutOptimizations();
                            RefreshLayout(new ViewModeInternal[] { SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.AgendaView) });
                        }
                        break;
                    }
                // The day view background brush is stored on its mode info and repainted without a
                // layout pass.
                case (Scheduler.DayViewBackgroundBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.DayView))
                        {
                            if (propertyName == Scheduler.DayViewBackgroundBrushPropertyName)
                                this._viewModeManager.GetViewModeInfo(SchedulerViewMode.DayView).BackgroundBrush = this.DayViewBackgroundBrush;
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // The date the DW view is scrolled to is captured before the relayout, so that
                // after the column count changes the view can scroll back to it.
                case (Scheduler.DayViewNumberOfDaysPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.DayView))
                        {
                            if (propertyName == Scheduler.DayViewNumberOfDaysPropertyName)
                            {
                                this._pendingDWViewScrollToDate = GetDWViewScrollToDate();
                            }
                            BypassLayoutOptimizations();
                            RefreshLayout(new ViewModeInternal[] { SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.DayView) });
                        }
                        break;
                    }

                // The week view background brush is stored on its mode info and repainted, as for
                // the other background brushes.
                case (Scheduler.WeekViewBackgroundBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.WeekView))
                        {
                            if (propertyName == Scheduler.WeekViewBackgroundBrushPropertyName)
                                this._viewModeManager.GetViewModeInfo(SchedulerViewMode.WeekView).BackgroundBrush = this.WeekViewBackgroundBrush;
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // A display mode change lays out the week view's internal mode again when week
                // view is present.
                case(Scheduler.WeekViewDisplayModePropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.WeekView))
                        {
                            BypassLayoutOptimizations();
                            RefreshLayout(new ViewModeInternal[] { SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.WeekView) });
                        }
                        break;
                    }

                // These brushes are guarded by the internal DWView mode rather than a public mode.
                // They apply whenever any public view that maps to DWView is shown, and they only
                // cause a repaint.
                case (Scheduler.DayHeaderBackgroundBrushPropertyName):
                case (Scheduler.DayHeaderTextBrushPropertyName):
                case (Scheduler.ResourceHeaderBackgroundBrushPropertyName):
                case (Scheduler.ResourceHeaderTextBrushPropertyName):
                case (Scheduler.TimeSlotMajorHorizontalSeparatorBrushPropertyName):
                case (Scheduler.TimeSlotMinorHorizontalSeparatorBrushPropertyName):
                case (Scheduler.TimeSlotMajorVerticalSeparatorBrushPropertyName):
                case (Scheduler.TimeSlotMinorVerticalSeparatorBrushPropertyName):
                case (Scheduler.TimeSlotDescriptorBackgroundBrushPropertyName):
                case (Scheduler.TimeSlotDescriptorTextBrushPropertyName):
                case (Scheduler.TimeSlotNonWorkingHourBackgroundBrushPropertyName):
                case (Scheduler.TimeSlotWorkingHourBackgroundBrushPropertyName):
                case (Scheduler.DayViewAppointmentBackgroundBrushPropertyName):
                case (Scheduler.DayViewAppointmentLocationBackgroundBrushPropertyName):
                case (Scheduler.DayViewAppointmentLocationTextBrushPropertyName):
                case (Scheduler.DayViewAppointmentSubjectBackgroundBrushPropertyName):
                case (Scheduler.DayViewAppointmentSubjectTextBrushPropertyName):
                case (Scheduler.AllDayEventAreaBackgroundBrushPropertyName):
                case (Scheduler.AllDayEventBackgroundBrushPropertyName):
                case (Scheduler.AllDayEventTextBrushPropertyName):
                case (Scheduler.TimeSlotSelectedBackgroundBrushPropertyName):
                case (Scheduler.DayViewNavigationHeaderDateTextBrushPropertyName):
                case (Scheduler.MonthViewNavigationHeaderDateTextBrushPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(ViewModeInternal.DWView))
                        {
                            BypassLayoutOptimizations();
                            Refresh();
                        }
                        break;
                    }

                // These settings alter the time slot grid, headers or selection, so the DWView is
                // laid out again.
                case (Scheduler.ActivityGroupingModePropertyName):
                case (Scheduler.TimeSlotIntervalPropertyName):
                case (Scheduler.WorkingHoursDisplayModePropertyName):
                case (Scheduler.DayHeaderFontInfoPropertyName):
                case (Scheduler.ResourceHeaderFontInfoPropertyName):
                case (Scheduler.TimeSlotMajorHorizontalSeparatorVisibilityPropertyName):
                case (Scheduler.TimeSlotMinorHorizontalSeparatorVisibilityPropertyName):
                case (Scheduler.TimeSlotMajorVerticalSeparatorVisibilityPropertyName):
                case (Scheduler.TimeSlotMinorVerticalSeparatorVisibilityPropertyName):
                case (Scheduler.DayViewAppointmentLocationFontInfoPropertyName):
                case (Scheduler.DayViewAppointmentSubjectFontInfoPropertyName):
                case (Scheduler.AllDayEventFontInfoPropertyName):
                case (Scheduler.AllDayEventAreaVisibilityPropertyName):
                case (Scheduler.SelectedTimeRangePropertyName):
                case (Scheduler.DayViewNavigationHeaderDateFontInfoPropertyName):
                case (Scheduler.MonthViewNavigationHeaderDateFontInfoPropertyName):
                case (Scheduler.TimeSlotDescriptorFontInfoPropertyName):
                    {
                        if (this._viewModeManager.ContainsViewMode(ViewModeInternal.DWView))
                        {
                            // Only a change of grouping mode records the current DW scroll date
                            // before relayout. The other properties in this group relayout without
                            // restoring a position.
                            if (propertyName == Scheduler.ActivityGroupingModePropertyName)
                            {
                                this._pendingDWViewScrollToDate = GetDWViewScrollToDate();
                            }
                            BypassLayoutOptimizations();
                            RefreshLayout(new ViewModeInternal[] { ViewModeInternal.DWView });
                        }
                        break;
                    }

                // The navigation header brushes repaint unconditionally. There is no view mode
                // check here, unlike the view-specific brushes.
                case (Scheduler.NavigationHeaderBackgroundBrushPropertyName):
                case (Scheduler.NavigationHeaderBorderBrushPropertyName):
                    {
                        BypassLayoutOptimizations();
                        Refresh();
                        break;
                    }

                // These properties can affect every displayed view. Each one gets its own side
                // effect below, and then all view modes held by the manager are laid out again.
                case(Scheduler.MaximumDatePropertyName):
                case(Scheduler.MinimumDatePropertyName):
                case(Scheduler.DataSourcePropertyName):
                case(Scheduler.SelectedAppointmentPropertyName):
                case(Scheduler.ViewSplitOrientationPropertyName):
                case(Scheduler.ViewSplitOrientationModePropertyName):
                case(Scheduler.SelectedDatePropertyName):
                case(Scheduler.CultureNamePropertyName):
                case(Scheduler.NavigationHeaderVisibilityPropertyName):
                case (Scheduler.FirstDayOfWeekOverridePropertyName):
                case (Scheduler.TimeFormatPropertyName):

                    {
                        // The data source handler receives both the previous and the new value, so
                        // it can act on the old source as well as the new one.
                        if (propertyName == DataSourcePropertyName)
                        {
                            ProcessDataSourceChange(oldValue, newValue);
                        }
                        if (propertyName == CultureNamePropertyName)
                        {
                            // The cached format provider is cleared before syncing, so the sync
                            // does not reuse the provider held for the previous culture name.
                            this._dateTimeFormatProvider = null;
                            SyncDataSourceDateTimeFormatProvider();
                        }
                        // Split orientation only matters while month view and agenda view are
                        // shown together. In Auto mode the aspect ratio is evaluated again without
                        // forcing a change.
                        if (this.IsDisplayingMonthViewAndAgendaView)
                        {
                            if (propertyName == ViewSplitOrientationPropertyName)
                            {
                                this.NativeView.OnViewSplitOrientationChanged();
                            }
                            else if (propertyName == ViewSplitOrientationModePropertyName &&
                                this.ViewSplitOrientationMode == SchedulerViewSplitOrientationMode.Auto)
                            {
                                this.EvaluateAspectRatioForViewSplitOrientationChange(force: false);
                            }
                        }
                        // When the minimum or maximum date changes, the month view gets a pending
                        // scroll date. This keeps the visible month if it is still inside the new
                        // range, and otherwise moves the view to the nearest bound.
                        if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.MonthView) &&
                            (propertyName == Scheduler.MaximumDatePropertyName || propertyName == Scheduler.MinimumDatePropertyName))
                        {
                            // this logic tries to preserve the displayed month while updating the min/max date
                            DateTime currentlyDisplayedMonth =
                                (this._viewModeManager.GetViewModeInfo(SchedulerViewMode.MonthView).VisualModel as VisualModelMonthView).LastLayoutFirstVisibleMonth;
                            // If no layout has run yet, the first visible month is
                            // DateTime.MinValue. Then today is used when it is inside the range,
                            // else SelectedDate if one is set, and otherwise the bound that today
                            // lies beyond.
                            var rangeMinMaxDate = this.MinMaxDateResolved;
                            // The comparisons use whole months: minDate is the first day of the
                            // start date's month. For a range starting on the 15th, a month whose
                            // first day is the 1st of that same month still counts as inside the
                            // range.
                            DateTime minDate = Utilities.GetFirstDateInMonth(rangeMinMaxDate.Start);
                            DateTime maxDate = Utilities.GetLastDateInMonth(rangeMinMaxDate.End, this.DateTimeFormatProvider);
                            // not set yet, set it to something useful
                            if (currentlyDisplayedMonth == DateTime.MinValue)
                            {
                                // go to today's date if it lies within the min/max range
                                DateTime today = DateTime.Now.Date;
                                // if today's date violates the min/max date, go to min/max instead
                                if (today < minDate)
                                    _pendingMonthViewScrollToDate = minDate;
                                else if (today > maxDate)
                                    _pendingMonthViewScrollToDate = maxDate;
                                else
                                    _pendingMonthViewScrollToDate =
                                        this.SelectedDate == DateTime.MinValue
                                        ? today : this.SelectedDate;
                            }
                            else
                            {
                                // Comparisons are made against month boundaries, but an
                                // out-of-range month scrolls to the exact range start or end. For
                                // example, a month before a range starting on the 15th scrolls to
                                // the 15th, not to the 1st.
                                if (currentlyDisplayedMonth < minDate)
                                {
                                    // < min
                                    _pendingMonthViewScrollToDate = rangeMinMaxDate.Start;
                                }
                                else if (currentlyDisplayedMonth > maxDate)
                                {
                                    // > max
                                    _pendingMonthViewScrollToDate = rangeMinMaxDate.End;
                                }
                                else
                                {
                                    // within the range, keep the displayed month
                                    _pendingMonthViewScrollToDate = currentlyDisplayedMonth;
                                }
                            }                            
                        }

                        // The event is raised only when the calendar day differs or when either
                        // value is null. A change that moves only the time within the same day
                        // raises nothing. The event carries the _selectedDate field rather than
                        // newValue.
                        if (propertyName == SelectedDatePropertyName)
                        {
                            if (oldValue == null || newValue == null
                                || ((DateTime)oldValue).Date != ((DateTime)newValue).Date)
                            {
                                this.RaiseSelectedDateChanged(new SelectedDateChangedEventArgs { SelectedDate = _selectedDate });
                            }
                        }
                        // When the agenda is shown, it is made to display the newly selected
                        // appointment. The date used is the one where the appointment was clicked,
                        // if recorded, and otherwise SelectedDate.
                        if (propertyName == SelectedAppointmentPropertyName)
                        {
                            if(this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
                            {
                                // set the agenda to display selected appointment so that user can always see what's selected
                                DateTime selectedDate = this._appointmentClickedInDate != DateTime.MinValue ?
                                    this._appointmentClickedInDate : this.SelectedDate;
                                // _appointmentClickedInDate is reset to MinValue afterwards even
                                // when no agenda is present. This keeps a stale click date from
                                // steering a later selection that did not come from a click.
                                EnsureAppointmentVisibleInAgendaView(this.SelectedAppointment, selectedDate, true);

                            }
                            // reset for next time
                            _appointmentClickedInDate = DateTime.MinValue;
                            
                        }
                        
                        // Only the visual model of the current view mode is told its data changed,
                        // so it can rebuild its dates for the new first weekday before the full
                        // relayout below.
                        if (propertyName == FirstDayOfWeekOverridePropertyName)
                        {
                            this.GetVisualModel(
                                SchedulerViewModeManager.ViewModeInternalFromViewModePublic(this.ViewMode))
                                   .OnDataChanged();
                        }

                        // This final relayout covers every view mode the manager holds, because
                        // the properties in this group are not tied to a single view.
                        BypassLayoutOptimizations();
                        RefreshLayout(this._viewModeManager.ViewModes);
                        break;
                    }
            }
        }

        #endregion // Properties
    }
}
