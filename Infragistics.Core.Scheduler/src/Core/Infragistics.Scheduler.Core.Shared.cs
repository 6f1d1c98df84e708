/*
 * Holds part of a scheduler widget's state: public appearance and view settings backed by private
 * fields, and internal "resolved" properties that turn those settings into the values the views
 * actually use. Each public setter stores the new value first and then calls OnPropertyChanged
 * with the property's name constant and the old and new values, but only when the two differ. The
 * resolved properties combine the navigation header visibility, view mode, resources from the data
 * source and week display mode into effective values. The date-time format provider, the model
 * factory registry and the role name array are created on first read and then cached. Two public
 * methods check whether a time falls in working hours and scroll the month view so that a given
 * day is visible.
 */
namespace Infragistics.Scheduler.Core {
    using Infragistics;
    using Infragistics.Core;
    using Infragistics.Portable;
    using Infragistics.Portable.Components;
    using Infragistics.Portable.Components.UI;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Runtime;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    
    
    internal partial class Scheduler : IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Every public property in this part follows the same setter pattern: keep the old value,
        /// store the new one, then notify only when they differ, so assigning the current value
        /// again raises nothing.
        /// </summary>
        public Visibility MonthViewVerticalSeparatorVisibility
        {
            get
            {
                return this._monthViewVerticalSeparatorVisibility;
            }
            set
            {
                // The old value must be read before the field is overwritten, because both values
                // are passed to the notification.
                Visibility old = this._monthViewVerticalSeparatorVisibility;
                this._monthViewVerticalSeparatorVisibility = value;
                if ((old != this._monthViewVerticalSeparatorVisibility))
                {
                    // Enum values are boxed to object for the notification, while reference-typed
                    // values such as Brush are passed as they are.
                    this.OnPropertyChanged(MonthViewVerticalSeparatorVisibilityPropertyName, ((object)(old)), ((object)(this._monthViewVerticalSeparatorVisibility)));
                }
            }
        }
        
        public Brush MonthViewWeekNumberBackgroundBrush
        {
            get
            {
                return this._monthViewWeekNumberBackgroundBrush;
            }
            set
            {
                Brush old = this._monthViewWeekNumberBackgroundBrush;
                this._monthViewWeekNumberBackgroundBrush = value;
                // The comparison uses Brush's own != operator, so whether two different brush
                // objects count as equal depends on that type.
                if ((old != this._monthViewWeekNumberBackgroundBrush))
                {
                    this.OnPropertyChanged(MonthViewWeekNumberBackgroundBrushPropertyName, old, this._monthViewWeekNumberBackgroundBrush);
                }
            }
        }
        
        [WidgetFontPropertyAttribute("MonthViewWeekNumber", "week number in a MonthView.", "Verdana", 12, false, false)]
        public FontInfo MonthViewWeekNumberFontInfo
        {
            get
            {
                return this._monthViewWeekNumberFontInfo;
            }
            set
            {
                FontInfo old = this._monthViewWeekNumberFontInfo;
                this._monthViewWeekNumberFontInfo = value;
                // The operands are in the opposite order to most setters here, so the result is
                // the same only if FontInfo's != operator is symmetric.
                if ((this._monthViewWeekNumberFontInfo != old))
                {
                    this.OnPropertyChanged(MonthViewWeekNumberFontInfoPropertyName, old, this._monthViewWeekNumberFontInfo);
                }
            }
        }
        
        public Brush MonthViewWeekNumberTextBrush
        {
            get
            {
                return this._monthViewWeekNumberTextBrush;
            }
            set
            {
                Brush old = this._monthViewWeekNumberTextBrush;
                this._monthViewWeekNumberTextBrush = value;
                if ((old != this._monthViewWeekNumberTextBrush))
                {
                    this.OnPropertyChanged(MonthViewWeekNumberTextBrushPropertyName, old, this._monthViewWeekNumberTextBrush);
                }
            }
        }

        public Visibility MonthViewWeekNumberVisibility
        {
            get
            {
                return this._monthViewWeekNumberVisibility;
            }
            set
            {
                Visibility old = this._monthViewWeekNumberVisibility;
                this._monthViewWeekNumberVisibility = value;
                if ((old != this._monthViewWeekNumberVisibility))
                {
                    this.OnPropertyChanged(MonthViewWeekNumberVisibilityPropertyName, ((object)(old)), ((object)(this._monthViewWeekNumberVisibility)));
                }
            }
        }
        
        public Brush NavigationHeaderBackgroundBrush
        {
            get
            {
                return this._navigationHeaderBackgroundBrush;
            }
            set
            {
                Brush old = this._navigationHeaderBackgroundBrush;
                this._navigationHeaderBackgroundBrush = value;
                if ((old != this._navigationHeaderBackgroundBrush))
                {
                    this.OnPropertyChanged(NavigationHeaderBackgroundBrushPropertyName, old, this._navigationHeaderBackgroundBrush);
                }
            }
        }
        
        public Brush NavigationHeaderBorderBrush
        {
            get
            {
                return this._navigationHeaderBorderBrush;
            }
            set
            {
                Brush old = this._navigationHeaderBorderBrush;
                this._navigationHeaderBorderBrush = value;
                if ((old != this._navigationHeaderBorderBrush))
                {
                    this.OnPropertyChanged(NavigationHeaderBorderBrushPropertyName, old, this._navigationHeaderBorderBrush);
                }
            }
        }
        
        /// <summary>
        /// ActivityDayHeadersVisibilityResolved and MonthViewNameVisibilityResolved both read this
        /// value, so changing it also changes what those two resolved properties return.
        /// </summary>
        public Visibility NavigationHeaderVisibility
        {
            get
            {
                return this._navigationHeaderVisibility;
            }
            set
            {
                Visibility old = this._navigationHeaderVisibility;
                this._navigationHeaderVisibility = value;
                if ((old != this._navigationHeaderVisibility))
                {
                    this.OnPropertyChanged(NavigationHeaderVisibilityPropertyName, ((object)(old)), ((object)(this._navigationHeaderVisibility)));
                }
            }
        }
        
        public Brush ResourceHeaderBackgroundBrush
        {
            get
            {
                return this._resourceHeaderBackgroundBrush;
            }
            set
            {
                Brush old = this._resourceHeaderBackgroundBrush;
                this._resourceHeaderBackgroundBrush = value;
                if ((old != this._resourceHeaderBackgroundBrush))
                {
                    this.OnPropertyChanged(ResourceHeaderBackgroundBrushPropertyName, old, this._resourceHeaderBackgroundBrush);
                }
            }
        }
        
        [WidgetFontPropertyAttribute("ResourceHeader", "resource header in a DayView or WeekView.", "Verdana", 12, false, false)]
        public FontInfo ResourceHeaderFontInfo
        {
            get
            {
                return this._resourceHeaderFontInfo;
            }
            set
            {
                FontInfo old = this._resourceHeaderFontInfo;
                this._resourceHeaderFontInfo = value;
                if ((this._resourceHeaderFontInfo != old))
                {
                    this.OnPropertyChanged(ResourceHeaderFontInfoPropertyName, old, this._resourceHeaderFontInfo);
                }
            }
        }
        
        public Brush ResourceHeaderTextBrush
        {
            get
            {
                return this._resourceHeaderTextBrush;
            }
            set
            {
                Brush old = this._resourceHeaderTextBrush;
                this._resourceHeaderTextBrush = value;
                if ((old != this._resourceHeaderTextBrush))
                {
                    this.OnPropertyChanged(ResourceHeaderTextBrushPropertyName, old, this._resourceHeaderTextBrush);
                }
            }
        }
        
        [XamTwoWayPropertyAttribute(true)]
        public Appointment SelectedAppointment
        {
            get
            {
                return this._selectedAppointment;
            }
            set
            {
                Appointment old = this._selectedAppointment;
                this._selectedAppointment = value;
                // Assigning null while an appointment is selected counts as a change and notifies,
                // with the previous appointment passed as the old value.
                if ((old != this._selectedAppointment))
                {
                    this.OnPropertyChanged(SelectedAppointmentPropertyName, old, this._selectedAppointment);
                }
            }
        }
        
        [XamTwoWayPropertyAttribute(true)]
        public System.DateTime SelectedDate
        {
            get
            {
                return this._selectedDate;
            }
            set
            {
                // A date that GetIsDateWithinMinMaxDateRange rejects is dropped without a
                // notification or an exception, and the previous selection stays in place.
                if ((this.GetIsDateWithinMinMaxDateRange(value) == false))
                {
                    return;
                }
                System.DateTime old = this._selectedDate;
                // Only the calendar day is stored. For example, a value at 14:30 is saved as
                // midnight of the same day, so the getter never returns a time-of-day part.
                this._selectedDate = value.Date;
                // The comparison runs after that truncation. Setting another time on the
                // already-selected day leaves the stored value unchanged and raises no
                // notification.
                if ((old != this._selectedDate))
                {
                    this.OnPropertyChanged(SelectedDatePropertyName, ((object)(old)), ((object)(this._selectedDate)));
                }
            }
        }
        
        [XamTwoWayPropertyAttribute(true)]
        public TimeRange SelectedTimeRange
        {
            get
            {
                return this._selectedTimeRange;
            }
            // Only code inside the assembly can assign this, while the getter is public.
            internal set
            {
                TimeRange old = this._selectedTimeRange;
                this._selectedTimeRange = value;
                // Casting both sides to object forces a reference comparison that skips any
                // overloaded operator. A different TimeRange instance with equal bounds therefore
                // still counts as a change and notifies.
                if ((((object)(old)) != ((object)(this._selectedTimeRange))))
                {
                    this.OnPropertyChanged(SelectedTimeRangePropertyName, old, this._selectedTimeRange);
                }
            }
        }
        
        public TimeFormat TimeFormat
        {
            get
            {
                return this._timeFormat;
            }
            set
            {
                TimeFormat old = this._timeFormat;
                this._timeFormat = value;
                if ((old != this._timeFormat))
                {
                    this.OnPropertyChanged(TimeFormatPropertyName, ((object)(old)), ((object)(this._timeFormat)));
                }
            }
        }
        
        public Brush TimeSlotDescriptorBackgroundBrush
        {
            get
            {
                return this._timeSlotDescriptorBackgroundBrush;
            }
            set
            {
                Brush old = this._timeSlotDescriptorBackgroundBrush;
                this._timeSlotDescriptorBackgroundBrush = value;
                if ((old != this._timeSlotDescriptorBackgroundBrush))
                {
                    this.OnPropertyChanged(TimeSlotDescriptorBackgroundBrushPropertyName, old, this._timeSlotDescriptorBackgroundBrush);
                }
            }
        }
        
        [WidgetFontPropertyAttribute("TimeSlotDescriptor", "time slot descriptor in a DayView or WeekView.", "Verdana", 12, false, false)]
        public FontInfo TimeSlotDescriptorFontInfo
        {
            get
            {
                return this._timeSlotDescriptorFontInfo;
            }
            set
            {
                FontInfo old = this._timeSlotDescriptorFontInfo;
                this._timeSlotDescriptorFontInfo = value;
                if ((this._timeSlotDescriptorFontInfo != old))
                {
                    this.OnPropertyChanged(TimeSlotDescriptorFontInfoPropertyName, old, this._timeSlotDescriptorFontInfo);
                }
            }
        }
        
        public Brush TimeSlotDescriptorTextBrush
        {
            get
            {
                return this._timeSlotDescriptorTextBrush;
            }
            set
            {
                Brush old = this._timeSlotDescriptorTextBrush;
                this._timeSlotDescriptorTextBrush = value;
                if ((old != this._timeSlotDescriptorTextBrush))
                {
                    this.OnPropertyChanged(TimeSlotDescriptorTextBrushPropertyName, old, this._timeSlotDescriptorTextBrush);
                }
            }
        }

        public TimeSlotInterval TimeSlotInterval
        {
            get
            {
                return this._timeSlotInterval;
            }
            set
            {
                TimeSlotInterval old = this._timeSlotInterval;
                this._timeSlotInterval = value;
                if ((old != this._timeSlotInterval))
                {
                    this.OnPropertyChanged(TimeSlotIntervalPropertyName, ((object)(old)), ((object)(this._timeSlotInterval)));
                }
            }
        }
        
        public Brush TimeSlotMajorHorizontalSeparatorBrush
        {
            get
            {
                return this._timeSlotMajorHorizontalSeparatorBrush;
            }
            set
            {
                Brush old = this._timeSlotMajorHorizontalSeparatorBrush;
                this._timeSlotMajorHorizontalSeparatorBrush = value;
                if ((old != this._timeSlotMajorHorizontalSeparatorBrush))
                {
                    this.OnPropertyChanged(TimeSlotMajorHorizontalSeparatorBrushPropertyName, old, this._timeSlotMajorHorizontalSeparatorBrush);
                }
            }
        }
        
        public Visibility TimeSlotMajorHorizontalSeparatorVisibility
        {
            get
            {
                return this._timeSlotMajorHorizontalSeparatorVisibility;
            }
            set
            {
                Visibility old = this._timeSlotMajorHorizontalSeparatorVisibility;
                this._timeSlotMajorHorizontalSeparatorVisibility = value;
                if ((old != this._timeSlotMajorHorizontalSeparatorVisibility))
                {
                    this.OnPropertyChanged(TimeSlotMajorHorizontalSeparatorVisibilityPropertyName, ((object)(old)), ((object)(this._timeSlotMajorHorizontalSeparatorVisibility)));
                }
            }
        }
        
        public Brush TimeSlotMajorVerticalSeparatorBrush
        {
            get
            {
                return this._timeSlotMajorVerticalSeparatorBrush;
            }
            set
            {
                Brush old = this._timeSlotMajorVerticalSeparatorBrush;
                this._timeSlotMajorVerticalSeparatorBrush = value;
                if ((old != this._timeSlotMajorVerticalSeparatorBrush))
                {
                    this.OnPropertyChanged(TimeSlotMajorVerticalSeparatorBrushPropertyName, old, this._timeSlotMajorVerticalSeparatorBrush);
                }
            }
        }
        
        public Visibility TimeSlotMajorVerticalSeparatorVisibility
        {
            get
            {
                return this._timeSlotMajorVerticalSeparatorVisibility;
            }
            set
            {
                Visibility old = this._timeSlotMajorVerticalSeparatorVisibility;
                this._timeSlotMajorVerticalSeparatorVisibility = value;
                if ((old != this._timeSlotMajorVerticalSeparatorVisibility))
                {
                    this.OnPropertyChanged(TimeSlotMajorVerticalSeparatorVisibilityPropertyName, ((object)(old)), ((object)(this._timeSlotMajorVerticalSeparatorVisibility)));
                }
            }
        }
        
        public Brush TimeSlotMinorHorizontalSeparatorBrush
        {
            get
            {
                return this._timeSlotMinorHorizontalSeparatorBrush;
            }
            set
            {
                Brush old = this._timeSlotMinorHorizontalSeparatorBrush;
                this._timeSlotMinorHorizontalSeparatorBrush = value;
                if ((old != this._timeSlotMinorHorizontalSeparatorBrush))
                {
                    this.OnPropertyChanged(TimeSlotMinorHorizontalSeparatorBrushPropertyName, old, this._timeSlotMinorHorizontalSeparatorBrush);
                }
            }
        }
        
        public Visibility TimeSlotMinorHorizontalSeparatorVisibility
        {
            get
            {
                return this._timeSlotMinorHorizontalSeparatorVisibility;
            }
            set
            {
                Visibility old = this._timeSlotMinorHorizontalSeparatorVisibility;
                this._timeSlotMinorHorizontalSeparatorVisibility = value;
                if ((old != this._timeSlotMinorHorizontalSeparatorVisibility))
                {
                    this.OnPropertyChanged(TimeSlotMinorHorizontalSeparatorVisibilityPropertyName, ((object)(old)), ((object)(this._timeSlotMinorHorizontalSeparatorVisibility)));
                }
            }
        }
        
        public Brush TimeSlotMinorVerticalSeparatorBrush
        {
            get
            {
                return this._timeSlotMinorVerticalSeparatorBrush;
            }
            set
            {
                Brush old = this._timeSlotMinorVerticalSeparatorBrush;
                this._timeSlotMinorVerticalSeparatorBrush = value;
                if ((old != this._timeSlotMinorVerticalSeparatorBrush))
                {
                    this.OnPropertyChanged(TimeSlotMinorVerticalSeparatorBrushPropertyName, old, this._timeSlotMinorVerticalSeparatorBrush);
                }
            }
        }
        
        public Visibility TimeSlotMinorVerticalSeparatorVisibility
        {
            get
            {
                return this._timeSlotMinorVerticalSeparatorVisibility;
            }
            set
            {
                Visibility old = this._timeSlotMinorVerticalSeparatorVisibility;
                this._timeSlotMinorVerticalSeparatorVisibility = value;
                if ((old != this._timeSlotMinorVerticalSeparatorVisibility))
                {
                    this.OnPropertyChanged(TimeSlotMinorVerticalSeparatorVisibilityPropertyName, ((object)(old)), ((object)(this._timeSlotMinorVerticalSeparatorVisibility)));
                }
            }
        }
        
        public Brush TimeSlotNonWorkingHourBackgroundBrush
        {
            get
            {
                return this._timeSlotNonWorkingHourBackgroundBrush;
            }
            set
            {
                Brush old = this._timeSlotNonWorkingHourBackgroundBrush;
                this._timeSlotNonWorkingHourBackgroundBrush = value;
                if ((old != this._timeSlotNonWorkingHourBackgroundBrush))
                {
                    this.OnPropertyChanged(TimeSlotNonWorkingHourBackgroundBrushPropertyName, old, this._timeSlotNonWorkingHourBackgroundBrush);
                }
            }
        }
        
        public Brush TimeSlotSelectedBackgroundBrush
        {
            get
            {
                return this._timeSlotSelectedBackgroundBrush;
            }
            set
            {
                Brush old = this._timeSlotSelectedBackgroundBrush;
                this._timeSlotSelectedBackgroundBrush = value;
                if ((old != this._timeSlotSelectedBackgroundBrush))
                {
                    this.OnPropertyChanged(TimeSlotSelectedBackgroundBrushPropertyName, old, this._timeSlotSelectedBackgroundBrush);
                }
            }
        }
        
        public Brush TimeSlotWorkingHourBackgroundBrush
        {
            get
            {
                return this._timeSlotWorkingHourBackgroundBrush;
            }
            set
            {
                Brush old = this._timeSlotWorkingHourBackgroundBrush;
                this._timeSlotWorkingHourBackgroundBrush = value;
                if ((old != this._timeSlotWorkingHourBackgroundBrush))
                {
                    this.OnPropertyChanged(TimeSlotWorkingHourBackgroundBrushPropertyName, old, this._timeSlotWorkingHourBackgroundBrush);
                }
            }
        }
        
        [XamTwoWayPropertyAttribute(true)]
        public SchedulerViewSplitOrientation ViewSplitOrientation
        {
            get
            {
                return this._viewSplitOrientation;
            }
            set
            {
                SchedulerViewSplitOrientation old = this._viewSplitOrientation;
                this._viewSplitOrientation = value;
                if ((old != this._viewSplitOrientation))
                {
                    this.OnPropertyChanged(ViewSplitOrientationPropertyName, ((object)(old)), ((object)(this._viewSplitOrientation)));
                }
            }
        }
        
        [JSSuppressWidgetMemberAttribute()]
        public SchedulerViewSplitOrientationMode ViewSplitOrientationMode
        {
            get
            {
                return this._viewSplitOrientationMode;
            }
            set
            {
                SchedulerViewSplitOrientationMode old = this._viewSplitOrientationMode;
                this._viewSplitOrientationMode = value;
                if ((old != this._viewSplitOrientationMode))
                {
                    this.OnPropertyChanged(ViewSplitOrientationModePropertyName, ((object)(old)), ((object)(this._viewSplitOrientationMode)));
                }
            }
        }
        
        /// <summary>
        /// IsLayoutEngineSet maps this value to an internal view mode, and
        /// ActivityDayHeadersVisibilityResolved branches on whether it is DayView.
        /// </summary>
        [XamTwoWayPropertyAttribute(true)]
        public SchedulerViewMode ViewMode
        {
            get
            {
                return this._viewMode;
            }
            set
            {
                SchedulerViewMode old = this._viewMode;
                this._viewMode = value;
                if ((old != this._viewMode))
                {
                    this.OnPropertyChanged(ViewModePropertyName, ((object)(old)), ((object)(this._viewMode)));
                }
            }
        }
        
        public Brush WeekViewBackgroundBrush
        {
            get
            {
                return this._weekViewBackgroundBrush;
            }
            set
            {
                Brush old = this._weekViewBackgroundBrush;
                this._weekViewBackgroundBrush = value;
                if ((old != this._weekViewBackgroundBrush))
                {
                    this.OnPropertyChanged(WeekViewBackgroundBrushPropertyName, old, this._weekViewBackgroundBrush);
                }
            }
        }
        
        /// <summary>
        /// WeekViewDaysResolved reads this value to choose between working days only and all days
        /// of the week.
        /// </summary>
        public WeekViewDisplayMode WeekViewDisplayMode
        {
            get
            {
                return this._weekViewDisplayMode;
            }
            set
            {
                WeekViewDisplayMode old = this._weekViewDisplayMode;
                this._weekViewDisplayMode = value;
                if ((old != this._weekViewDisplayMode))
                {
                    this.OnPropertyChanged(WeekViewDisplayModePropertyName, ((object)(old)), ((object)(this._weekViewDisplayMode)));
                }
            }
        }
        
        public WorkingHoursDisplayMode WorkingHoursDisplayMode
        {
            get
            {
                return this._workingHoursDisplayMode;
            }
            set
            {
                WorkingHoursDisplayMode old = this._workingHoursDisplayMode;
                this._workingHoursDisplayMode = value;
                if ((old != this._workingHoursDisplayMode))
                {
                    this.OnPropertyChanged(WorkingHoursDisplayModePropertyName, ((object)(old)), ((object)(this._workingHoursDisplayMode)));
                }
            }
        }
        
        /// <summary>
        /// The result is Collapsed only when the navigation header is shown and the active view
        /// spans exactly one day. In every other case the result is Visible.
        /// </summary>
        internal Visibility ActivityDayHeadersVisibilityResolved
        {
            get
            {
                if ((this.NavigationHeaderVisibility == Visibility.Visible))
                {
                    if ((this.ViewMode == SchedulerViewMode.DayView))
                    {
                        // In DayView the day count comes from DayViewNumberOfDays. For example, 1
                        // collapses the headers and 3 shows them.
                        if ((this.DayViewNumberOfDays == 1))
                        {
                            return Visibility.Collapsed;
                        }
                        return Visibility.Visible;
                    }
                    // Any view mode other than DayView uses the resolved week days instead. With
                    // WorkingDaysOnly, a single working day gives length 1 and collapses the
                    // headers.
                    if ((this.WeekViewDaysResolved.Length == 1))
                    {
                        return Visibility.Collapsed;
                    }
                    return Visibility.Visible;
                }
                // When the navigation header is hidden, the activity day headers are shown in
                // every view mode.
                return Visibility.Visible;
            }
        }
        
        /// <summary>
        /// Grouping is only honoured when at least one resource exists. Any other configured mode,
        /// or an empty or missing resource list, resolves to NoGrouping, and IsGroupingActivities
        /// builds on this result.
        /// </summary>
        internal ActivityGroupingMode ActivityGroupingModeResolved
        {
            get
            {
                if (this.HasResources)
                {
                    if (((this.ActivityGroupingMode == ActivityGroupingMode.DatesWithinResource) 
                                || (this.ActivityGroupingMode == ActivityGroupingMode.ResourcesWithinDate)))
                    {
                        return this.ActivityGroupingMode;
                    }
                }
                return ActivityGroupingMode.NoGrouping;
            }
        }

        /// <summary>
        /// A new range is built on every read. With AllAppointments it spans the configured agenda
        /// minimum and maximum dates. With any other scope it covers just the selected date.
        /// </summary>
        internal DateTimeRange AgendaViewDateRangeResolved
        {
            get
            {
                if ((this.AgendaViewAppointmentScope == AgendaViewAppointmentScope.AllAppointments))
                {
                    return new DateTimeRange(this.AgendaViewMinimumDate, this.AgendaViewMaximumDate);
                }
                // Utilities supplies the start and end of the selected day, so the agenda shows
                // only the appointments of that single day.
                return new DateTimeRange(Infragistics.Scheduler.Core.Utilities.StartOfDayFromDate(this.SelectedDate), Infragistics.Scheduler.Core.Utilities.EndOfDayFromDate(this.SelectedDate));
            }
        }
        
        /// <summary>
        /// Only this class can change the value, and readers can compare it between reads to notice
        /// that it has moved.
        /// </summary>
        internal int AppointmentsVersion { get; private set; }
        
        /// <summary>
        /// The getter returns null on every call, and that null is what DateTimeFormatProvider
        /// passes to Create when it builds the provider.
        /// </summary>
        internal string CultureNameInternal
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// The provider is built on first read. Both the creation path and the setter call
        /// SyncDataSourceDateTimeFormatProvider, so the data source is kept in step whenever the
        /// cached provider object changes.
        /// </summary>
        internal DateTimeFormatProvider DateTimeFormatProvider
        {
            get
            {
                if ((this._dateTimeFormatProvider == null))
                {
                    this._dateTimeFormatProvider = DateTimeFormatProvider.Create(this.CultureNameInternal);
                    // The sync runs after the field is assigned, so
                    // SyncDataSourceDateTimeFormatProvider can read the new provider through this
                    // property without starting a second creation.
                    this.SyncDataSourceDateTimeFormatProvider();
                }
                return this._dateTimeFormatProvider;
            }
            set
            {
                // Assigning the instance that is already cached does nothing. Assigning null
                // clears the cache, and the next read creates a new provider and syncs it again.
                if ((value != this._dateTimeFormatProvider))
                {
                    this._dateTimeFormatProvider = value;
                    this.SyncDataSourceDateTimeFormatProvider();
                }
            }
        }
        
        /// <summary>
        /// Count() enumerates the sequence when it does not expose a count, and ResourcesResolved
        /// asks the data source again each time, so every read of this property can cost a full
        /// enumeration.
        /// </summary>
        internal bool HasResources
        {
            get
            {
                return ((this.ResourcesResolved != null) 
                            && (this.ResourcesResolved.Count() > 0));
            }
        }
        
        internal bool IsClickActionDesired { get; set; }
        
        /// <summary>
        /// Requires both conditions at once: MonthView as the primary view mode and AgendaView as
        /// the secondary one in the view mode manager.
        /// </summary>
        internal bool IsDisplayingMonthViewAndAgendaView
        {
            get
            {
                return (this.ViewModeManager.GetIsPrimaryViewMode(SchedulerViewMode.MonthView) 
                            && this.ViewModeManager.GetIsSecondaryViewMode(SchedulerViewMode.AgendaView));
            }
        }
        
        internal bool IsGroupingActivities
        {
            get
            {
                return (this.ActivityGroupingModeResolved != ActivityGroupingMode.NoGrouping);
            }
        }

        /// <summary>
        /// True when ExternalObject implements INativeSchedulerView; NativeView uses an as cast, so
        /// any other or missing external object gives false.
        /// </summary>
        internal bool IsNativeViewAvailable
        {
            get
            {
                return (this.NativeView != null);
            }
        }
        
        /// <summary>
        /// Wraps MinimumDate and MaximumDate in a new DateTimeRange on every read, so later changes
        /// to either date show up on the next read.
        /// </summary>
        internal DateTimeRange MinMaxDateResolved
        {
            get
            {
                return new DateTimeRange(this.MinimumDate, this.MaximumDate);
            }
        }
        
        /// <summary>
        /// Created once on first read and then reused. The same eleven model factories are
        /// registered in a fixed order, each with the flag false. After that, the same registry
        /// instance is returned on every read.
        /// </summary>
        internal ModelFactories ModelFactories
        {
            get
            {
                if ((this._modelFactories == null))
                {
                    this._modelFactories = new ModelFactories();
                    this._modelFactories.RegisterModelFactory(new MonthNameModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new DayOfWeekHeaderModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new TimeSlotModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new ShapeModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new TextModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new MonthWeekNumberModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new AgendaDayHeaderModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new AgendaApptStartTimeModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new AgendaApptEndTimeModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new AgendaApptSubjectModelFactory(), false);
                    this._modelFactories.RegisterModelFactory(new AgendaApptLocationModelFactory(), false);
                }
                return this._modelFactories;
            }
        }
        
        /// <summary>
        /// The month name is hidden while the navigation header is visible. Otherwise the
        /// configured MonthViewNameVisibility is returned unchanged.
        /// </summary>
        internal Visibility MonthViewNameVisibilityResolved
        {
            get
            {
                if ((this.NavigationHeaderVisibility == Visibility.Visible))
                {
                    return Visibility.Collapsed;
                }
                return this.MonthViewNameVisibility;
            }
        }
        
        /// <summary>
        /// Resolved through an as cast of ExternalObject on each read, so this is null whenever the
        /// external object does not implement INativeSchedulerView.
        /// </summary>
        internal Infragistics.Scheduler.Core.INativeSchedulerView NativeView
        {
            get
            {
                return this.ExternalObject as Infragistics.Scheduler.Core.INativeSchedulerView;
            }
        }
        
        /// <summary>
        /// Falls back to the shared NativeSchedulerViewDummy instance, so callers such as
        /// EnsureDayVisibleInMonthView can call ScrollViewTo without checking for null.
        /// </summary>
        internal Infragistics.Scheduler.Core.INativeSchedulerView NativeViewResolved
        {
            get
            {
                if ((this.NativeView != null))
                {
                    return this.NativeView;
                }
                return Infragistics.Scheduler.Core.NativeSchedulerViewDummy.Instance;
            }
        }
        
        internal System.DateTime PendingMonthViewScrollToDate
        {
            get
            {
                return this._pendingMonthViewScrollToDate;
            }
        }
        
        /// <summary>
        /// Without a data source this returns null rather than an empty sequence. HasResources
        /// treats null and empty the same way.
        /// </summary>
        internal IEnumerable<ScheduleResource> Resources
        {
            get
            {
                if ((this.DataSource != null))
                {
                    return this.DataSource.GetResources();
                }
                return null;
            }
        }
        
        internal IEnumerable<ScheduleResource> ResourcesFiltered
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Prefers ResourcesFiltered when it is non-null. Its getter as written always returns
        /// null, so the result comes from Resources.
        /// </summary>
        internal IEnumerable<ScheduleResource> ResourcesResolved
        {
            get
            {
                if ((this.ResourcesFiltered != null))
                {
                    return this.ResourcesFiltered;
                }
                return this.Resources;
            }
        }
        
        internal int ResourcesVersion { get; private set; }
        
        internal System.DateTime SelectedTimeRangeClickedInDate { get; private set; }
        
        internal ScheduleResource SelectedTimeRangeClickedInResource { get; private set; }
        
        /// <summary>
        /// Returns the manager held in _viewModeManager. EnsureDayVisibleInMonthView reads that
        /// field directly, so both see the same manager.
        /// </summary>
        internal SchedulerViewModeManager ViewModeManager
        {
            get
            {
                return this._viewModeManager;
            }
        }
        
        /// <summary>
        /// In WorkingDaysOnly mode the days come from WorkingHourHelper, based on this scheduler
        /// and the resolved resources. Otherwise DateUtils lists the days of the week through the
        /// format provider. Each read builds a new array.
        /// </summary>
        internal DayOfWeek[] WeekViewDaysResolved
        {
            get
            {
                if ((this.WeekViewDisplayMode == WeekViewDisplayMode.WorkingDaysOnly))
                {
                    return WorkingHourHelper.GetWorkdays(this, false, this.ResourcesResolved, true).ToArray();
                }
                return DateUtils.GetDaysOfWeek(this.DateTimeFormatProvider);
            }
        }
        
        /// <summary>
        /// The agenda visual model is fetched from the view mode manager, and its AgendaInfo
        /// supplies the appointment infos.
        /// </summary>
        internal List<AgendaViewAppointmentInfo> AgendaViewAppointmentInfos
        {
            get
            {
                if (this.ViewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
                {
                    VisualModelAgendaView vm = (this.ViewModeManager.GetViewModeInfo(SchedulerViewMode.AgendaView).VisualModel as VisualModelAgendaView);
                    return vm.AgendaInfo.GetAppointmentInfos();
                }
                // When no agenda view is registered, a new empty list is returned. Callers always
                // get a list and each of these calls gets its own list.
                return new List<AgendaViewAppointmentInfo>();
            }
        }
        
        /// <summary>
        /// The public ViewMode is first mapped to the internal view mode, because GetLayoutEngine
        /// is keyed by the internal value.
        /// </summary>
        private bool IsLayoutEngineSet
        {
            get
            {
                ILayoutEngine result = this.GetLayoutEngine(SchedulerViewModeManager.ViewModeInternalFromViewModePublic(this.ViewMode));
                return (result != null);
            }
        }
        
        /// <summary>
        /// Enum.GetNames runs once on first read. Later reads return the same cached array object,
        /// so a change to its elements would be seen by every later caller.
        /// </summary>
        private string[] RoleNames
        {
            get
            {
                if ((this._roleNames == null))
                {
                    this._roleNames = System.Enum.GetNames(typeof(SchedulerElementRole));
                }
                return this._roleNames;
            }
        }
        
        /// <summary>
        /// Gets the working-hour ranges from WorkingHourHelper and returns true at the first range
        /// whose Contains(time, true) succeeds. For example, with a single range from 09:00 to
        /// 17:00, a time of 10:30 returns true and 18:00 returns false. An empty range list always
        /// gives false.
        /// </summary>
        public bool GetIsTimeInWorkingHourRange(System.TimeSpan time, ScheduleResource resource = default(ScheduleResource))
        {
            IList<TimeRange> timeRanges;
            // With no resource given, the ranges are requested with true and null instead of a
            // resource list.
            if ((resource == null))
            {
                timeRanges = WorkingHourHelper.GetWorkingHourRanges(this, true, null);
            }
            else
            {
                // A single resource is wrapped in a one-element array, because the helper takes a
                // collection of resources. The call then passes false.
                ScheduleResource[] resources = new ScheduleResource[1];
                resources[0] = resource;
                timeRanges = WorkingHourHelper.GetWorkingHourRanges(this, false, resources);
            }
            // The loop stops at the first match, so ranges after it are never checked.
            IEnumerator<TimeRange> enumerator = timeRanges.GetEnumerator();
            for (
            ; enumerator.MoveNext(); 
            )
            {
                TimeRange timeRange = enumerator.Current;
                if (timeRange.Contains(time, true))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Scrolls the month view just far enough for the day's cell to come fully into view, and
        /// also selects that day. Returns false when the month view is missing, its model is not a
        /// VisualModelMonthView, or the month is outside the allowed date range. Otherwise returns
        /// true, whether or not a scroll was needed.
        /// </summary>
        public bool EnsureDayVisibleInMonthView(System.DateTime date, bool animated = false)
        {
            // In paged mode the whole call is handed to EnsureMonthVisibleInMonthView, and none of
            // the checks or the selection below run.
            if ((this.MonthViewScrollMode == MonthViewScrollMode.Paged))
            {
                return this.EnsureMonthVisibleInMonthView(date, animated);
            }
            SchedulerViewMode viewMode = SchedulerViewMode.MonthView;
            // The manager returns null when the month view is not among its view modes, and the
            // method then stops without selecting the date.
            SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewMode);
            if ((viewModeInfo == null))
            {
                return false;
            }
            VisualModelMonthView visualModelMonthView = (viewModeInfo.VisualModel as VisualModelMonthView);
            if ((visualModelMonthView == null))
            {
                return false;
            }
            // The month range check happens before anything changes, so a rejected date leaves
            // both the selection and the scroll position as they were.
            if ((this.GetIsMonthWithinMinMaxDateRange(visualModelMonthView, date) == false))
            {
                return false;
            }
            // The selection is updated before scrolling. The SelectedDate setter adds its own
            // range check and stores only the date part.
            this.SelectedDate = date.Date;
            ViewModeInternal viewModeInternal = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewMode);
            // The offset is the date's cell position inside the scrollable area. Only the axis
            // that matches MonthViewScrollDirection is tested below.
            Infragistics.Portable.Point newScrollOffset = visualModelMonthView.GetScrollOffsetOfDate(this.MonthViewScrollDirection, date);
            if ((this.MonthViewScrollDirection == SchedulerViewScrollDirection.Vertical))
            {
                // A cell starting above the visible top is scrolled to that cell's own offset,
                // which puts the day at the top edge of the view.
                if ((newScrollOffset.Y < visualModelMonthView.ScrollAreaActualVisibleTop))
                {
                    this.NativeViewResolved.ScrollViewTo(viewModeInternal, ((int)(newScrollOffset.X)), ((int)(newScrollOffset.Y)), animated);
                }
                else
                {
                    // The cell counts as hidden at the bottom when its top lies lower than one
                    // day-height above the visible bottom edge. Cells that already fit cause no
                    // scroll.
                    if ((newScrollOffset.Y > (visualModelMonthView.ScrollAreaActualVisibleBottom - visualModelMonthView.MonthInfo.DaySize.Height)))
                    {
                        // The cell is aligned to the bottom edge. For example, with offset 900,
                        // visible top 300, height 400 (bottom 700) and day height 100: since 900 >
                        // 600, yOffset = 900 − 400 + 100 = 600. The new view then spans 600–1000,
                        // and the day fills 900–1000.
                        double yOffset = ((newScrollOffset.Y - visualModelMonthView.ScrollAreaActualVisibleHeight) 
                                    + visualModelMonthView.MonthInfo.DaySize.Height);
                        this.NativeViewResolved.ScrollViewTo(viewModeInternal, ((int)(newScrollOffset.X)), ((int)(yOffset)), animated);
                    }
                }
            }
            else
            {
                // The horizontal case mirrors the vertical one, using left, right, width and day
                // width in place of top, bottom, height and day height.
                if ((newScrollOffset.X < visualModelMonthView.ScrollAreaActualVisibleLeft))
                {
                    this.NativeViewResolved.ScrollViewTo(viewModeInternal, ((int)(newScrollOffset.X)), ((int)(newScrollOffset.Y)), animated);
                }
                else
                {
                    if ((newScrollOffset.X > (visualModelMonthView.ScrollAreaActualVisibleRight - visualModelMonthView.MonthInfo.DaySize.Width)))
                    {
                        // Places the cell's right edge on the visible right edge. Both offsets are
                        // truncated to int before ScrollViewTo, so fractional pixels are dropped.
                        double xOffset = ((newScrollOffset.X - visualModelMonthView.ScrollAreaActualVisibleWidth) 
                                    + visualModelMonthView.MonthInfo.DaySize.Width);
                        this.NativeViewResolved.ScrollViewTo(viewModeInternal, ((int)(xOffset)), ((int)(newScrollOffset.Y)), animated);
                    }
                }
            }
            // Reached both after scrolling and when the day was already fully visible. Callers
            // cannot tell these two cases apart from the return value.
            return true;
        }
    }
}
