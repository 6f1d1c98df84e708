using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;
using System;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies which view currently active in the <see cref="SchedulerControl"/>.
	/// </summary>
	public enum SchedulerViewMode
	{
		/// <summary>
		/// Month view
		/// </summary>
		MonthView,

		/// <summary>
		/// Agenda view
		/// </summary>
		AgendaView,

		/// <summary>
		/// Day view
		/// </summary>
		/// <remarks>Calendar V2</remarks>
		DayView,

		/// <summary>
		/// Week view
		/// </summary>
		WeekView
	}


	/// <summary>
	/// The orientation of the split based on the <see cref="SchedulerControl.ViewSplitOrientationMode"/>
	/// </summary>
	public enum SchedulerViewSplitOrientation
	{
		/// <summary>
		/// Split horizontally 
		/// </summary>
		Vertical,

		/// <summary>
		/// Split vertically 
		/// </summary>
		Horizontal
	}


	/// <summary>
	/// Describes how the <see cref="SchedulerControl.ViewSplitOrientation"/>.
	/// </summary>
	public enum SchedulerViewSplitOrientationMode
	{
		/// <summary>
		/// Split orientation is set manually through <see cref="SchedulerControl.ViewSplitOrientation"/>.
		/// </summary>
		Manual,

		/// <summary>
		/// Split orientation is dertermined automatically by the scheduler.
		/// </summary>
		Auto
	}

    #region SchedulerElementRole

    /// <summary>
    /// Specifies a certain part of a <see cref="SchedulerControl"/> for its accessibility.
    /// </summary>
    public enum SchedulerElementRole
    {
        /// <summary>
        /// Used for the <see cref="SchedulerControl"/> itself.
        /// </summary>
        Scheduler,

        #region Agenda View
        /// <summary>
        /// Used for the <see cref="SchedulerViewMode.AgendaView"/>.
        /// </summary>
        AgendaView,

        #endregion // Agenda View

        #region DW View
        /// <summary>
        /// Used for the <see cref="SchedulerViewMode.DayView"/> or the <see cref="SchedulerViewMode.WeekView"/>.
        /// </summary>
        DayWeekView,

        #endregion //DW View

        #region Month View
        /// <summary>
        /// Used for the <see cref="SchedulerViewMode.MonthView"/>.
        /// </summary>
        MonthView,

        MonthViewActivityIndicator,

        MonthViewDay,

        MonthViewDayLeading,

        MonthViewDaySelected,

        MonthViewDayToday,

        MonthViewDayTodayIndicator,

        MonthViewDayTrailing,

        MonthViewDayOfWeekHeader,

        MonthViewDayHorizontalSeparator,

        MonthViewDayVerticalSeparator,

        MonthViewMonthHeader,

        MonthViewWeekHeader,

        MonthViewDayAppointment,

        MonthViewMonthHeaderHorizontalSeparator,

        #endregion // Month View

        #region Agenda View

        /*
         * NOTE: The following elements can be used to color the start/end time, subject and location of 
         * the appointment depending on whether it's selected or not. Color of elements which have a '-Selected'
         * suffix are used when the element is selected.
         */
        AgendaViewDayHeader,

        AgendaApptStartTime,

        AgendaApptStartTimeSelected,

        AgendaApptEndTime,

        AgendaApptEndTimeSelected,

        AgendaApptSubject,

        AgendaApptSubjectSelected,

        AgendaApptLocation,

        AgendaApptLocationSelected,

        AgendaApptArea,

        AgendaApptColorBar,

        AgendaApptHorizontalSeparator,

        AgendaApptSelected,

        /// <summary>
        /// The background for activities with an attached <see cref="AgendaViewActivityDisplay.Message"/>.
        /// </summary>
        AgendaViewMessage,

        AgendaDayHeaderHorizontalSeparator,

        #endregion // Agenda View

        #region Split View

        HorizontalViewSplitter,

        VerticalViewSplitter,

        #endregion // Split View

        #region DW View
        /// <summary>
        /// Used for the background of the time slot descriptor area.
        /// </summary>
        DayWeekTimeSlotDescriptorAreaBackground,

        /// <summary>
        /// Used for the background of the header area.
        /// </summary>
        DayWeekHeaderAreaBackground,

        /// <summary>
        /// Used for the background of the top left corner area.
        /// </summary>
        DayWeekTopLeftCornerBackground,

        DayWeekTimeSlotDescriptor,

        DayWeekVerticalSeparator,

        DayWeekHorizontalSeparator,

        DayWeekDayHeader,

        DayWeekResourceHeader,



        /*
         * NOTE: The following elements can be used to color the start/end time, subject and location of 
         * the appointment depending on whether it's selected or not. Color of elements which have a '-Selected'
         * suffix are used when the element is selected.
         */

        DayWeekAppt,

        DayWeekApptSubject,

        DayWeekApptLocation,

        /// <summary>
        /// Used for the subject of all day events. 
        /// <remarks>
        /// The all day events are appointments with a duration that's 
        /// longer than 23 hours.
        /// </remarks>
        /// </summary>
        AllDayEventSubject,

        /// <summary>
        /// The background color for the all day event area.
        /// </summary>
        AllDayEventArea,

        DayWeekApptColorBar,



        DayWeekTimeSlot,

        DayWeekTimeSlotWorkingHour,

        DayWeekTimeSlotSelected,

        #endregion // DW View

        #region NavigationHeader

        NavigationHeader,

        NavigationHeaderBorder,

        NavigationHeaderNavigatePreviousButton,

        NavigationHeaderNavigateNextButton,

        DayWeekNavigationHeaderDateText,

        MonthViewNavigationHeaderDateText,

        #endregion // NavigationHeader
    }
    #endregion // SchedulerElementRole

    #region ContentVerticalAlignment

    /// <summary>
    /// Specfies the vertical alignment of the content.
    /// </summary>
    public enum ContentVerticalAlignment
    {
        /// <summary>
        /// Vertically align the content at the top
        /// </summary>
        Top,

        /// <summary>
        /// Vertically align the content at the center
        /// </summary>
        Center,

        /// <summary>
        /// Vertically align the content at the bottom
        /// </summary>
        Bottom,

        /// <summary>
        /// Vertically stretch the content.
        /// </summary>
        Stretch,

        /// <summary>
        /// [Hidden/Private] Auto aligns the content to bottom in the area being filled.
        /// </summary>
        Auto
    }
    #endregion // ContentVerticalAlignment

    #region ContentHorizontalAlignment

    /// <summary>
    /// Specifies the horizontal alignment to use for selected appointment indicator.
    /// </summary>
    public enum ContentHorizontalAlignment
    {
        /// <summary>
        /// Horizontally align the content at the left
        /// </summary>
        Left,

        /// <summary>
        /// Horizontally align the content at the center
        /// </summary>
        Center,

        /// <summary>
        /// Horizontally align the content at the right
        /// </summary>
        Right,

        /// <summary>
        /// Horizontally stretch the content.
        /// </summary>
        Stretch,

        /// <summary>
        /// [Hidden/Private] Auto aligns the content to right in the area being filled.
        /// </summary>
        Auto
    }
    #endregion // ContentHorizontalAlignment

    #region DayOfWeekFormat

    /// <summary>
    /// Specifies how the day of weeks are displayed.
    /// </summary>
    [DontObfuscate]
    internal enum DayOfWeekFormat
    {
        /// <summary>
        /// Default value. 
        /// </summary>
        /// <remarks>If the control encounters this value when DisplayDayOfWeekText is true, the first letter of the day name (e.g. T for Tuesday) will be displayed.</remarks>
        None = 0,

        /// <summary>
        /// Show as S, M, etc.
        /// </summary>
        Shortest = 1,

        /// <summary>
        /// Show as Sun, Mon, etc.
        /// </summary>
        Abbreviated = 2,

        /// <summary>
        /// Show as Sunday, Monday, etc.
        /// </summary>
        Full = 3
    }
    #endregion // DayOfWeekFormat

    #region TimeFormat
    /// <summary>
    /// Specifies whether the times used for the <see cref="SchedulerView"/>.
    /// </summary>
    public enum TimeFormat
    {
        /// <summary>
        /// Uses the operating system time format for displaying the time.
        /// </summary>
        UseSystem,

        /// <summary>
        /// Display time as 12:00 AM, and 1:00 PM, etc.
        /// </summary>
        TwelveHour,

        /// <summary>
        /// Display time using military time notations (e.g. 00:00, and 13:00).
        /// </summary>
        TwentyFourHour
    }
    #endregion // TimeFormat

    #region TimeSlotInterval

    /// <summary>
    /// Specifies the time slot interval.
    /// </summary>
    public enum TimeSlotInterval
    {
        /// <summary>
        /// 5 mins
        /// </summary>
        FiveMinutes,

        /// <summary>
        /// 6 mins
        /// </summary>
        SixMinutes,

        /// <summary>
        /// 10 mins
        /// </summary>
        TenMinutes,

        /// <summary>
        /// 15 mins
        /// </summary>
        FifteenMinutes,

        /// <summary>
        /// 30 mins
        /// </summary>
        ThirtyMinutes,

        /// <summary>
        /// 60 mins
        /// </summary>
        SixtyMinutes
    }
    #endregion //TimeSlotInterval

    #region WeekViewDisplayMode

    /// <summary>
    /// Specifies whether the Week View calendar displays all 7 days or just the work days.
    /// </summary>
    public enum WeekViewDisplayMode
    {
        /// <summary>
        /// Only the days that are defined in the calendar working days will be rendered.
        /// </summary>
        WorkingDaysOnly,

        /// <summary>
        /// All 7 days will be rendered - both working days and non-working.
        /// </summary>
        All7Days
    }
    #endregion //WeekViewDisplayMode

    #region WorkingHoursDisplayMode

    /// <summary>
    /// Specifies whether the calendar displays the calendar display range or just the 
    /// time equivalent to the business hours.
    /// </summary>    
    /// <remarks>
    /// <p class="body">
    /// The DWView  displays time slots for every time slot interval.  Time slots displayed 
    /// on the <see cref="DayWeek"/> is determined by the evaluation of the calendar
    /// model's <strong>Business Hours</strong> and <strong>Calendar Display Range</strong>
    /// property settings.
    /// </p>
    /// <p class="note"><b>Note:</b> To prevent the scheduler from showing certain work hours with
    /// respect to the working days append to <see cref="SchedulerControl.WorkingHours"/> property a collection
    /// of <see cref="SchedulerWorkingHours"/> objects. This objects will override the scheduler
    /// WorkingHours property and the AllDay appointments will also be shown.
    /// </p>
    /// </remarks>
    public enum WorkingHoursDisplayMode
    {
        /// <summary>
        /// Only working hours are shown.
        /// </summary>
        WorkingHoursOnly,

        /// <summary>
        /// Content of <see cref="WorkingHoursOnly"/> and non-working hours.
        /// </summary>
        WorkingHoursAndNonWorkingHours,

        /// <summary>
        /// The working hours of the active resource.
        /// </summary>
        ActiveResource
    } 
    #endregion //WorkingHoursDisplayMode

    #region MonthViewDayContentDisplayMode

    /// <summary>
    /// Specifies how the date cells are filled in the <see cref="MonthView"/>.
    /// </summary>
    public enum MonthViewDayContentDisplayMode
    {
        /// <summary>
        /// An indicator square is displayed.
        /// </summary>
        SquareIndicator,

        /// <summary>
        /// The first appointments subject in the cell will be shown.
        /// </summary>
        ActivitySubject
    } 
    #endregion //MonthViewDayContentDisplayMode

    #region ScrollDirectionInternal
    /// <summary>
    /// Specifies a scroll direction for a view.
    /// </summary>
    internal enum ScrollDirectionInternal
    {
        /// <summary>
        /// Vertical scroll direction
        /// </summary>
        /// <remarks>In Week and Day view this would be high granularity.  For Month View 
        /// this would be 'infinite' report (SequentialInfinite).</remarks>
        Vertical,

        /// <summary>
        /// Horizontal scroll direction
        /// </summary>
        /// <remarks>In Week and Day view this would be low granularity.  For Month View 
        /// this would be 'paged report' (SequentialPaged).</remarks>
        Horizontal,

        /// <summary>
        /// Infinite scroll direction on both axes
        /// </summary>
        /// <remarks>For Month View this would be 'infinite report' (SequentialInfinite).</remarks>
        Both,

        /// <summary>
        /// No scrolling
        /// </summary>
        None
    }
    #endregion //ScrollDirectionInternal

    #region ScrollDirection
    /// <summary>
    /// Specifies a scroll direction for a view.
    /// </summary>
    public enum SchedulerViewScrollDirection
    {
        /// <summary>
        /// Vertical scroll direction
        /// </summary>
        /// <remarks>In Week and Day view this would be high granularity.  For Month View 
        /// this would be 'infinite' report (SequentialInfinite).</remarks>
        Vertical,

        /// <summary>
        /// Horizontal scroll direction
        /// </summary>
        /// <remarks>In Week and Day view this would be low granularity.  For Month View 
        /// this would be 'paged report' (SequentialPaged).</remarks>
        Horizontal
    } 
    #endregion //ScrollDirection

    #region MonthNameFormat
    /// <summary>
    /// Specifies the display mode for a month name.
    /// </summary>
    internal enum MonthNameFormat
    {
        Abbreviated,
        Full
    }
    #endregion //MonthNameFormat

    #region ShapeType
    /// <summary>
    /// Specifies the kind of shape.
    /// </summary>
    public enum ShapeType
    {
        /// <summary>
        /// A rectangle.
        /// </summary>
        Rectangle,

        /// <summary>
        /// An ellipse.
        /// </summary>
        Ellipse,

        /// <summary>
        /// A set of lines.
        /// </summary>
        Lines
    }
    #endregion //ShapeType
}
