/*
 * Holds the agenda view's layout state and decides which data changes need a new layout.
 * Visible-day values and their scroll offsets are copied into a VisualModelAgendaViewExport when
 * exported. The LastLayout properties hold the days of the previous layout, and the refresh checks
 * compare incoming changes against them or against the scheduler's agenda range. Appointment and
 * data notifications are passed on to a lazily created AgendaInfo. Resource changes never trigger
 * a refresh.
 */
using System;
using System.Collections.Generic;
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
    internal class VisualModelAgendaView : VisualModel
    {
        internal VisualModelAgendaView(Scheduler scheduler)
            : base(scheduler)
        {
            // The list is created here and its setter is private, so LastLayoutVisibleDays is
            // never null and callers change its contents rather than replacing it.
            this.LastLayoutVisibleDays = new List<DateTime>();
        }

        internal override VisualModelExport CreateExportOverride(VisualModel visualModel)
        {
            // If the argument is not a VisualModelAgendaView, the export is still returned, with
            // every visible-day value left at its default.
            VisualModelAgendaView vm = visualModel as VisualModelAgendaView;

            VisualModelAgendaViewExport visualModelExport = new VisualModelAgendaViewExport();

            if (vm != null)
            {                
                visualModelExport.FirstVisibleDay = vm.FirstVisibleDay;
                visualModelExport.FirstVisibleDayScrollOffsetStart = vm.FirstVisibleDayScrollOffsetStart;

                visualModelExport.LastVisibleDay = vm.LastVisibleDay;
                visualModelExport.LastVisibleDayScrollOffsetEnd = vm.LastVisibleDayScrollOffsetEnd;

                visualModelExport.TotalVisibleDays = vm.TotalVisibleDays;                
            }

            return visualModelExport;
        }

        private AgendaInfo _agendaInfo;

        internal AgendaInfo AgendaInfo
        {
            get
            {
                if (this._agendaInfo == null)
                {
                    // The AgendaInfo is built once, from the scheduler's resolved agenda range at
                    // first access. Nothing here resets _agendaInfo, so it is not rebuilt when
                    // that range changes.
                    this._agendaInfo = new AgendaInfo(this.Scheduler, this.Scheduler.AgendaViewDateRangeResolved);
                }

                return this._agendaInfo;
            }
        }

        internal DateTimeRange AgendaDateRange
        {
            get;
            set;
        }

        internal DateTime FirstVisibleDay
        {
            get;
            set;
        }

        internal int FirstVisibleDayScrollOffsetStart
        {
            get;
            set;
        }

        #region LastLayoutAgendaInfoVersion

        /// <summary>
        /// The LastLayout values are plain storage with no logic. A LastLayoutFirstVisibleDay or
        /// LastLayoutLastVisibleDay equal to DateTime.MinValue, which is also default(DateTime), is
        /// read below as meaning no layout has been recorded yet.
        /// </summary>
        internal int LastLayoutAgendaInfoVersion
        {
            get;
            set;
        }

        #endregion //LastLayoutAgendaInfoVersion

        #region LastLayoutFirstVisibleDay

        internal DateTime LastLayoutFirstVisibleDay
        {
            get;
            set;
        }

        #endregion //LastLayoutFirstVisibleDay

        #region LastLayoutLastVisibleDay

        internal DateTime LastLayoutLastVisibleDay
        {
            get;
            set;
        }

        #endregion //LastLayoutLastVisibleDay

        #region LastLayoutVisibleDays

        internal List<DateTime> LastLayoutVisibleDays { get; private set; }

        #endregion //LastLayoutVisibleDays

        internal DateTime LastVisibleDay
        {
            get;
            set;
        }

        internal int LastVisibleDayScrollOffsetEnd
        {
            get;
            set;
        }

        internal int TotalVisibleDays
        {
            get;
            set;
        }

        internal override bool GetIsRefreshLayoutRequiredForAppointmentPropertyChanged(AppointmentPropertyChangedEventArgs e)
        {
            // If the Start or End was changed then the position (in Y direction) of the appointment or group header may have been affected,
            // so we need to refresh the layout        
            if (e.Property == AppointmentProperty.Start ||
                e.Property == AppointmentProperty.End)
                return true;

            // If a recurring appointment was changed then we need to recalc.
            Appointment appt = e.Activity;

            // The checks run in order: a Start or End change, then a recurrence change, then range
            // overlap. The first one that applies returns true without looking further.
            if (e.HasRecurrenceChanged)
                return true;

            // Compare the appointment's range to the last layout range
            DateTimeRange apptRange = new DateTimeRange(appt.Start, appt.End);
            // This range is built before the MinValue guard, from the first recorded day to the
            // value Utilities.EndOfDayFromDate gives for the last recorded day.
            DateTimeRange layoutRange = new DateTimeRange(this.LastLayoutFirstVisibleDay, Utilities.EndOfDayFromDate(this.LastLayoutLastVisibleDay));
            // With no recorded layout there is nothing to compare against, so any appointment
            // change forces a refresh.
            if (this.LastLayoutFirstVisibleDay == DateTime.MinValue ||
                this.LastLayoutLastVisibleDay == DateTime.MinValue)
                return true;

            // Otherwise a refresh is needed only when the appointment's start-to-end range
            // overlaps the recorded layout range.
            return apptRange.IntersectsWith(layoutRange);
        }

        internal override bool GetIsRefreshLayoutRequiredForAppointmentsChanged(AppointmentsChangedEventArgs e)
        {
            // A null AffectedRange gives no scope for the change, so the layout is always
            // refreshed.
            if (e.AffectedRange == null)
            {
                return true;
            }

            if (this.LastLayoutFirstVisibleDay == DateTime.MinValue ||
                this.LastLayoutLastVisibleDay == DateTime.MinValue)
                return true;

            // Unlike the appointment property check, this compares against the scheduler's
            // resolved agenda range, not the recorded layout days.
            return e.AffectedRange.IntersectsWith(this.Scheduler.AgendaViewDateRangeResolved);
        }

        /// <summary>
        /// Resource edits and resource collection changes never require an agenda layout refresh
        /// here.
        /// </summary>
        internal override bool GetIsRefreshLayoutRequiredForResourcePropertyChanged(ResourcePropertyChangedEventArgs e)
        {
            return false;
        }
        internal override bool GetIsRefreshLayoutRequiredForResourcesChanged(ResourcesChangedEventArgs e)
        {
            return false;
        }
        internal override void OnAppointmentPropertyChanged(AppointmentPropertyChangedEventArgs e)
        {
            // A single property change is handled the same way as a collection change. Reading
            // AgendaInfo creates it if it does not exist yet.
            this.AgendaInfo.OnAppointmentsChanged();
        }
        internal override void OnAppointmentsChanged(AppointmentsChangedEventArgs e)
        {
            this.AgendaInfo.OnAppointmentsChanged();
        }
        internal override void OnDataChanged()
        {
            // The base handler runs before AgendaInfo is notified. The same order is used for data
            // source changes below.
            base.OnDataChanged();

            this.AgendaInfo.OnDataChanged();
        }
        internal override void OnDataSourceChanged(DataSource.ScheduleDataSource dataSource)
        {
            base.OnDataSourceChanged(dataSource);

            this.AgendaInfo.OnDataSourceChanged();
        }

        /// <summary>
        /// Always reports AgendaView, whatever state the model holds.
        /// </summary>
        internal override SchedulerViewMode ViewModePublic
        { get { return SchedulerViewMode.AgendaView; } }
    }
}
