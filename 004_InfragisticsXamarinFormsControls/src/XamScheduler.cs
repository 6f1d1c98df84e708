namespace Infragistics.XamarinForms.Controls.Scheduler
{
    using System;
    using Infragistics.Controls.Scheduler;
    using Infragistics.Portable.Graphics;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Runtime;
    using Infragistics.Scheduler;
    using Infragistics.Scheduler.Core;
    using Infragistics.XamarinForms.Controls;
    using Infragistics.XamarinForms.Controls.Scheduler;
    using Xamarin.Forms;

    /// <summary>
    /// <see cref="View"/> used to display <see cref="Appointment"/> data in a 
    /// classic schedule format.
    /// </summary>
	/// <seealso cref="Infragistics.Scheduler.Appointment" />
	[Xamarin.Forms.RenderWith(typeof(XamSchedulerRenderer))]
	public partial class XamScheduler : Infragistics.XamarinForms.Controls.ViewBase, IXFWidgetExternalObject
	{
        private object _concreteObject;
        private IXamSchedulerImplementation _implementation;

        public static readonly BindableProperty ActivityGroupingModeProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeFontAttributesProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeFontFamilyProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeFontSizeProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeSelectedTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentEndTimeTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationFontAttributesProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationFontFamilyProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationFontSizeProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationSelectedBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationSelectedTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentLocationTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentMarginProperty;
        public static readonly BindableProperty AgendaViewAppointmentScopeProperty;
        public static readonly BindableProperty AgendaViewAppointmentSeparatorLineBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeFontAttributesProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeFontFamilyProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeFontSizeProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeSelectedTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentStartTimeTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectFontAttributesProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectFontFamilyProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectFontSizeProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectSelectedTextBrushProperty;
        public static readonly BindableProperty AgendaViewAppointmentSubjectTextBrushProperty;
        public static readonly BindableProperty AgendaViewBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewDayHeaderBackgroundBrushProperty;
        public static readonly BindableProperty AgendaViewDayHeaderFontAttributesProperty;
        public static readonly BindableProperty AgendaViewDayHeaderFontFamilyProperty;
        public static readonly BindableProperty AgendaViewDayHeaderFontSizeProperty;
        public static readonly BindableProperty AgendaViewDayHeaderMarginProperty;
        public static readonly BindableProperty AgendaViewDayHeaderSeparatorLineBrushProperty;
        public static readonly BindableProperty AgendaViewDayHeaderTextBrushProperty;
        public static readonly BindableProperty AgendaViewInterDaySpacingProperty;
        public static readonly BindableProperty AgendaViewMaximumDateProperty;
        public static readonly BindableProperty AgendaViewMessageFontAttributesProperty;
        public static readonly BindableProperty AgendaViewMessageFontFamilyProperty;
        public static readonly BindableProperty AgendaViewMessageFontSizeProperty;
        public static readonly BindableProperty AgendaViewMessageTextBrushProperty;
        public static readonly BindableProperty AgendaViewMinimumDateProperty;
        public static readonly BindableProperty AllDayEventAreaBackgroundBrushProperty;
        public static readonly BindableProperty AllDayEventAreaVisibilityProperty;
        public static readonly BindableProperty AllDayEventBackgroundBrushProperty;
        public static readonly BindableProperty AllDayEventFontAttributesProperty;
        public static readonly BindableProperty AllDayEventFontFamilyProperty;
        public static readonly BindableProperty AllDayEventFontSizeProperty;
        public static readonly BindableProperty AllDayEventTextBrushProperty;

        /// <summary>
        /// The identifier for the <see cref="DataSource"/> property.
        /// </summary>
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource),
            typeof(ScheduleDataSource), typeof(XamScheduler));

        public static readonly BindableProperty DayHeaderBackgroundBrushProperty;
        public static readonly BindableProperty DayHeaderFontAttributesProperty;
        public static readonly BindableProperty DayHeaderFontFamilyProperty;
        public static readonly BindableProperty DayHeaderFontSizeProperty;
        public static readonly BindableProperty DayHeaderTextBrushProperty;
        public static readonly BindableProperty DaysOfWeekSettingsProperty;
        public static readonly BindableProperty DayViewAppointmentBackgroundBrushProperty;
        public static readonly BindableProperty DayViewAppointmentLocationBackgroundBrushProperty;
        public static readonly BindableProperty DayViewAppointmentLocationFontAttributesProperty;
        public static readonly BindableProperty DayViewAppointmentLocationFontFamilyProperty;
        public static readonly BindableProperty DayViewAppointmentLocationFontSizeProperty;
        public static readonly BindableProperty DayViewAppointmentLocationTextBrushProperty;
        public static readonly BindableProperty DayViewAppointmentSubjectBackgroundBrushProperty;
        public static readonly BindableProperty DayViewAppointmentSubjectFontAttributesProperty;
        public static readonly BindableProperty DayViewAppointmentSubjectFontFamilyProperty;
        public static readonly BindableProperty DayViewAppointmentSubjectFontSizeProperty;
        public static readonly BindableProperty DayViewAppointmentSubjectTextBrushProperty;
        public static readonly BindableProperty DayViewBackgroundBrushProperty;
        public static readonly BindableProperty DayViewNavigationHeaderDateFontAttributesProperty;
        public static readonly BindableProperty DayViewNavigationHeaderDateFontFamilyProperty;
        public static readonly BindableProperty DayViewNavigationHeaderDateFontSizeProperty;
        public static readonly BindableProperty DayViewNavigationHeaderDateTextBrushProperty;
        public static readonly BindableProperty DayViewNumberOfDaysProperty;
        public static readonly BindableProperty FirstDayOfWeekOverrideProperty;
        public static readonly BindableProperty MaximumDateProperty;
        public static readonly BindableProperty MinimumDateProperty;
        public static readonly BindableProperty MonthViewAgendaVisibilityProperty;
        public static readonly BindableProperty MonthViewAppointmentFontAttributesProperty;
        public static readonly BindableProperty MonthViewAppointmentFontFamilyProperty;
        public static readonly BindableProperty MonthViewAppointmentFontSizeProperty;
        public static readonly BindableProperty MonthViewBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewDayActivityIndicatorBrushProperty;
        public static readonly BindableProperty MonthViewDayBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewDayContentDisplayModeProperty;
        public static readonly BindableProperty MonthViewDayFontAttributesProperty;
        public static readonly BindableProperty MonthViewDayFontFamilyProperty;
        public static readonly BindableProperty MonthViewDayFontSizeProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderFontAttributesProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderFontFamilyProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderFontSizeProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderMarginProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderTextBrushProperty;
        public static readonly BindableProperty MonthViewDayOfWeekHeaderVisibilityProperty;
        public static readonly BindableProperty MonthViewDayTextBrushProperty;
        public static readonly BindableProperty MonthViewHorizontalSeparatorVisibilityProperty;
        public static readonly BindableProperty MonthViewInterMonthSpacingProperty;
        public static readonly BindableProperty MonthViewLeadingDayBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewLeadingDayFontAttributesProperty;
        public static readonly BindableProperty MonthViewLeadingDayFontFamilyProperty;
        public static readonly BindableProperty MonthViewLeadingDayFontSizeProperty;
        public static readonly BindableProperty MonthViewLeadingDayTextBrushProperty;
        public static readonly BindableProperty MonthViewLeadingDayVisibilityProperty;
        public static readonly BindableProperty MonthViewNameBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewNameFontAttributesProperty;
        public static readonly BindableProperty MonthViewNameFontFamilyProperty;
        public static readonly BindableProperty MonthViewNameFontSizeProperty;
        public static readonly BindableProperty MonthViewNameMarginProperty;
        public static readonly BindableProperty MonthViewNameSeparatorLineBrushProperty;
        public static readonly BindableProperty MonthViewNameTextBrushProperty;
        public static readonly BindableProperty MonthViewNameVisibilityProperty;
        public static readonly BindableProperty MonthViewNavigationHeaderDateFontAttributesProperty;
        public static readonly BindableProperty MonthViewNavigationHeaderDateFontFamilyProperty;
        public static readonly BindableProperty MonthViewNavigationHeaderDateFontSizeProperty;
        public static readonly BindableProperty MonthViewNavigationHeaderDateTextBrushProperty;
        public static readonly BindableProperty MonthViewScrollDirectionProperty;
        public static readonly BindableProperty MonthViewSelectedDayBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewSelectedDayTextBrushProperty;
        public static readonly BindableProperty MonthViewSeparatorLineBrushProperty;
        public static readonly BindableProperty MonthViewTodayHighlightBrushProperty;
        public static readonly BindableProperty MonthViewTodayTextBrushProperty;
        public static readonly BindableProperty MonthViewTrailingDayBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewTrailingDayFontAttributesProperty;
        public static readonly BindableProperty MonthViewTrailingDayFontFamilyProperty;
        public static readonly BindableProperty MonthViewTrailingDayFontSizeProperty;
        public static readonly BindableProperty MonthViewTrailingDayTextBrushProperty;
        public static readonly BindableProperty MonthViewTrailingDayVisibilityProperty;
        public static readonly BindableProperty MonthViewVerticalSeparatorVisibilityProperty;
        public static readonly BindableProperty MonthViewWeekNumberBackgroundBrushProperty;
        public static readonly BindableProperty MonthViewWeekNumberFontAttributesProperty;
        public static readonly BindableProperty MonthViewWeekNumberFontFamilyProperty;
        public static readonly BindableProperty MonthViewWeekNumberFontSizeProperty;
        public static readonly BindableProperty MonthViewWeekNumberTextBrushProperty;
        public static readonly BindableProperty MonthViewWeekNumberVisibilityProperty;
        public static readonly BindableProperty NavigationHeaderBackgroundBrushProperty;
        public static readonly BindableProperty NavigationHeaderBorderBrushProperty;
        public static readonly BindableProperty NavigationHeaderVisibilityProperty;
        public static readonly BindableProperty ResourceHeaderBackgroundBrushProperty;
        public static readonly BindableProperty ResourceHeaderFontAttributesProperty;
        public static readonly BindableProperty ResourceHeaderFontFamilyProperty;
        public static readonly BindableProperty ResourceHeaderFontSizeProperty;
        public static readonly BindableProperty ResourceHeaderTextBrushProperty;
        public static readonly BindableProperty SelectedAppointmentProperty;
        public static readonly BindableProperty SelectedDateProperty;
        internal static readonly BindablePropertyKey SelectedTimeRangePropertyKey;
        public static readonly BindableProperty SelectedTimeRangeProperty;
        public static readonly BindableProperty TimeFormatProperty;
        public static readonly BindableProperty TimeSlotDescriptorBackgroundBrushProperty;
        public static readonly BindableProperty TimeSlotDescriptorFontAttributesProperty;
        public static readonly BindableProperty TimeSlotDescriptorFontFamilyProperty;
        public static readonly BindableProperty TimeSlotDescriptorFontSizeProperty;
        public static readonly BindableProperty TimeSlotDescriptorTextBrushProperty;
        public static readonly BindableProperty TimeSlotIntervalProperty;
        public static readonly BindableProperty TimeSlotMajorHorizontalSeparatorBrushProperty;
        public static readonly BindableProperty TimeSlotMajorHorizontalSeparatorVisibilityProperty;
        public static readonly BindableProperty TimeSlotMajorVerticalSeparatorBrushProperty;
        public static readonly BindableProperty TimeSlotMajorVerticalSeparatorVisibilityProperty;
        public static readonly BindableProperty TimeSlotMinorHorizontalSeparatorBrushProperty;
        public static readonly BindableProperty TimeSlotMinorHorizontalSeparatorVisibilityProperty;
        public static readonly BindableProperty TimeSlotMinorVerticalSeparatorBrushProperty;
        public static readonly BindableProperty TimeSlotMinorVerticalSeparatorVisibilityProperty;
        public static readonly BindableProperty TimeSlotNonWorkingHourBackgroundBrushProperty;
        public static readonly BindableProperty TimeSlotSelectedBackgroundBrushProperty;
        public static readonly BindableProperty TimeSlotWorkingHourBackgroundBrushProperty;
        public static readonly BindableProperty ViewModeProperty;
        public static readonly BindableProperty ViewSplitOrientationProperty;
        public static readonly BindableProperty ViewSplitOrientationModeProperty;
        public static readonly BindableProperty WeekViewBackgroundBrushProperty;
        public static readonly BindableProperty WeekViewDisplayModeProperty;
        public static readonly BindableProperty WorkingHoursDisplayModeProperty;

        private AppointmentClickedEventHandler _appointmentClicked;
        private AppointmentSelectedEventHandler _appointmentSelected;
        private DayClickedEventHandler _dayClicked;
        private DayOfWeekHeaderClickedEventHandler _dayOfWeekHeaderClicked;
        private MonthHeaderClickedEventHandler _monthHeaderClicked;
        private SelectedDateChangedEventHandler _selectedDateChanged;
        private TimeSlotClickedEventHandler _timeSlotClicked;
        private TimeSlotSelectedEventHandler _timeSlotSelected;
        private WeekNumberClickedEventHandler _weekNumberClicked;

        protected override void OnPropertyChanging([System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            base.OnPropertyChanging(propertyName);

            if (propertyName == nameof(this.DataSource))
            {
                var dataSource = this.DataSource;
                if (dataSource != null)
                {
                    dataSource.Parent = null;
                }
            }
        }

        protected override void OnPropertyChanged(String propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(this.DataSource))
            {
                var dataSource = this.DataSource;
                if (dataSource != null)
                {
                    dataSource.Parent = this;
                }
            }
        }

        #region DataDependent Defaults

        internal DateTime CreateDefaultAgendaViewMaximumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMaximumDate();
        }

        internal DateTime CreateDefaultAgendaViewMinimumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMinimumDate();
        }

        internal DateTime CreateDefaultMaximumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultMaximumDate();
        }

        internal DateTime CreateDefaultMinimumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultMinimumDate();
        }
        internal Xamarin.Forms.Thickness CreateDefaultMonthViewDayOfWeekHeaderMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultMonthViewDayOfWeekHeaderMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultMonthViewNameMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultMonthViewNameMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultAgendaViewDayHeaderMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewDayHeaderMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultAgendaViewAppointmentMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewAppointmentMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        #endregion
    }
}
