/*
 * Holds the model state for the day/week view: activity-area and time-slot info objects that are
 * created on first use, the days, time slots and activity pages now visible together with their
 * scroll offsets, and values recorded from the last layout. The GetIsRefreshLayoutRequired
 * overrides answer whether a given scheduler change needs a new layout. The On... overrides pass
 * each change on to the activity-area info, and resource changes also to the time-slot info.
 * CreateExportOverride copies the visible-day and time-slot data into an export object.
 */
using System;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Portable;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics;
using Brush = Infragistics.Portable.Graphics.Media.Brush;


namespace Infragistics.Scheduler.Core
{
	internal class VisualModelDWView : VisualModel
	{		
		internal VisualModelDWView( Scheduler scheduler )
			: base( scheduler )
		{
			// Both last-layout lists are created here and have private setters, so they are never
			// null and are never replaced outside this class.
			this.LastLayoutVisibleDays = new List<DateTime>();
			this.LastLayoutVisibleTimeSlots = new List<TimeSlot>();
		}

		/// <summary>
		/// Accepts any VisualModel; if it is not a VisualModelDWView, the export comes back with
		/// default values. The arrays are assigned by reference, so the export shares them with the
		/// model.
		/// </summary>
		internal override VisualModelExport CreateExportOverride( VisualModel visualModel )
		{
			VisualModelDWView vm = visualModel as VisualModelDWView;

			VisualModelDWViewExport visualModelExport = new VisualModelDWViewExport();

			if ( vm != null )
			{
				visualModelExport.TotalVisibleDays = vm.TotalVisibleDays;
				visualModelExport.TotalVisibleTimeSlots = vm.TotalVisibleTimeSlots;

				visualModelExport.VisibleDays = vm.VisibleDays;
				visualModelExport.VisibleTimeSlots = vm.VisibleTimeSlots;
			}

			return visualModelExport;
		}

		#region Overrides

		/// <summary>
		/// A Start or End change, or a recurrence change, always needs a layout; so does having no
		/// recorded layout. Otherwise the appointment must overlap the days last laid out. Example:
		/// the last layout covers the 3rd to the 9th, and an appointment on the 9th at 22:00 still
		/// intersects.
		/// </summary>
		internal override bool GetIsRefreshLayoutRequiredForAppointmentPropertyChanged( AppointmentPropertyChangedEventArgs e )
		{
			// If the Start or End was changed then the layout may have been affected
			if ( e.Property == AppointmentProperty.Start ||
				e.Property == AppointmentProperty.End )
				return true;

			Appointment appt = e.Activity;

			// If a recurring appointment was changed then we need to recalc.
			if ( e.HasRecurrenceChanged )
				return true;

			// Compare the appointment's range to the last layout range
			DateTimeRange apptRange = new DateTimeRange( appt.Start, appt.End );
			// Extends the last visible day to its end, so appointments later on that day still
			// count as overlapping.
			DateTimeRange layoutRange = new DateTimeRange( this.LastLayoutFirstVisibleDay, Utilities.EndOfDayFromDate( this.LastLayoutLastVisibleDay ) );
			// MinValue is the default until a layout stores these days, and with no range to
			// compare against, a refresh is required.
			if ( this.LastLayoutFirstVisibleDay == DateTime.MinValue ||
				this.LastLayoutLastVisibleDay == DateTime.MinValue )
				return true;

			return apptRange.IntersectsWith( layoutRange );
		}

		/// <summary>
		/// Adding or removing appointments, and changing the days-of-week settings below, always
		/// asks for a layout without checking any range.
		/// </summary>
		internal override bool GetIsRefreshLayoutRequiredForAppointmentsChanged( AppointmentsChangedEventArgs e )
		{
			return true;
		}

		internal override bool GetIsRefreshLayoutRequiredForDaysOfWeekSettingsChanged()
		{
			return true;
		}

		internal override bool GetIsRefreshLayoutRequiredForDaysOfWeekSettingsPropertyChanged( DayOfWeek dayOfWeek, string propertyName )
		{
			return true;
		}

		internal override bool GetIsRefreshLayoutRequiredForResourcePropertyChanged( ResourcePropertyChangedEventArgs e )
		{
			// Resource changes matter only when working hours follow the active resource or when
			// activities are grouped; otherwise the layout is kept.
			if ( this.Scheduler.WorkingHoursDisplayMode == WorkingHoursDisplayMode.ActiveResource ||
				this.Scheduler.IsGroupingActivities )
				return true;

			return false;
		}

		internal override bool GetIsRefreshLayoutRequiredForResourcesChanged( ResourcesChangedEventArgs e )
		{
			if ( this.Scheduler.WorkingHoursDisplayMode == WorkingHoursDisplayMode.ActiveResource ||
				this.Scheduler.IsGroupingActivities )
				return true;

			return false;
		}

		internal override void OnAppointmentPropertyChanged( AppointmentPropertyChangedEventArgs e )
		{
			// Both appointment notifications make the same call whichever property changed;
			// deciding whether to lay out again is left to the GetIsRefreshLayoutRequired checks.
			this.ActivityAreaInfo.OnAppointmentsChanged();
		}

		internal override void OnAppointmentsChanged( AppointmentsChangedEventArgs e )
		{
			this.ActivityAreaInfo.OnAppointmentsChanged();
		}

		internal override void OnDataChanged()
		{
			// Base handling runs before the activity-area info is told about the change.
			base.OnDataChanged();

			this.ActivityAreaInfo.OnDataChanged();
		}

		internal override void OnDataSourceChanged( DataSource.ScheduleDataSource dataSource )
		{
			base.OnDataSourceChanged( dataSource );

			this.ActivityAreaInfo.OnDataSourceChanged();
		}

		internal override void OnDaysOfWeekSettingsChanged()
		{
			this.ActivityAreaInfo.OnDaysOfWeekSettingsChanged();
		}

		internal override void OnDaysOfWeekSettingsPropertyChanged( DayOfWeek dayOfWeek, string propertyName )
		{
			// A change to one day's property is handled the same way as a change to the whole
			// settings.
			this.ActivityAreaInfo.OnDaysOfWeekSettingsChanged();
		}

		internal override void OnResourcePropertyChanged( ResourcePropertyChangedEventArgs e )
		{
			// Resource changes go to both info objects, since each was built with the scheduler
			// and can depend on its resources.
			this.ActivityAreaInfo.OnResourcesChanged();
			this.TimeSlotInfo.OnResourcesChanged();
		}

		internal override void OnResourcesChanged( ResourcesChangedEventArgs e )
		{
			this.ActivityAreaInfo.OnResourcesChanged();
			this.TimeSlotInfo.OnResourcesChanged();
		}

		internal override SchedulerViewMode ViewModePublic
		{ get { return SchedulerViewMode.DayView; } }

		#endregion // Overrides

		#region Properties	

		private DWActivityAreaInfo _activityAreaInfo;
		/// <summary>
		/// Created on first access with the MinMaxDateResolved value of that moment. The field is
		/// not reset in this class, so a later change to that range does not rebuild it through
		/// this getter.
		/// </summary>
		internal DWActivityAreaInfo ActivityAreaInfo
		{
			get 
			{				
				if ( _activityAreaInfo == null )
					_activityAreaInfo = new DWActivityAreaInfo( this.Scheduler, this.Scheduler.MinMaxDateResolved ); return _activityAreaInfo; 
			}
		}

		/// <summary>
		/// The first and last visible page, day and slot are each paired with a scroll offset,
		/// Start for the first and End for the last.
		/// </summary>
		internal DWActivityPage FirstVisibleActivityPage { get; set; }

		internal int FirstVisibleActivityPageScrollOffsetStart { get; set; }

		internal DateTime FirstVisibleDay { get; set; }

		internal int FirstVisibleDayScrollOffsetStart { get; set; }

		internal TimeSlot FirstVisibleTimeSlot { get; set; }

		internal int FirstVisibleTimeSlotScrollOffsetStart { get; set; }

		#region LastLayoutActivityAreaInfoVersion

		/// <summary>
		/// Values recorded from the last layout. Of these, the change checks in this class read
		/// only LastLayoutFirstVisibleDay and LastLayoutLastVisibleDay.
		/// </summary>
		internal int LastLayoutActivityAreaInfoVersion
		{
			get;
			set;
		}

		#endregion //LastLayoutActivityAreaInfoVersion

		#region LastLayoutAllDayEventAreaBackgroundBrush

		internal Brush LastLayoutAllDayEventAreaBackgroundBrush
		{
			get;
			set;
		}

		#endregion //LastLayoutAllDayEventAreaBackgroundBrush
	
		#region LastLayoutAllDayEventAreaVisibility

		internal Visibility LastLayoutAllDayEventAreaVisibility
		{
			get;
			set;
		}

		#endregion //LastLayoutAllDayEventAreaVisibility

		#region LastLayoutAllDayEventBackgroundBrush

		internal Brush LastLayoutAllDayEventBackgroundBrush
		{
			get;
			set;
		}

		#endregion //LastLayoutAllDayEventBackgroundBrush

		#region LastLayoutAllDayEventFontInfo

		internal FontInfo LastLayoutAllDayEventFontInfo
		{
			get;
			set;
		}

		#endregion //LastLayoutAllDayEventFontInfo

		#region LastLayoutAllDayEventTextBrush

		internal Brush LastLayoutAllDayEventTextBrush
		{
			get;
			set;
		}

		#endregion //LastLayoutAllDayEventTextBrush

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

		#region LastLayoutFirstVisibleTimeSlot

		internal TimeSlot LastLayoutFirstVisibleTimeSlot
		{
			get;
			set;
		}

		#endregion //LastLayoutFirstVisibleTimeSlot

		#region LastLayoutLastVisibleTimeSlot

		internal TimeSlot LastLayoutLastVisibleTimeSlot
		{
			get;
			set;
		}

		#endregion //LastLayoutLastVisibleTimeSlot

		#region LastLayoutNavigationTextMeasureInfo

		internal NavigationTextMeasureInfo LastLayoutNavigationTextMeasureInfo
		{
			get;
			set;
		}

		#endregion //LastLayoutNavigationTextMeasureInfo

		#region LastLayoutScrollOffsetX

		internal int LastLayoutScrollOffsetX
		{
			get;
			set;
		}

		#endregion //LastLayoutScrollOffsetX

		#region LastLayoutScrollOffsetY

		internal int LastLayoutScrollOffsetY
		{
			get;
			set;
		}

		#endregion //LastLayoutScrollOffsetY

		#region LastLayoutScrollPositionIsAlignedToActivityPageBoundary

		internal bool LastLayoutScrollPositionIsAlignedToActivityPageBoundary
		{
			get;
			set;
		}

		#endregion //LastLayoutScrollPositionIsAlignedToActivityPageBoundary
	
		#region LastLayoutTimeSlotInfoVersion

		internal int LastLayoutTimeSlotInfoVersion
		{
			get;
			set;
		}

		#endregion //LastLayoutTimeSlotInfoVersion

		#region LastLayoutVisibleDays

		internal List<DateTime> LastLayoutVisibleDays { get; private set; }

		#endregion //LastLayoutVisibleDays

		#region LastLayoutVisibleTimeSlots

		internal List<TimeSlot> LastLayoutVisibleTimeSlots { get; private set; }

		#endregion //LastLayoutVisibleTimeSlots

		internal DWActivityPage LastVisibleActivityPage { get; set; }

		internal int LastVisibleActivityPageScrollOffsetEnd { get; set; }

		internal DateTime LastVisibleDay { get; set; }

		internal int LastVisibleDayScrollOffsetEnd { get; set; }

		internal TimeSlot LastVisibleTimeSlot { get; set; }

		internal int LastVisibleTimeSlotScrollOffsetEnd { get; set; }

		private TimeSlotInfo _timeSlotInfo;
		/// <summary>
		/// Same on-demand pattern as ActivityAreaInfo, created with the scheduler's
		/// MinMaxDateResolved at first access.
		/// </summary>
		internal TimeSlotInfo TimeSlotInfo
		{
			get 
			{				
				if ( this._timeSlotInfo == null )
					this._timeSlotInfo = new TimeSlotInfo( this.Scheduler, this.Scheduler.MinMaxDateResolved ); return this._timeSlotInfo; 
			}
		}

		/// <summary>
		/// The counts are stored apart from the arrays, and CreateExportOverride exports the day
		/// and time-slot counts alongside their arrays.
		/// </summary>
		internal int TotalVisibleActivityPages { get; set; }

		internal int TotalVisibleDays { get; set; }

		internal int TotalVisibleTimeSlots { get; set; }

		internal DWActivityPage[] VisibleActivityPages { get; set; }

		internal DateTime[] VisibleDays { get; set; }

		internal TimeSlot[] VisibleTimeSlots { get; set; }

		#endregion // Properties	
	}
}
