/*
 * Holds the layout state of the day/week activity area: a column set manager and a page manager,
 * each built lazily on first read from resolved settings and discarded together. The page manager
 * getter reads ActivityColumnSetManager, so building pages also builds column sets from the
 * current grouping mode, resources, days per page and day header visibility.
 * OnActivityAreaDataChanged copies new settings in; it then nulls both managers and increments
 * Version so the next property read rebuilds them.
 */
using System;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Scheduler.Data;
using Infragistics.Core;

namespace Infragistics.Scheduler.Core
{
    internal class DWActivityAreaInfo : InfoBase
	{
		#region Member Variables

		/// <summary>
		/// Null means the manager will be rebuilt on the next read; RefreshColumnSetsAndPages
		/// always nulls both fields together.
		/// </summary>
		private DWActivityColumnSetManager _activityColumnSetManager;
		private DWActivityPageManager _activityPageManager;

		#endregion // Member Variables

		#region Constructor

		internal DWActivityAreaInfo(Scheduler scheduler, DateTimeRange dateRange)
			: base(scheduler, dateRange)
		{
		}

		#endregion // Constructor

		#region Base class overrides

		/// <summary>
		/// Clearing and refreshing both discard the managers, so OnResourcesChanged increments
		/// Version twice.
		/// </summary>
		protected override void ClearData()
		{
			this.RefreshColumnSetsAndPages();
		}

		#endregion // Base class overrides

		#region IsDataAvailable

		protected override bool IsDataAvailable
		{
			get { return _activityPageManager != null && _activityColumnSetManager != null; }
		}

		#endregion // IsDataAvailable

		#region Methods

		internal override void OnAppointmentsChanged()
		{
			// Goes through the property, so a discarded page manager is rebuilt before its cached
			// activity rects are invalidated.
			this.ActivityPageManager.ForceCachedActivityRectsToBeRecalculated();
		}

		internal override void OnDataSourceChanged()
		{
			base.OnDataSourceChanged();
		}

		internal override void OnDateRangeChanged(DateTimeRange dateRange)
		{
			base.OnDateRangeChanged(dateRange);
		}

		internal override void OnResourcesChanged()
		{
			this.ClearData();
			this.RefreshData();
		}

		protected override void RefreshData()
		{
			this.RefreshColumnSetsAndPages();
		}
        
		#endregion // Methods

		#region Properties

		#region ActivityColumnSetManager

		internal DWActivityColumnSetManager ActivityColumnSetManager
		{
			get
			{
				if (this._activityColumnSetManager == null)
				{
					// Resources are captured when the manager is constructed, so new resources
					// appear only after this instance is discarded, as OnResourcesChanged does.
					this._activityColumnSetManager = new DWActivityColumnSetManager(this.ActivityGroupingModeResolved,
						this.Scheduler.ResourcesResolved,
						this.DaysPerPage,
						ActivityDayHeadersVisibilityResolved);
				}

				return _activityColumnSetManager;
			}
		}

        #endregion // ActivityColumnSetManager

        #region ActivityDayHeadersVisibilityResolved

        internal Visibility ActivityDayHeadersVisibilityResolved { get; private set; }

        #endregion // ActivityDayHeadersVisibilityResolved

		#region ActivityGroupingModeResolved

		internal ActivityGroupingMode ActivityGroupingModeResolved { get; private set; }

		#endregion // ActivityGroupingModeResolved

		#region ActivityPageManager


		internal DWActivityPageManager ActivityPageManager
		{
			get
			{
				if (null == this._activityPageManager)
				{				
					// Checks Scheduler.ViewMode rather than this.ViewMode: day view pages by
					// DaysPerPage, and any other mode by Scheduler.WeekViewDaysResolved.
					if (this.Scheduler.ViewMode == SchedulerViewMode.DayView)
						this._activityPageManager = new DWActivityPageManager(this.ActivityColumnSetManager, this.DaysPerPage,
							this.Scheduler.SelectedDate, this.DateRange, this.DateTimeFormatProvider, this.OverallPageWidth);
					else
						this._activityPageManager = new DWActivityPageManager(this.ActivityColumnSetManager, this.Scheduler.WeekViewDaysResolved,
							this.Scheduler.SelectedDate, this.DateRange, this.DateTimeFormatProvider, this.OverallPageWidth);
				}

				return _activityPageManager;
			}
		}

		#endregion // ActivityPageManager

		#region DaysPerPage

        internal int DaysPerPage { get; private set;}        

		#endregion // DaysPerPage

		#region OverallPageWidth

        internal int OverallPageWidth { get; private set; }

		#endregion // OverallPageWidth

		#region ViewMode

        internal SchedulerViewMode ViewMode { get; private set; }

		#endregion // ViewMode

		#endregion // Properties

		#region Methods

		#region OnActivityAreaDataChanged

		/// <summary>
		/// If all five values match the stored ones, the managers and Version are left untouched.
		/// </summary>
		internal void OnActivityAreaDataChanged(ActivityGroupingMode activityGroupingModeResolved, int daysPerPage, int overallPageWidth, SchedulerViewMode viewMode, Visibility activityDayHeadersVisibilityResolved)
		{
			// if any of these properties is different then update our values and maintain/refresh regions
            if (activityGroupingModeResolved != this.ActivityGroupingModeResolved ||
                daysPerPage != this.DaysPerPage ||
                viewMode != this.ViewMode ||
				overallPageWidth != this.OverallPageWidth ||
				activityDayHeadersVisibilityResolved != this.ActivityDayHeadersVisibilityResolved)
            {
                this.ActivityGroupingModeResolved = activityGroupingModeResolved;
                this.DaysPerPage = daysPerPage;
                this.ViewMode = viewMode;
				this.OverallPageWidth = overallPageWidth;
				this.ActivityDayHeadersVisibilityResolved = activityDayHeadersVisibilityResolved;
				
                this.RefreshColumnSetsAndPages();
            }
		}

		#endregion // OnActivityAreaDataChanged

		#region RefreshColumnSetsAndPages

		private void RefreshColumnSetsAndPages()
		{
			this._activityColumnSetManager = null;
            this._activityPageManager = null;

			// Each discard increments Version, whether or not the managers had been built.
			++this.Version;
		}

		#endregion // RefreshColumnSetsAndPages

		#endregion // Methods
	}
}
