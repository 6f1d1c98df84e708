/*
 * Holds the state of a scheduler widget that lays out day, week, month and agenda views and raises
 * events when appointments are clicked or selected. The constructor runs Setup and then enables
 * click actions. Nearly every appearance or behaviour setting is a private backing field next to a
 * string constant that spells out its property name; fields without an initializer start at their
 * type's default. The object keeps weak links to the native and cross-platform wrapper objects
 * that front it, and when none is stored, asks ExternalObjectFactory for one. Events reach
 * subscribers through internal Raise methods, with this object as the sender.
 */
using Infragistics;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Manages the visual display and editing of various types of activities
	/// within the boundary of a single calendar.
	/// </summary>
	[Widget("XamScheduler")]
	[JSWidget("SchedulerCore")]
	[XamAndroidWidget("SchedulerView")]
	[XamiOSWidget("SchedulerView")]
	[WidgetDependencyProperty]
	[WidgetElement]
	[MainWidget]
	[XamWrapper]
	[DontObfuscate]
	internal partial class Scheduler: IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Field initializers, including the static calls that produce the default date limits, run
		/// before this body, so Setup already sees those defaults and the empty pending size-change
		/// list.
		/// </summary>
		public Scheduler()
		{
			// Setup runs first, so any value it gives IsClickActionDesired is replaced by the
			// assignment that follows; setting the flag inside Setup has no lasting effect.
			this.Setup();

            // Click actions start enabled for every new instance, whatever Setup did; callers turn
            // them off afterwards through the property.
            this.IsClickActionDesired = true;
		}

		#endregion // Constructors

		#region Constants

		// Trace group names
		internal const string TRACE_GROUPNAME_RECYCLE = "Recycling";

		/// <summary>
		/// Each constant in this block holds a property's name as plain text, so code can refer to
		/// a property by name without spelling the string again, for example when building a
		/// PropertyChanged notification for INotifyPropertyChanged. Each constant sits next to the
		/// backing field it belongs to, but within a pair the field may come first or second.
		/// </summary>
		internal const string CultureNamePropertyName = "CultureName";

		/// <summary>
		/// Without an initializer, an enum field starts at the member whose underlying value is
		/// zero, so grouping, visibility and display-mode fields left bare here take their enum's
		/// first zero-valued member.
		/// </summary>
		private ActivityGroupingMode _activityGroupingMode;
		internal const string ActivityGroupingModePropertyName = "ActivityGroupingMode";

		/// <summary>
		/// Brush fields with no initializer start as null, so code that reads them before any value
		/// is assigned must cope with a missing brush.
		/// </summary>
		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentEndTimeBackgroundBrush;
		internal const string AgendaViewAppointmentEndTimeBackgroundBrushPropertyName = "AgendaViewAppointmentEndTimeBackgroundBrush";

		/// <summary>
		/// The name pairing goes by position, not by spelling: this constant names
		/// AgendaViewAppointmentEndTimeFontInfo, while its field is _agendaViewEndTimeFontInfo.
		/// Searching for one spelling will not find the other, and the start-time font and
		/// selected-text brushes follow the same pattern.
		/// </summary>
		internal const string AgendaViewAppointmentEndTimeFontInfoPropertyName = "AgendaViewAppointmentEndTimeFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewEndTimeFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentEndTimeSelectedBackgroundBrush;
		internal const string AgendaViewAppointmentEndTimeSelectedBackgroundBrushPropertyName = "AgendaViewAppointmentEndTimeSelectedBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewEndTimeSelectedTextBrush;
		internal const string AgendaViewAppointmentEndTimeSelectedTextBrushPropertyName = "AgendaViewAppointmentEndTimeSelectedTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewEndTimeTextBrush;
		internal const string AgendaViewAppointmentEndTimeTextBrushPropertyName = "AgendaViewAppointmentEndTimeTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentLocationBackgroundBrush;
		internal const string AgendaViewAppointmentLocationBackgroundBrushPropertyName = "AgendaViewAppointmentLocationBackgroundBrush";

		internal const string AgendaViewAppointmentLocationFontInfoPropertyName = "AgendaViewAppointmentLocationFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewAppointmentLocationFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentLocationSelectedBackgroundBrush;
		internal const string AgendaViewAppointmentLocationSelectedBackgroundBrushPropertyName = "AgendaViewAppointmentLocationSelectedBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentLocationSelectedTextBrush;
		internal const string AgendaViewAppointmentLocationSelectedTextBrushPropertyName = "AgendaViewAppointmentLocationSelectedTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentLocationTextBrush;
		internal const string AgendaViewAppointmentLocationTextBrushPropertyName = "AgendaViewAppointmentLocationTextBrush";

		private Infragistics.Portable.Graphics.Media.Thickness _agendaViewAppointmentMargin;
		internal const string AgendaViewAppointmentMarginPropertyName = "AgendaViewAppointmentMargin";

		internal const string AgendaViewAppointmentScopePropertyName = "AgendaViewAppointmentScope";
		/// <summary>
		/// The agenda view starts out showing only the appointments for the selected date rather
		/// than a wider range.
		/// </summary>
		private AgendaViewAppointmentScope _agendaViewAppointmentScope = Infragistics.Scheduler.Core.AgendaViewAppointmentScope.OnlyAppointmentsForSelectedDate;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentSeparatorLineBrush;
		internal const string AgendaViewAppointmentSeparatorLineBrushPropertyName = "AgendaViewAppointmentSeparatorLineBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentStartTimeBackgroundBrush;
		internal const string AgendaViewAppointmentStartTimeBackgroundBrushPropertyName = "AgendaViewAppointmentStartTimeBackgroundBrush";

		internal const string AgendaViewAppointmentStartTimeFontInfoPropertyName = "AgendaViewAppointmentStartTimeFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewStartTimeFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentStartTimeSelectedBackgroundBrush;
		internal const string AgendaViewAppointmentStartTimeSelectedBackgroundBrushPropertyName = "AgendaViewAppointmentStartTimeSelectedBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewStartTimeSelectedTextBrush;
		internal const string AgendaViewAppointmentStartTimeSelectedTextBrushPropertyName = "AgendaViewAppointmentStartTimeSelectedTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewStartTimeTextBrush;
		internal const string AgendaViewAppointmentStartTimeTextBrushPropertyName = "AgendaViewAppointmentStartTimeTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentSubjectBackgroundBrush;
		internal const string AgendaViewAppointmentSubjectBackgroundBrushPropertyName = "AgendaViewAppointmentSubjectBackgroundBrush";

		internal const string AgendaViewAppointmentSubjectFontInfoPropertyName = "AgendaViewAppointmentSubjectFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewAppointmentSubjectFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentSubjectSelectedBackgroundBrush;
		internal const string AgendaViewAppointmentSubjectSelectedBackgroundBrushPropertyName = "AgendaViewAppointmentSubjectSelectedBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentSubjectSelectedTextBrush;
		internal const string AgendaViewAppointmentSubjectSelectedTextBrushPropertyName = "AgendaViewAppointmentSubjectSelectedTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewAppointmentSubjectTextBrush;
		internal const string AgendaViewAppointmentSubjectTextBrushPropertyName = "AgendaViewAppointmentSubjectTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewBackgroundBrush;
		internal const string AgendaViewBackgroundBrushPropertyName = "AgendaViewBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewDayHeaderBackgroundBrush;
		internal const string AgendaViewDayHeaderBackgroundBrushPropertyName = "AgendaViewDayHeaderBackgroundBrush";

		internal const string AgendaViewDayHeaderFontInfoPropertyName = "AgendaViewDayHeaderFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewDayHeaderFontInfo;

		private Infragistics.Portable.Graphics.Media.Thickness _agendaViewDayHeaderMargin;
		internal const string AgendaViewDayHeaderMarginPropertyName = "AgendaViewDayHeaderMargin";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewDayHeaderSeparatorLineBrush;
		internal const string AgendaViewDayHeaderSeparatorLineBrushPropertyName = "AgendaViewDayHeaderSeparatorLineBrush";

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewDayHeaderTextBrush;
		internal const string AgendaViewDayHeaderTextBrushPropertyName = "AgendaViewDayHeaderTextBrush";

		internal const string AgendaViewInterDaySpacingPropertyName = "AgendaViewInterDaySpacing";
		/// <summary>
		/// The agenda view starts with a spacing of 10 between days; the field is an int, so
		/// fractional spacing cannot be stored.
		/// </summary>
		private int _agendaViewInterDaySpacing = 10;

		internal const string AgendaViewMaximumDatePropertyName = "AgendaViewMaximumDate";
		/// <summary>
		/// The default maximum and minimum agenda dates come from static factory methods that run
		/// once for each instance, during field initialization. Their results are fixed at
		/// construction and do not track the clock after that.
		/// </summary>
		private DateTime _agendaViewMaximumDate = Scheduler.CreateDefaultAgendaViewMaximumDate();

		internal const string AgendaViewMessageFontInfoPropertyName = "AgendaViewMessageFontInfo";
		private Infragistics.Portable.FontInfo _agendaViewMessageFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _agendaViewMessageTextBrush;
		internal const string AgendaViewMessageTextBrushPropertyName = "AgendaViewMessageTextBrush";

		internal const string AgendaViewMinimumDatePropertyName = "AgendaViewMinimumDate";
		/// <summary>
		/// The agenda view has its own minimum and maximum dates, separate from the MinimumDate and
		/// MaximumDate pair further down, and each pair gets its defaults from its own factory
		/// methods.
		/// </summary>
		private DateTime _agendaViewMinimumDate = Scheduler.CreateDefaultAgendaViewMinimumDate();

		private Infragistics.Portable.Graphics.Media.Brush _allDayEventBackgroundBrush;
		internal const string AllDayEventBackgroundBrushPropertyName = "AllDayEventBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _allDayEventAreaBackgroundBrush;
		internal const string AllDayEventAreaBackgroundBrushPropertyName = "AllDayEventAreaBackgroundBrush";

		private Infragistics.Portable.Components.UI.Visibility _allDayEventAreaVisibility;
		internal const string AllDayEventAreaVisibilityPropertyName = "AllDayEventAreaVisibility";

		internal const string AllDayEventFontInfoPropertyName = "AllDayEventFontInfo";
		private Infragistics.Portable.FontInfo _allDayEventFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _allDayEventTextBrush;
		internal const string AllDayEventTextBrushPropertyName = "AllDayEventTextBrush";

		/// <summary>
		/// The data source starts as null, so the scheduler has no appointments to show until one
		/// is assigned.
		/// </summary>
		private Infragistics.Scheduler.DataSource.ScheduleDataSource _dataSource;
		internal const string DataSourcePropertyName = "DataSource";

		private Infragistics.Portable.Graphics.Media.Brush _dayHeaderBackgroundBrush;
		internal const string DayHeaderBackgroundBrushPropertyName = "DayHeaderBackgroundBrush";

		internal const string DayHeaderFontInfoPropertyName = "DayHeaderFontInfo";
		private Infragistics.Portable.FontInfo _dayHeaderFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _dayHeaderTextBrush;
		internal const string DayHeaderTextBrushPropertyName = "DayHeaderTextBrush";

		/// <summary>
		/// The days-of-week settings object starts as null, the default for a reference field.
		/// </summary>
		private ScheduleDaysOfWeekSettings _daysOfWeekSettings;
		internal const string DaysOfWeekSettingsPropertyName = "DaysOfWeekSettings";

		private Infragistics.Portable.Graphics.Media.Brush _dayViewAppointmentBackgroundBrush;
		internal const string DayViewAppointmentBackgroundBrushPropertyName = "DayViewAppointmentBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _dayViewAppointmentLocationBackgroundBrush;
		internal const string DayViewAppointmentLocationBackgroundBrushPropertyName = "DayViewAppointmentLocationBackgroundBrush";

		internal const string DayViewAppointmentLocationFontInfoPropertyName = "DayViewAppointmentLocationFontInfo";
		private Infragistics.Portable.FontInfo _dayViewAppointmentLocationFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _dayViewAppointmentLocationTextBrush;
		internal const string DayViewAppointmentLocationTextBrushPropertyName = "DayViewAppointmentLocationTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _dayViewAppointmentSubjectBackgroundBrush;
		internal const string DayViewAppointmentSubjectBackgroundBrushPropertyName = "DayViewAppointmentSubjectBackgroundBrush";

		internal const string DayViewAppointmentSubjectFontInfoPropertyName = "DayViewAppointmentSubjectFontInfo";
		private Infragistics.Portable.FontInfo _dayViewAppointmentSubjectFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _dayViewAppointmentSubjectTextBrush;
		internal const string DayViewAppointmentSubjectTextBrushPropertyName = "DayViewAppointmentSubjectTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _dayViewBackgroundBrush;
		internal const string DayViewBackgroundBrushPropertyName = "DayViewBackgroundBrush";

		internal const string DayViewNavigationHeaderDateFontInfoPropertyName = "DayViewNavigationHeaderDateFontInfo";
		private Infragistics.Portable.FontInfo _dayViewNavigationHeaderDateFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _dayViewNavigationHeaderDateTextBrush;
		internal const string DayViewNavigationHeaderDateTextBrushPropertyName = "DayViewNavigationHeaderDateTextBrush";

		internal const string DayViewNumberOfDaysPropertyName = "DayViewNumberOfDays";
		/// <summary>
		/// The day view starts with one day; the count is an int with no range check in this
		/// initializer.
		/// </summary>
		private int _dayViewNumberOfDays = 1;

		/// <summary>
		/// With no initializer, this override starts at DayOfWeek value 0, which is Sunday.
		/// </summary>
		private System.DayOfWeek _firstDayOfWeekOverride;
		internal const string FirstDayOfWeekOverridePropertyName = "FirstDayOfWeekOverride";

		internal const string MaximumDatePropertyName = "MaximumDate";
		/// <summary>
		/// The overall date limits are computed by static factory methods during construction, in
		/// the same way as the agenda view's limits.
		/// </summary>
		private DateTime _maximumDate = Scheduler.CreateDefaultMaximumDate();

		internal const string MinimumDatePropertyName = "MinimumDate";
		private DateTime _minimumDate = Scheduler.CreateDefaultMinimumDate();

		private Infragistics.Portable.Graphics.Media.Brush _monthViewDayActivityIndicatorBrush;
		internal const string MonthViewDayActivityIndicatorBrushPropertyName = "MonthViewDayActivityIndicatorBrush";

		private Infragistics.Portable.Components.UI.Visibility _monthViewAgendaVisibility;
		internal const string MonthViewAgendaVisibilityPropertyName = "MonthViewAgendaVisibility";

		internal const string MonthViewAppointmentFontInfoPropertyName = "MonthViewAppointmentFontInfo";
		private Infragistics.Portable.FontInfo _monthViewAppointmentFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewBackgroundBrush;
		internal const string MonthViewBackgroundBrushPropertyName = "MonthViewBackgroundBrush";

		private MonthViewDayContentDisplayMode _monthViewDayContentDisplayMode;
		internal const string MonthViewDayContentDisplayModePropertyName = "MonthViewDayContentDisplayMode";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewDayBackgroundBrush;
		internal const string MonthViewDayBackgroundBrushPropertyName = "MonthViewDayBackgroundBrush";

		internal const string MonthViewDayFontInfoPropertyName = "MonthViewDayFontInfo";
		private Infragistics.Portable.FontInfo _monthViewDayFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewDayTextBrush;
		internal const string MonthViewDayTextBrushPropertyName = "MonthViewDayTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewDayOfWeekHeaderBackgroundBrush;
		internal const string MonthViewDayOfWeekHeaderBackgroundBrushPropertyName = "MonthViewDayOfWeekHeaderBackgroundBrush";

		internal const string MonthViewDayOfWeekHeaderFontInfoPropertyName = "MonthViewDayOfWeekHeaderFontInfo";
		private Infragistics.Portable.FontInfo _monthViewDayOfWeekHeaderFontInfo;

		private Infragistics.Portable.Graphics.Media.Thickness _monthViewDayOfWeekHeaderMargin;
		internal const string MonthViewDayOfWeekHeaderMarginPropertyName = "MonthViewDayOfWeekHeaderMargin";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewDayOfWeekHeaderTextBrush;
		internal const string MonthViewDayOfWeekHeaderTextBrushPropertyName = "MonthViewDayOfWeekHeaderTextBrush";

		private Infragistics.Portable.Components.UI.Visibility _monthViewDayOfWeekHeaderVisibility;
		internal const string MonthViewDayOfWeekHeaderVisibilityPropertyName = "MonthViewDayOfWeekHeaderVisibility";

		/// <summary>
		/// The month view starts with its horizontal separators, vertical separators, month names
		/// and week numbers all set to Collapsed. Other month-view visibilities, such as leading
		/// and trailing days, keep the enum's zero member.
		/// </summary>
		private Infragistics.Portable.Components.UI.Visibility _monthViewHorizontalSeparatorVisibility = Infragistics.Portable.Components.UI.Visibility.Collapsed;
		internal const string MonthViewHorizontalSeparatorVisibilityPropertyName = "MonthViewHorizontalSeparatorVisibility";

		/// <summary>
		/// The month view starts with a spacing of 10 between months, the same as the agenda view's
		/// spacing between days.
		/// </summary>
		private int _monthViewInterMonthSpacing = 10;
		internal const string MonthViewInterMonthSpacingPropertyName = "MonthViewInterMonthSpacing";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewLeadingDayBackgroundBrush;
		internal const string MonthViewLeadingDayBackgroundBrushPropertyName = "MonthViewLeadingDayBackgroundBrush";

		internal const string MonthViewLeadingDayFontInfoPropertyName = "MonthViewLeadingDayFontInfo";
		private Infragistics.Portable.FontInfo _monthViewLeadingDayFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewLeadingDayTextBrush;
		internal const string MonthViewLeadingDayTextBrushPropertyName = "MonthViewLeadingDayTextBrush";

		private Infragistics.Portable.Components.UI.Visibility _monthViewLeadingDayVisibility;
		internal const string MonthViewLeadingDayVisibilityPropertyName = "MonthViewLeadingDayVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewNameBackgroundBrush;
		internal const string MonthViewNameBackgroundBrushPropertyName = "MonthViewNameBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewNameSeparatorLineBrush;
		internal const string MonthViewNameSeparatorLineBrushPropertyName = "MonthViewNameSeparatorLineBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewNameTextBrush;
		internal const string MonthViewNameTextBrushPropertyName = "MonthViewNameTextBrush";

		internal const string MonthViewNameFontInfoPropertyName = "MonthViewNameFontInfo";
		private Infragistics.Portable.FontInfo _monthViewNameFontInfo;

		private Infragistics.Portable.Graphics.Media.Thickness _monthViewNameMargin;
		internal const string MonthViewNameMarginPropertyName = "MonthViewNameMargin";

		private Infragistics.Portable.Components.UI.Visibility _monthViewNameVisibility = Infragistics.Portable.Components.UI.Visibility.Collapsed;
		internal const string MonthViewNameVisibilityPropertyName = "MonthViewNameVisibility";

		internal const string MonthViewNavigationHeaderDateFontInfoPropertyName = "MonthViewNavigationHeaderDateFontInfo";
		private Infragistics.Portable.FontInfo _monthViewNavigationHeaderDateFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewNavigationHeaderDateTextBrush;
		internal const string MonthViewNavigationHeaderDateTextBrushPropertyName = "MonthViewNavigationHeaderDateTextBrush";

		/// <summary>
		/// The month view starts out scrolling horizontally, in paged steps.
		/// </summary>
		private SchedulerViewScrollDirection _monthViewScrollDirection = SchedulerViewScrollDirection.Horizontal;
		internal const string MonthViewScrollDirectionPropertyName = "MonthViewScrollDirection";

		internal const string MonthViewScrollModePropertyName = "MonthViewScrollMode";
		private MonthViewScrollMode _monthViewScrollMode = Infragistics.Scheduler.Core.MonthViewScrollMode.Paged;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewSelectedDayBackgroundBrush;
		internal const string MonthViewSelectedDayBackgroundBrushPropertyName = "MonthViewSelectedDayBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewSelectedDayTextBrush;
		internal const string MonthViewSelectedDayTextBrushPropertyName = "MonthViewSelectedDayTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewSeparatorLineBrush;
		internal const string MonthViewSeparatorLineBrushPropertyName = "MonthViewSeparatorLineBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewTodayHighlightBrush;
		internal const string MonthViewTodayHighlightBrushPropertyName = "MonthViewTodayHighlightBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewTodayTextBrush;
		internal const string MonthViewTodayTextBrushPropertyName = "MonthViewTodayTextBrush";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewTrailingDayBackgroundBrush;
		internal const string MonthViewTrailingDayBackgroundBrushPropertyName = "MonthViewTrailingDayBackgroundBrush";

		internal const string MonthViewTrailingDayFontInfoPropertyName = "MonthViewTrailingDayFontInfo";
		private Infragistics.Portable.FontInfo _monthViewTrailingDayFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewTrailingDayTextBrush;
		internal const string MonthViewTrailingDayTextBrushPropertyName = "MonthViewTrailingDayTextBrush";

		private Infragistics.Portable.Components.UI.Visibility _monthViewTrailingDayVisibility;
		internal const string MonthViewTrailingDayVisibilityPropertyName = "MonthViewTrailingDayVisibility";

		private Infragistics.Portable.Components.UI.Visibility _monthViewVerticalSeparatorVisibility = Infragistics.Portable.Components.UI.Visibility.Collapsed;
		internal const string MonthViewVerticalSeparatorVisibilityPropertyName = "MonthViewVerticalSeparatorVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _monthViewWeekNumberBackgroundBrush;
		internal const string MonthViewWeekNumberBackgroundBrushPropertyName = "MonthViewWeekNumberBackgroundBrush";

		internal const string MonthViewWeekNumberFontInfoPropertyName = "MonthViewWeekNumberFontInfo";
		private Infragistics.Portable.FontInfo _monthViewWeekNumberFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _monthViewWeekNumberTextBrush;
		internal const string MonthViewWeekNumberTextBrushPropertyName = "MonthViewWeekNumberTextBrush";

		private Infragistics.Portable.Components.UI.Visibility _monthViewWeekNumberVisibility = Infragistics.Portable.Components.UI.Visibility.Collapsed;
		internal const string MonthViewWeekNumberVisibilityPropertyName = "MonthViewWeekNumberVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _navigationHeaderBackgroundBrush;
		internal const string NavigationHeaderBackgroundBrushPropertyName = "NavigationHeaderBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _navigationHeaderBorderBrush;
		internal const string NavigationHeaderBorderBrushPropertyName = "NavigationHeaderBorderBrush";

		private Infragistics.Portable.Components.UI.Visibility _navigationHeaderVisibility;
		internal const string NavigationHeaderVisibilityPropertyName = "NavigationHeaderVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _resourceHeaderBackgroundBrush;
		internal const string ResourceHeaderBackgroundBrushPropertyName = "ResourceHeaderBackgroundBrush";

		internal const string ResourceHeaderFontInfoPropertyName = "ResourceHeaderFontInfo";
		private Infragistics.Portable.FontInfo _resourceHeaderFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _resourceHeaderTextBrush;
		internal const string ResourceHeaderTextBrushPropertyName = "ResourceHeaderTextBrush";

		/// <summary>
		/// Selection starts empty: no appointment is selected, and the selected date holds
		/// default(DateTime), which equals DateTime.MinValue, until a date is assigned.
		/// </summary>
		private Appointment _selectedAppointment;
		internal const string SelectedAppointmentPropertyName = "SelectedAppointment";

		private DateTime _selectedDate;
		internal const string SelectedDatePropertyName = "SelectedDate";

		private TimeRange _selectedTimeRange;
		internal const string SelectedTimeRangePropertyName = "SelectedTimeRange";

		/// <summary>
		/// The time format field has no initializer and starts at its enum's zero member.
		/// </summary>
		private TimeFormat _timeFormat;
		internal const string TimeFormatPropertyName = "TimeFormat";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotDescriptorBackgroundBrush;
		internal const string TimeSlotDescriptorBackgroundBrushPropertyName = "TimeSlotDescriptorBackgroundBrush";

		internal const string TimeSlotDescriptorFontInfoPropertyName = "TimeSlotDescriptorFontInfo";
		private Infragistics.Portable.FontInfo _timeSlotDescriptorFontInfo;

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotDescriptorTextBrush;
		internal const string TimeSlotDescriptorTextBrushPropertyName = "TimeSlotDescriptorTextBrush";

		internal const string TimeSlotIntervalPropertyName = "TimeSlotInterval";
		/// <summary>
		/// Time slots default to thirty-minute intervals, so with that setting an hour spans two
		/// slots.
		/// </summary>
		private TimeSlotInterval _timeSlotInterval = Infragistics.Scheduler.Core.TimeSlotInterval.ThirtyMinutes;

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotMajorHorizontalSeparatorBrush;
		internal const string TimeSlotMajorHorizontalSeparatorBrushPropertyName = "TimeSlotMajorHorizontalSeparatorBrush";

		private Infragistics.Portable.Components.UI.Visibility _timeSlotMajorHorizontalSeparatorVisibility;
		internal const string TimeSlotMajorHorizontalSeparatorVisibilityPropertyName = "TimeSlotMajorHorizontalSeparatorVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotMajorVerticalSeparatorBrush;
		internal const string TimeSlotMajorVerticalSeparatorBrushPropertyName = "TimeSlotMajorVerticalSeparatorBrush";

		private Infragistics.Portable.Components.UI.Visibility _timeSlotMajorVerticalSeparatorVisibility;
		internal const string TimeSlotMajorVerticalSeparatorVisibilityPropertyName = "TimeSlotMajorVerticalSeparatorVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotMinorHorizontalSeparatorBrush;
		internal const string TimeSlotMinorHorizontalSeparatorBrushPropertyName = "TimeSlotMinorHorizontalSeparatorBrush";

		private Infragistics.Portable.Components.UI.Visibility _timeSlotMinorHorizontalSeparatorVisibility;
		internal const string TimeSlotMinorHorizontalSeparatorVisibilityPropertyName = "TimeSlotMinorHorizontalSeparatorVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotMinorVerticalSeparatorBrush;
		internal const string TimeSlotMinorVerticalSeparatorBrushPropertyName = "TimeSlotMinorVerticalSeparatorBrush";

		private Infragistics.Portable.Components.UI.Visibility _timeSlotMinorVerticalSeparatorVisibility;
		internal const string TimeSlotMinorVerticalSeparatorVisibilityPropertyName = "TimeSlotMinorVerticalSeparatorVisibility";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotNonWorkingHourBackgroundBrush;
		internal const string TimeSlotNonWorkingHourBackgroundBrushPropertyName = "TimeSlotNonWorkingHourBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotSelectedBackgroundBrush;
		internal const string TimeSlotSelectedBackgroundBrushPropertyName = "TimeSlotSelectedBackgroundBrush";

		private Infragistics.Portable.Graphics.Media.Brush _timeSlotWorkingHourBackgroundBrush;
		internal const string TimeSlotWorkingHourBackgroundBrushPropertyName = "TimeSlotWorkingHourBackgroundBrush";

		internal const string ViewSplitOrientationPropertyName = "ViewSplitOrientation";
		/// <summary>
		/// View splitting starts as horizontal, and its mode starts as Auto.
		/// </summary>
		private SchedulerViewSplitOrientation _viewSplitOrientation = SchedulerViewSplitOrientation.Horizontal;

		internal const string ViewSplitOrientationModePropertyName = "ViewSplitOrientationMode";
		private SchedulerViewSplitOrientationMode _viewSplitOrientationMode = SchedulerViewSplitOrientationMode.Auto;

		private SchedulerViewMode _viewMode;
		internal const string ViewModePropertyName = "ViewMode";

		private Infragistics.Portable.Graphics.Media.Brush _weekViewBackgroundBrush;
		internal const string WeekViewBackgroundBrushPropertyName = "WeekViewBackgroundBrush";

		internal const string WeekViewDisplayModePropertyName = "WeekViewDisplayMode";
		/// <summary>
		/// The week view starts showing all seven days, and time slots start showing both working
		/// and non-working hours.
		/// </summary>
		private WeekViewDisplayMode _weekViewDisplayMode = Infragistics.Scheduler.Core.WeekViewDisplayMode.All7Days;

		internal const string WorkingHoursDisplayModePropertyName = "WorkingHoursDisplayMode";
		private WorkingHoursDisplayMode _workingHoursDisplayMode = Infragistics.Scheduler.Core.WorkingHoursDisplayMode.WorkingHoursAndNonWorkingHours;

		#endregion //Constants

		#region Members

		/// <summary>
		/// These fields are runtime bookkeeping rather than settings. The flags start false, the
		/// references start null and the size starts at its default, so each one holds nothing
		/// until other code assigns it.
		/// </summary>
		private bool _refreshSuspended;
		private ModelFactories _modelFactories;
		private bool _inProcessPendingSizeChanges;
		private string[] _roleNames;
		private Appointment _pendingAgendaViewScrollToAppointment;
		private DateTimeFormatProvider _dateTimeFormatProvider;
		private Infragistics.Portable.Size _lastOverallSize;
		/// <summary>
		/// The pending scroll dates and the clicked-in date start at DateTime.MinValue, which is
		/// the same value as default(DateTime), so leaving these initializers out would not change
		/// the starting state.
		/// </summary>
		private DateTime _pendingDWViewScrollToDate = DateTime.MinValue;
		private DateTime _pendingMonthViewScrollToDate = DateTime.MinValue;
		private DateTime _pendingAgendaViewScrollToDate = DateTime.MinValue;
		private DateTime _appointmentClickedInDate = DateTime.MinValue;
		/// <summary>
		/// The list of pending size changes is created here, so it is never null after construction
		/// and code can add entries without checking for null first.
		/// </summary>
		private List<Scheduler.SizeChangeInfo> _pendingSizeChanges = new List<Scheduler.SizeChangeInfo>();

		/// <summary>
		/// Only a weak reference to the cross-platform wrapper is kept, so this object does not
		/// keep that wrapper alive.
		/// </summary>
		private System.WeakReference _xfExternalObject;
		internal object XfExternalObject
        {
            get
            {
                // No wrapper has been stored, or null was stored last, so the getter returns null.
                if (null == _xfExternalObject)
                {
                    return null;
                }
                // Target becomes null once the wrapper has been garbage-collected, so this getter
                // can return null even after a non-null value was stored.
                return this._xfExternalObject.Target;
            }
            set
            {
                // Assigning null drops the weak reference entirely instead of wrapping a null
                // target, which sends later reads down the early-return path.
                _xfExternalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // When no live wrapper is stored, this returns whatever
            // ExternalObjectFactory.XfFromInternal gives for this instance. The result is not
            // saved, so each read made while the reference is empty calls the factory again.
            get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        /// <summary>
        /// The native wrapper is held through a weak reference, the same way as the cross-platform
        /// one above.
        /// </summary>
        private System.WeakReference _externalObject;
        private SchedulerViewModeManager _viewModeManager;

        /// <summary>
        /// Returns null either when nothing was stored or when the stored wrapper has been
        /// collected; the setter clears the reference on null.
        /// </summary>
        internal object ExternalObject
        {
            get
            {
                if (null == _externalObject)
                {
                    return null;
                }
                return this._externalObject.Target;
            }
            set
            {
                _externalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            // Falls back to ExternalObjectFactory.NativeFromInternal when no live native wrapper
            // is stored, and keeps nothing from that call, so the factory runs again on each read
            // while the reference is empty.
            get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        /// <summary>
        /// The base implementation does nothing, so an event-name change has an effect only in a
        /// derived class that overrides this method.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        {
        }


        #endregion

        #region Events

        /// <summary>
        /// Subscribers receive this Scheduler instance as the sender, along with the arguments
        /// built by the caller of RaiseAppointmentClicked.
        /// </summary>
        public event AppointmentClickedEventHandler AppointmentClicked;
		internal void RaiseAppointmentClicked(AppointmentClickedEventArgs args)
		{
			// With no subscribers the delegate is null, so the check skips the call and raising
			// the event does nothing.
			if (AppointmentClicked != null)
				AppointmentClicked(this, args);
		}

		/// <summary>
		/// Raised through RaiseAppointmentSelected, which sends this instance as the sender and
		/// does nothing when no handler is attached.
		/// </summary>
		public event AppointmentSelectedEventHandler AppointmentSelected;
		internal void RaiseAppointmentSelected(AppointmentSelectedEventArgs args)
		{
			if (AppointmentSelected != null)
				AppointmentSelected(this, args);
		}

		/// <summary>
		/// Handlers attach to this event the same way as to the appointment events, through an
		/// event of delegate type DayClickedEventHandler.
		/// </summary>
		public event DayClickedEventHandler DayClicked;
		

		#endregion
	}
}
