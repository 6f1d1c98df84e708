/*
 * Handles the Scheduler's reactions to data source changes, to changes in the days-of-week
 * settings and to clicks on models. Each change handler asks each view mode that has a layout
 * engine whether its visual model needs a new layout. It lets each such model apply the change,
 * then bypasses layout optimizations and refreshes just those modes in one call.
 * ProcessDataSourceChange moves these handlers from the old data source to the new one. The click
 * handlers read the clicked model's path, raise the public events, and update the selected date,
 * appointment or time range and what each view shows. For appointment and time slot clicks, a
 * handler of the clicked event can veto selection through AllowSelection.
 */
using System;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
using System.Diagnostics;
using Infragistics.Scheduler.Data;
using System.Collections.Generic;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Core
{
partial class Scheduler
{
	#region Methods

	#region Private

	void OnDataSourceAppointmentPropertyChanged( object sender, AppointmentPropertyChangedEventArgs e )
	{
		// Only a change to an appointment that has a recurrence root bumps AppointmentsVersion;
		// any other appointment change leaves it as it is.
		if ( e.Activity.RecurrenceRoot != null )
		{
			this.AppointmentsVersion++;
		}

		var viewModesToInvalidate = new List<ViewModeInternal>( this.ViewModeManager.ViewModeCount );

		foreach ( var viewModeInfo in this.ViewModeManager.ViewModeInfos )
		{
			var model = viewModeInfo.VisualModel;

			// Modes without a layout engine are skipped entirely. A model that does not need a new
			// layout is not told about the change either.
			if ( viewModeInfo.LayoutEngine != null &&
				model.GetIsRefreshLayoutRequiredForAppointmentPropertyChanged( e ) )
			{
				viewModesToInvalidate.Add( viewModeInfo.ViewModeInternal );
				model.OnAppointmentPropertyChanged( e );
			}
		}

		if ( viewModesToInvalidate.Count > 0 )
		{
			// A single RefreshLayout covers all the collected modes, with layout optimizations
			// bypassed first.
			this.BypassLayoutOptimizations();
			this.RefreshLayout( viewModesToInvalidate );
		}
	}

	void OnDataSourceResourcePropertyChanged( object sender, ResourcePropertyChangedEventArgs e )
	{
		var viewModesToInvalidate = new List<ViewModeInternal>( this.ViewModeManager.ViewModeCount );

		foreach ( var viewModeInfo in this.ViewModeManager.ViewModeInfos )
		{
			var model = viewModeInfo.VisualModel;

			if ( viewModeInfo.LayoutEngine != null &&
				model.GetIsRefreshLayoutRequiredForResourcePropertyChanged( e ) )
			{
				viewModesToInvalidate.Add( viewModeInfo.ViewModeInternal );
				model.OnResourcePropertyChanged( e );
			}
		}

		if ( viewModesToInvalidate.Count > 0 )
		{
			this.BypassLayoutOptimizations();
			this.RefreshLayout( viewModesToInvalidate );
		}
	}


	void OnDataSourceResourcesChanged( object sender, ResourcesChangedEventArgs e )
	{
		// Incremented on every resources change, even when no view mode ends up refreshed.
		this.ResourcesVersion++;

		var viewModesToInvalidate = new List<ViewModeInternal>( this.ViewModeManager.ViewModeCount );

		foreach (var viewModeInfo in this.ViewModeManager.ViewModeInfos )
		{
			var model = viewModeInfo.VisualModel;

			if ( viewModeInfo.LayoutEngine != null &&
				model.GetIsRefreshLayoutRequiredForResourcesChanged( e ) )
			{
				viewModesToInvalidate.Add( viewModeInfo.ViewModeInternal );
				model.OnResourcesChanged( e );
			}
		}

		if ( viewModesToInvalidate.Count > 0 )
		{
			this.BypassLayoutOptimizations();
			this.RefreshLayout( viewModesToInvalidate );
		}
	}


	void OnDaysOfWeekSettingsChanged()
	{
		var viewModesToInvalidate = new List<ViewModeInternal>( this.ViewModeManager.ViewModeCount );

		foreach ( var viewModeInfo in this.ViewModeManager.ViewModeInfos )
		{
			var model = viewModeInfo.VisualModel;

			if ( viewModeInfo.LayoutEngine != null &&
				model.GetIsRefreshLayoutRequiredForDaysOfWeekSettingsChanged() )
			{
				viewModesToInvalidate.Add( viewModeInfo.ViewModeInternal );
				model.OnDaysOfWeekSettingsChanged();
			}
		}

		if ( viewModesToInvalidate.Count > 0 )
		{
			this.BypassLayoutOptimizations();
			this.RefreshLayout( viewModesToInvalidate );
		}
	}

	void OnDaysOfWeekSettingsPropertyChanged( DayOfWeek dayOfWeek, string propertyName )
	{
		var viewModesToInvalidate = new List<ViewModeInternal>( this.ViewModeManager.ViewModeCount );

		foreach ( var viewModeInfo in this.ViewModeManager.ViewModeInfos )
		{
			var model = viewModeInfo.VisualModel;

			if ( viewModeInfo.LayoutEngine != null &&
				model.GetIsRefreshLayoutRequiredForDaysOfWeekSettingsPropertyChanged(dayOfWeek, propertyName) )
			{
				viewModesToInvalidate.Add( viewModeInfo.ViewModeInternal );
				model.OnDaysOfWeekSettingsPropertyChanged( dayOfWeek, propertyName);
			}
		}

		if ( viewModesToInvalidate.Count > 0 )
		{
			this.BypassLayoutOptimizations();
			this.RefreshLayout( viewModesToInvalidate );
		}
	}

	/// <summary>
	/// AllowSelection starts true and the AppointmentClicked handler may set it false. Selection
	/// happens only when it is allowed and the appointment is not IsSameAs the current one, so
	/// clicking the selected appointment again raises AppointmentClicked but not
	/// AppointmentSelected.
	/// </summary>
	void ProcessAppointmentClicked( Appointment clickedAppointment, ModelBase clickedElementModel, System.DateTime clickedInDate )
	{
		SchedulerViewMode viewMode = this.GetViewModeFromModelPath( clickedElementModel.Path );

		bool allowSelection = true;

		if ( this.AppointmentClicked != null )
		{
			var e = new AppointmentClickedEventArgs()
			{
				ClickedAppointment = clickedAppointment,
				ClickedInDate = clickedInDate,
				AllowSelection = allowSelection,
				ViewMode = viewMode
			};

			this.AppointmentClicked( this, e );
			allowSelection = e.AllowSelection;
		}

		if ( allowSelection && !clickedAppointment.IsSameAs( this.SelectedAppointment ) )
		{
			// Stored before SelectedAppointment is assigned, so the clicked date is already
			// current when that setter runs.
			_appointmentClickedInDate = clickedInDate;

			this.SelectedAppointment = clickedAppointment;

			if ( this.AppointmentSelected != null )
			{
				this.AppointmentSelected( this, new AppointmentSelectedEventArgs()
				{
					SelectedAppointment = clickedAppointment,
					SelectedInDate = clickedInDate,
					ViewMode = viewMode
				} );
			}
		}
	}

	/// <summary>
	/// The old data source is destroyed and unsubscribed, and the new one subscribed. A value that
	/// is null or not a ScheduleDataSource is skipped on its side.
	/// </summary>
	void ProcessDataSourceChange( object oldValue, object newValue )
	{
		var oldDataSource = oldValue as ScheduleDataSource;
		var newDataSource = newValue as ScheduleDataSource;

		if ( oldDataSource != null )
		{
			oldDataSource.Destroy();

			oldDataSource.AppointmentPropertyChanged -= this.OnDataSourceAppointmentPropertyChanged;
			oldDataSource.AppointmentsChanged -= this.OnDataSourceAppointmentsChanged;
			oldDataSource.ResourcePropertyChanged -= this.OnDataSourceResourcePropertyChanged;
			oldDataSource.ResourcesChanged -= this.OnDataSourceResourcesChanged;
		}

		if ( newDataSource != null )
		{
			newDataSource.AppointmentPropertyChanged += this.OnDataSourceAppointmentPropertyChanged;
			newDataSource.AppointmentsChanged += this.OnDataSourceAppointmentsChanged;
			newDataSource.ResourcePropertyChanged += this.OnDataSourceResourcePropertyChanged;
			newDataSource.ResourcesChanged += this.OnDataSourceResourcesChanged;
		}
	}

	void ProcessModelClickedForAgendaView( ModelBase model, int x, int y )
	{
		// The agenda's message model has no date or appointment to act on.
		if ( model.Role == SchedulerElementRole.AgendaViewMessage )
		{
			return;
		}

		var path = model.Path;

		if ( path.IsDayPath )
		{
			// Built from the path's parts, so the time is midnight.
			System.DateTime clickedInDate = new System.DateTime( path.Year, path.Month, path.Day );
			var clickedAppointment = path.AppointmentResolved;

			if ( clickedAppointment != null )
			{
				this.ProcessAppointmentClicked( clickedAppointment, model, clickedInDate );
			}

			// The date is selected even when no appointment was hit, after any appointment click
			// has been processed.
			this.SelectedDate = clickedInDate;

			// When the month view and the agenda are shown together, the month view is brought to
			// the clicked date.
			if ( this.IsDisplayingMonthViewAndAgendaView )
			{
				this.EnsureMonthVisibleInMonthView( clickedInDate, true );
			}
		}
	}

	void ProcessModelClickedForDWView( ModelBase model, int x, int y )
	{
		var path = model.Path;
		var role = path.Role;

		if ( role == SchedulerElementRole.AllDayEventSubject ||
			role == SchedulerElementRole.DayWeekAppt ||
			role == SchedulerElementRole.DayWeekApptLocation ||
			role == SchedulerElementRole.DayWeekApptSubject )
		{
			// For appointment parts, the path itself carries the date clicked in.
			var clickedInDate = path.IdentifierDate;
			var clickedAppointment = path.AppointmentResolved;

			if ( clickedAppointment != null )
			{
				this.ProcessAppointmentClicked( clickedAppointment, model, clickedInDate );
			}

			this.SelectedDate = clickedInDate;
			return;
		}

		if ( role == SchedulerElementRole.DayWeekTimeSlot || 
			 role == SchedulerElementRole.DayWeekTimeSlotSelected ||
			 role == SchedulerElementRole.DayWeekTimeSlotWorkingHour)
		{
			var viewMode = this.GetViewModeFromModelPath( model.Path );
			var visualModelDayOrWeek = this.ViewModeManager.GetViewModeInfo( viewMode ).VisualModel as VisualModelDWView;

			// A time slot click is resolved only when exactly one activity page is visible.
			if ( visualModelDayOrWeek == null ||
				visualModelDayOrWeek.TotalVisibleActivityPages != 1 )
			{
				return;
			}

			DWActivityPage clickedActivityPage = visualModelDayOrWeek.FirstVisibleActivityPage;

			// x and y are relative to the clicked model, so the model's X and Y are added to get
			// the overall offset: x 10 on a model at X 200 reads the date and resource at 210.
			System.DateTime clickedDateInDayOrWeekView = clickedActivityPage.GetDateAtOverallXOffset( x + model.X );
			ScheduleResource clickedInResource = clickedActivityPage.GetResourceAtOverallXOffset( x + model.X );

			TimeRange clickedTimeRange = visualModelDayOrWeek.TimeSlotInfo.GetTimeSlotContainingScrollOffset( y + model.Y ).TimeRange;

			// A slot without a time range ends the click with no event.
			if ( clickedTimeRange != null )
			{
				this.ProcessTimeSlotClicked( clickedTimeRange, model, clickedDateInDayOrWeekView, clickedInResource );
			}
		}
		else if ( role == SchedulerElementRole.NavigationHeaderNavigateNextButton ||
			role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton )
		{
			bool navigateToPrevious = role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton;
			var visualModelDayOrWeek = GetVisualModel( ViewModeInternal.DWView ) as VisualModelDWView;

			if ( visualModelDayOrWeek != null )
			{
				var visibleDates = visualModelDayOrWeek.VisibleDays;
				// Moves by a whole page from the first visible day: with a three-day day view,
				// next shows the day three days later and previous the day three days earlier; in
				// week view it moves 7 days.
				int numberOfDays = this.ViewMode == SchedulerViewMode.DayView ? this.DayViewNumberOfDays : 7;

				if ( navigateToPrevious )
				{
					numberOfDays *= -1;
				}

				System.DateTime dateToEnsureIsVisible = visibleDates[0].AddDays( numberOfDays );
				this.EnsureDayVisibleInDayOrWeekView( dateToEnsureIsVisible, true );
			}
		}
	}

	void ProcessModelClickedForMonthView( ModelBase model, int x, int y )
	{
		var path = model.Path;

		// A week number click only raises WeekNumberClicked.
		if ( model is MonthWeekNumberModel )
		{
			if ( this.WeekNumberClicked != null )
			{
				this.WeekNumberClicked( this, new WeekNumberClickedEventArgs()
				{
					WeekNumber = path.Week,
					Month = path.Month,
					Year = path.Year
				} );
			}
		}
		else
		{
			if ( path.IsDayPath )
			{
				System.DateTime clickedInDate = new System.DateTime( path.Year, path.Month, path.Day );
				var clickedAppointment = path.AppointmentResolved;

				if ( clickedAppointment != null )
				{
					this.ProcessAppointmentClicked( clickedAppointment, model, clickedInDate );
				}

				// DayClicked is raised even for a date outside the min/max range; selection and
				// scrolling below happen only inside it.
				if ( this.DayClicked != null )
				{
					this.DayClicked( this, new DayClickedEventArgs()
					{
						ClickedDate = clickedInDate,
						ViewMode = this.GetViewModeFromModelPath( model.Path )
					} );
				}

				if ( GetIsDateWithinMinMaxDateRange( clickedInDate ) )
				{
					if ( clickedInDate != this.SelectedDate )
					{
						this.SelectedDate = clickedInDate;
					}

					// A leading or trailing day, which belongs to a neighbouring month, scrolls
					// the month view to the selected date, as does any day when the agenda is
					// visible.
					if ( path.IsLeadingDay || path.IsTrailingDay )
					{
						this.EnsureDayVisibleInMonthView( this.SelectedDate, true );
					}
					else if ( this.MonthViewAgendaVisibility == Visibility.Visible )
					{
						this.EnsureDayVisibleInMonthView( this.SelectedDate, true );
					}

					// With the agenda shown, the agenda is scrolled to the date as well.
					if ( this.MonthViewAgendaVisibility == Visibility.Visible )
					{
						this.EnsureDayVisibleInAgendaView( this.SelectedDate, true, true );
					}
				}
			}
			else if ( path.IsDayOfWeekPath )
			{
				if ( this.DayOfWeekHeaderClicked != null )
				{
					this.DayOfWeekHeaderClicked( this, new DayOfWeekHeaderClickedEventArgs()
					{
						DayOfWeek = path.DayOfWeek,
						Month = path.Month,
						Year = path.Year
					} );
				}
			}
			else if ( path.IsMonthPath )
			{
				if ( this.MonthHeaderClicked != null )
				{
					this.MonthHeaderClicked( this, new MonthHeaderClickedEventArgs()
					{
						Month = path.Month,
						Year = path.Year
					} );
				}
			}
			else if ( model.Role == SchedulerElementRole.NavigationHeaderNavigateNextButton ||
				model.Role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton )
			{
				bool navigateToPrevious = model.Role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton;
				var visualModelMonthView = GetVisualModel( ViewModeInternal.MonthView ) as VisualModelMonthView;

				if ( visualModelMonthView != null )
				{
					int direction = navigateToPrevious ? -1 : 1;
					System.DateTime dateToEnsureIsVisible = visualModelMonthView.FirstVisibleMonth.AddMonths( direction );

					// Navigating into the current month lands on today instead of on
					// FirstVisibleMonth moved by one month.
					var today = System.DateTime.Now.Date;

					if ( dateToEnsureIsVisible.Month == today.Month && dateToEnsureIsVisible.Year == today.Year )
					{
						dateToEnsureIsVisible = today;
					}

					this.EnsureDayVisibleInMonthView( dateToEnsureIsVisible, true );
				}
			}
		}
	}

	private void ProcessTimeSlotClicked( TimeRange clickedTimeRange, ModelBase clickedElementModel, System.DateTime clickedInDate, ScheduleResource clickedInResource )
	{
		SchedulerViewMode viewMode = this.GetViewModeFromModelPath( clickedElementModel.Path );

		bool allowSelection = true;

		if ( this.TimeSlotClicked != null )
		{
			var e = new TimeSlotClickedEventArgs()
			{
				ClickedTimeRange = clickedTimeRange,
				ClickedInDate = clickedInDate,
				ClickedInResource = clickedInResource,
				AllowSelection = allowSelection,
				ViewMode = viewMode
			};

			this.TimeSlotClicked( this, e );
			allowSelection = e.AllowSelection;
		}

		if ( allowSelection )
		{
			// Computed before the assignments below change both values. When the already selected
			// slot is clicked again, the day/week view is refreshed explicitly.
			bool selectionNotChanged = this.SelectedTimeRange == clickedTimeRange && this.SelectedDate == clickedInDate;
			this.SelectedTimeRange = clickedTimeRange;
			this.SelectedDate = clickedInDate;

			// Recorded on every allowed click, together with the resource, which is null when the
			// page is not grouped by resource.
			this.SelectedTimeRangeClickedInDate = clickedInDate;
			this.SelectedTimeRangeClickedInResource = clickedInResource;

			if ( selectionNotChanged )
			{
				this.BypassLayoutOptimizations();
				RefreshLayout( new ViewModeInternal[] { ViewModeInternal.DWView } );
			}

			// Raised on every allowed click, even when the selection did not change, unlike
			// AppointmentSelected.
			if ( this.TimeSlotSelected != null )
			{
				this.TimeSlotSelected( this, new TimeSlotSelectedEventArgs()
				{
					SelectedTimeRange = clickedTimeRange,
					SelectedInDate = clickedInDate,
					SelectedInResource = clickedInResource,
					ViewMode = viewMode
				} );
			}
		}
	}

	#endregion //Private

	#endregion //Methods
}
}
