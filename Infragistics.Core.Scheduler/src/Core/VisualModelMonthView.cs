/*
 * Holds the month view's layout state and decides which data changes need a new layout.
 * CreateExportOverride copies the visible-month boundaries, their scroll offsets and the month
 * count into a VisualModelMonthViewExport. The refresh checks compare appointment ranges against
 * the LastLayoutFirstVisibleDate to LastLayoutLastVisibleDate span. Data and data source
 * notifications run the base handler first, then reach MonthInfo. Resource changes never trigger a
 * refresh.
 */
using System;
using Infragistics.Scheduler.Data;
using Infragistics.Portable.Components;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics;
using Brush = Infragistics.Portable.Graphics.Media.Brush;
using System.Diagnostics;
using Infragistics.Portable.VisualData;
using Infragistics.Portable;
using Infragistics;

namespace Infragistics.Scheduler.Core
{
    internal partial class VisualModelMonthView : VisualModel
    {
        internal VisualModelMonthView(Scheduler scheduler)
            : base(scheduler)
        {
        }

        internal override VisualModelExport CreateExportOverride(VisualModel visualModel)
        {
            // When the argument is not a VisualModelMonthView, an export is still returned, with
            // all month values at their defaults.
            VisualModelMonthView vm = visualModel as VisualModelMonthView;

            VisualModelMonthViewExport visualModelExport = new VisualModelMonthViewExport();

            if (vm != null)
            {
                visualModelExport.FirstVisibleMonth = vm.FirstVisibleMonth;
                visualModelExport.FirstVisibleMonthScrollOffsetStart = vm.FirstVisibleMonthScrollOffsetStart;

                visualModelExport.LastVisibleMonth = vm.LastVisibleMonth;
                visualModelExport.LastVisibleMonthScrollOffsetEnd = vm.LastVisibleMonthScrollOffsetEnd;

                visualModelExport.TotalVisibleMonths = vm.TotalVisibleMonths;
            }

            return visualModelExport;
        }

        internal DayOfWeekFormat DayOfWeekFormat { get; set; }

        internal DateTime FirstVisibleMonth
        {
            get;
            set;
        }

        internal int FirstVisibleMonthScrollOffsetStart
        {
            get;
            set;
        }

        #region LastLayoutAppointmentFontInfo

        /// <summary>
        /// The LastLayout properties here are plain auto-properties with no logic. The refresh
        /// checks below read only LastLayoutFirstVisibleDate and LastLayoutLastVisibleDate, as a
        /// pair.
        /// </summary>
        internal FontInfo LastLayoutAppointmentFontInfo
        {
            get;
            set;
        }

        #endregion //LastLayoutAppointmentFontInfo

        #region LastLayoutAppointmentsVersion

        internal int LastLayoutAppointmentsVersion
        {
            get;
            set;
        }

        #endregion //LastLayoutAppointmentsVersion

        #region LastLayoutDaySize

        internal Size LastLayoutDaySize
        {
            get;
            set;
        }

        #endregion //LastLayoutDaySize

        #region LastLayoutFirstVisibleDate

        internal DateTime LastLayoutFirstVisibleDate
        {
            get;
            set;
        }

        #endregion //LastLayoutFirstVisibleDate

        #region LastLayoutLastVisibleDate

        internal DateTime LastLayoutLastVisibleDate
        {
            get;
            set;
        }

        #endregion //LastLayoutLastVisibleDate

        #region LastLayoutFirstVisibleMonth

        internal DateTime LastLayoutFirstVisibleMonth
        {
            get;
            set;
        }
        #endregion //LastLayoutFirstVisibleMonth

        #region LastLayoutLastVisibleMonth

        internal DateTime LastLayoutLastVisibleMonth
        {
            get;
            set;
        }

        #endregion //LastLayoutLastVisibleMonth

        #region LastLayoutMonthInfoVersion

        internal int LastLayoutMonthInfoVersion
        {
            get;
            set;
        }

        #endregion //LastLayoutMonthInfoVersion

        #region LastLayoutResourcesVersion

        internal int LastLayoutResourcesVersion
        {
            get;
            set;
        }

        #endregion //LastLayoutResourcesVersion


        #region LastLayoutScrollOffset

        internal int LastLayoutScrollOffset
        {
            get;
            set;
        }

        #endregion //LastLayoutScrollOffset

        internal DateTime LastVisibleMonth
        {
            get;
            set;
        }

        internal int LastVisibleMonthScrollOffsetEnd
        {
            get;
            set;
        }

        #region MonthSize

        internal Size MonthSize
        {
            get;
            set;
        }

        #endregion //MonthSize

        internal int TotalVisibleMonths
        {
            get;
            set;
        }

        /// <summary>
        /// The steps run in order: a Start or End change returns true, then a recurrence change
        /// returns true. Only after that is overlap with the recorded layout dates tested.
        /// </summary>
        internal override bool GetIsRefreshLayoutRequiredForAppointmentPropertyChanged(AppointmentPropertyChangedEventArgs e)
        {
            // If the Start or End was changed then the position (in Y direction) of the appointment or group header may have been affected,
            // so we need to refresh the layout        
            if (e.Property == AppointmentProperty.Start ||
                e.Property == AppointmentProperty.End)
                return true;

            // If a recurring appointment was changed then we need to recalc.
            Appointment appt = e.Activity;

            if (e.HasRecurrenceChanged)
                return true;

            // Compare the appointment's range to the last layout range
            DateTimeRange apptRange = new DateTimeRange(appt.Start, appt.End);
            // Unlike the agenda view, the end here is the stored date as is, and there is no
            // DateTime.MinValue guard before the comparison.
            DateTimeRange layoutRange = new DateTimeRange(this.LastLayoutFirstVisibleDate, this.LastLayoutLastVisibleDate);

            // The result is passed through from DateTimeRange.IntersectsWith, called with its
            // second argument set to true.
            return apptRange.IntersectsWith(layoutRange, true);
        }

        internal override bool GetIsRefreshLayoutRequiredForAppointmentsChanged(AppointmentsChangedEventArgs e)
        {
            // A null AffectedRange has no scope to test, so the layout is always refreshed.
            if (e.AffectedRange == null)
            {
                return true;
            }

            // A refresh is needed only if the affected range meets the recorded layout dates. This
            // differs from the agenda view, which compares against the scheduler's resolved agenda
            // range.
            return e.AffectedRange.IntersectsWith(new DateTimeRange(this.LastLayoutFirstVisibleDate, this.LastLayoutLastVisibleDate), true);
        }

        /// <summary>
        /// Neither resource property edits nor resource collection changes cause a month layout
        /// refresh here.
        /// </summary>
        internal override bool GetIsRefreshLayoutRequiredForResourcePropertyChanged(ResourcePropertyChangedEventArgs e)
        {
            return false;
        }
        internal override bool GetIsRefreshLayoutRequiredForResourcesChanged(ResourcesChangedEventArgs e)
        {
            return false;
        }
        internal override void OnDataChanged()
        {
            // The base runs first, then MonthInfo is told of the change. Data source changes below
            // follow the same order.
            base.OnDataChanged();

            this.MonthInfo.OnDataChanged();
        }
        internal override void OnDataSourceChanged(DataSource.ScheduleDataSource dataSource)
        {
            base.OnDataSourceChanged(dataSource);

            this.MonthInfo.OnDataSourceChanged();
        }

        /// <summary>
        /// Always reports MonthView.
        /// </summary>
        internal override SchedulerViewMode ViewModePublic
        { get { return SchedulerViewMode.MonthView; } }
    }
}
