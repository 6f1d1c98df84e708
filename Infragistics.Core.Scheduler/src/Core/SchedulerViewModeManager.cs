/*
 * Owns the scheduler's view modes, one SchedulerViewModeInfo per internal view mode, in a
 * dictionary. Day and week views share the DWView key, so they cannot be held together.
 * SetViewMode either updates the existing DW entry when switching between day and week, or clears
 * everything and builds a fresh entry. The Create methods build each mode's engines and its grid
 * of containing areas. The primary and secondary modes are the first and second keys in the
 * dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Layout;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
	internal class SchedulerViewModeManager
    {
		#region --members--

		private Scheduler _scheduler;

		/// <summary>
		/// Keyed by internal view mode; an initial capacity of 2 is enough for a primary and a
		/// secondary mode.
		/// </summary>
		private Dictionary<ViewModeInternal, SchedulerViewModeInfo> _viewModes = new Dictionary<ViewModeInternal, SchedulerViewModeInfo>(2);

		#endregion 

		#region --constructors--

		internal SchedulerViewModeManager(Scheduler scheduler)
		{
			_scheduler = scheduler;

			// Both fractions start at 0.60 and have private setters, so only this class can change
			// them.
			this.PrimaryViewModeSizePctHorizontal = 0.60	;
			this.PrimaryViewModeSizePctVertical = 0.60;
		}

        #endregion 

        #region --properties & events--

		internal Scheduler Scheduler
		{
			get { return _scheduler; }
		}

		internal int ViewModeCount { get { return _viewModes.Count; } }

		internal double PrimaryViewModeSizePctVertical { get; private set; }

		internal double PrimaryViewModeSizePctHorizontal { get; private set; }

		internal IEnumerable<SchedulerViewModeInfo> ViewModeInfos { get { return _viewModes.Values; } }

		internal IEnumerable<ViewModeInternal> ViewModes { get { return _viewModes.Keys; } }

		#endregion 

		#region --methods--

		/// <summary>
		/// Adding a mode whose internal key is already present throws from Dictionary.Add. For
		/// example, adding WeekView while DayView is held fails because both map to DWView. Values
		/// outside the four handled modes return false.
		/// </summary>
		internal bool AddViewMode(SchedulerViewMode viewModePublic)
		{
			switch (viewModePublic)
			{
				case SchedulerViewMode.AgendaView:
					_viewModes.Add(ViewModeInternalFromViewModePublic(viewModePublic), this.CreateViewModeInfoForAgendaView());
					return true;
				case SchedulerViewMode.MonthView:
					_viewModes.Add(ViewModeInternalFromViewModePublic(viewModePublic), this.CreateViewModeInfoForMonthView());
					return true;
				case SchedulerViewMode.WeekView:
				// Day and week views share one builder, which is given the public mode so it can
				// pick the matching background brush.
				case SchedulerViewMode.DayView:
					_viewModes.Add(ViewModeInternalFromViewModePublic(viewModePublic), this.CreateViewModeInfoForDWView(viewModePublic));
					return true;
				default:
					return false;
			}
		}

		internal bool ContainsViewMode(SchedulerViewMode viewModePublic)
		{
			ViewModeInternal viewModeInternal = ViewModeInternalFromViewModePublic(viewModePublic);

			// Checks the stored public mode as well as the internal key. With DayView held,
			// ContainsViewMode(WeekView) is false, while the ViewModeInternal overload for DWView
			// is true.
			return _viewModes.ContainsKey(viewModeInternal) && viewModePublic == _viewModes[viewModeInternal].ViewModePublic;
		}

		internal bool ContainsViewMode(ViewModeInternal viewModeInternal)
		{
			return _viewModes.ContainsKey(viewModeInternal);
		}

		internal Size GetAvailableSizeOfAreaForViewMode(ContainingArea containingAreaType, ViewModeInternal viewModeInternal)
		{
			Rect availableRect = this.GetViewModeInfo(viewModeInternal).GetRectForArea(containingAreaType);
			return new Size(availableRect.Width, availableRect.Height);
		}

		internal Size GetAvailableSizeOfMainAreaForViewMode(ViewModeInternal viewModeInternal)
		{
			return this.GetAvailableSizeOfAreaForViewMode(ContainingArea.ScrollArea, viewModeInternal);
		}

		internal int GetIndexOfViewMode(ViewModeInternal viewModeInternal)
		{
			if (_viewModes.Count < 1)
			{
				return -1;
			}

			// Returns -1 when the mode is not present, because that is what List.IndexOf returns
			// for a missing item.
			return _viewModes.Keys.ToList().IndexOf(viewModeInternal);
		}

		internal bool GetIsPrimaryViewMode(SchedulerViewMode viewModePublic)
		{
			if (_viewModes.Count < 1)
			{
				return false;
			}

			// Compares internal modes, so with DayView as the first entry, passing WeekView also
			// counts as primary.
			return _viewModes.Keys.ToList()[0] == ViewModeInternalFromViewModePublic(viewModePublic);
		}

		internal bool GetIsSecondaryViewMode(SchedulerViewMode viewModePublic)
		{
			if (_viewModes.Count < 2)
			{
				return false;
			}

			return _viewModes.Keys.ToList()[1] == ViewModeInternalFromViewModePublic(viewModePublic);
		}

		internal ViewModeInternal? GetViewModeAtIndex(int index)
		{
			if (_viewModes.Count < 1)
			{
				return null;
			}

			// Any index past the last entry returns null instead of throwing.
			if (index > _viewModes.Count - 1)
			{
				return null;
			}

			return _viewModes.Keys.ToArray()[index];
		}

		internal SchedulerViewModeInfo GetViewModeInfo(SchedulerViewMode viewModePublic)
		{
			return this.GetViewModeInfo(ViewModeInternalFromViewModePublic(viewModePublic));
		}

		internal SchedulerViewModeInfo GetViewModeInfo(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = null;

			// A missing mode returns null, so callers of GetViewModeInfo have to expect null.
			if (_viewModes.TryGetValue(viewModeInternal, out viewModeInfo))
			{
				return viewModeInfo;
			}

			return null;
		}

		internal bool RemoveViewMode(SchedulerViewMode viewModePublic)
		{
			ViewModeInternal viewModeInternal = ViewModeInternalFromViewModePublic(viewModePublic);
			if (_viewModes.ContainsKey(viewModeInternal))
			{
				_viewModes.Remove(viewModeInternal);
				return true;
			}

			return false;
		}

		internal bool SetLayoutEngineForViewMode(ILayoutEngine layoutEngine, ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = this.GetViewModeInfo(viewModeInternal);

			if (viewModeInfo != null)
			{
				viewModeInfo.LayoutEngine = layoutEngine;
				// The new engine is refreshed against this mode's visual model right away. If the
				// mode is absent, nothing is stored or refreshed and the method returns false.
				layoutEngine.Refresh(viewModeInfo.VisualModel, false);
				return true;
			}

			return false;
		}

		/// <summary>
		/// After this call at most one view mode remains, unless the first entry already had the
		/// same internal mode, in which case the other entries are left alone.
		/// </summary>
		internal bool SetViewMode(SchedulerViewMode newViewModePublic)
		{
			if (this.ViewModeCount > 0)
			{
				SchedulerViewModeInfo existingViewModeInfo = this.ViewModeInfos.First();
				// Only the first entry is compared, so a matching mode held as the secondary entry
				// still leads to a full rebuild.
				if (ViewModeInternalFromViewModePublic(newViewModePublic) == existingViewModeInfo.ViewModeInternal)
				{
					if (existingViewModeInfo.ViewModePublic != newViewModePublic)
					{
						existingViewModeInfo.ViewModePublic = newViewModePublic;
						// Switching between day and week keeps the same info, engines and grid and
						// swaps only the public mode and background brush. Setting BackgroundBrush
						// in turn notifies the native view.
						if (existingViewModeInfo.ViewModeInternal == ViewModeInternal.DWView)
						{
							if (newViewModePublic == SchedulerViewMode.DayView)
							{
								existingViewModeInfo.BackgroundBrush = this.Scheduler.DayViewBackgroundBrush;
							}
							else
							{
								existingViewModeInfo.BackgroundBrush = this.Scheduler.WeekViewBackgroundBrush;
							}
						}
					}

					return true;
				}
			}

			// For example, going from MonthView to DayView clears the month entry and builds a new
			// DW entry. If AddViewMode then returns false, no mode is left at all.
			_viewModes.Clear();
			return this.AddViewMode(newViewModePublic);
		}

		internal static ViewModeInternal ViewModeInternalFromViewModePublic(SchedulerViewMode viewModePublic)
		{
			switch (viewModePublic)
			{
				case SchedulerViewMode.AgendaView:
					return ViewModeInternal.AgendaView;
				case SchedulerViewMode.MonthView:
					return ViewModeInternal.MonthView;
				case SchedulerViewMode.DayView:
				case SchedulerViewMode.WeekView:
				// Any other value maps to DWView, whereas AddViewMode returns false for such
				// values.
				default:
					return ViewModeInternal.DWView;
			}
		}

		private SchedulerViewModeInfo CreateViewModeInfoForAgendaView()
		{
			// Agenda view scrolls vertically, has no paging and uses a single-cell grid. Every
			// grid starts at size 0×0 and only gets a real size when SetLayoutGridSize or
			// OnOverallSizeChanged sets its constraint.
			SchedulerViewModeInfo viewMI = new SchedulerViewModeInfo(this, SchedulerViewMode.AgendaView, new VisualModelAgendaView(_scheduler), new VisibilityEngineAgendaView(_scheduler), new SpatialEngineAgendaView(_scheduler), ScrollDirectionInternal.Vertical, false, false, false, this.Scheduler.AgendaViewBackgroundBrush);

			// Set up the grid
			viewMI.SetLayoutGrid(GridLayout.CreateStarGrid(new Size(0, 0), 1, 1));

			// Create the containing areas
			viewMI.AddContainingArea(ContainingArea.ScrollArea, 0, 0, 1, 1);

			return viewMI;
		}

		private SchedulerViewModeInfo CreateViewModeInfoForDWView(SchedulerViewMode viewModePublic)
		{
			// DW view scrolls both ways, with horizontal paging only, and takes the day or week
			// background brush depending on the public mode.
			SchedulerViewModeInfo viewMI = new SchedulerViewModeInfo(this, viewModePublic, new VisualModelDWView(_scheduler), new VisibilityEngineDWView(_scheduler), new SpatialEngineDWView(_scheduler), ScrollDirectionInternal.Both, false, true, false, viewModePublic == SchedulerViewMode.DayView ? this.Scheduler.DayViewBackgroundBrush : this.Scheduler.WeekViewBackgroundBrush);

			// Set up the grid
			GridLayout grid = GridLayout.CreateStarGrid(new Size(0, 0), 4, 2);
			viewMI.SetLayoutGrid(grid);

			// Rows 0-2 = auto; row 3 = *
			grid.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);
			grid.RowDefinitions[1].Height = new GridLength(1, GridUnitType.Auto);
			grid.RowDefinitions[2].Height = new GridLength(1, GridUnitType.Auto);

			grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto);  // Col0 = auto

			// Column 0 (Auto) holds the time slot descriptors and the top-left corner, which spans
			// rows 1 and 2 to sit beside both the column headers and the all-day area. Column 1
			// holds the column headers, the all-day area and the scroll area.
			viewMI.AddContainingArea(ContainingArea.ScrollArea,          3, 1, 1, 1);
			viewMI.AddContainingArea(ContainingArea.ColumnHeaderArea,    1, 1, 1, 1);
			viewMI.AddContainingArea(ContainingArea.TimeSlotDescriptorArea,  3, 0, 1, 1);
			viewMI.AddContainingArea(ContainingArea.TopLeftCornerArea,       1, 0, 2, 1);
			viewMI.AddContainingArea(ContainingArea.AllDayEventArea,         2, 1, 1, 1);

			viewMI.AddContainingArea(ContainingArea.NavigationHeader,    0, 0, 1, 2);

			return viewMI;
		}

		private SchedulerViewModeInfo CreateViewModeInfoForMonthView()
		{
			// Paging is a single setting for month view: both the vertical and horizontal paging
			// flags come from whether MonthViewScrollMode is Paged.
			bool isPagingEnabled = _scheduler.MonthViewScrollMode == MonthViewScrollMode.Paged;

			// The month view is the only view built here with platform viewport updates on resize
			// suppressed, and its scroll direction comes from the scheduler's
			// MonthViewScrollDirection setting.
			SchedulerViewModeInfo viewMI = new SchedulerViewModeInfo(this, SchedulerViewMode.MonthView, new VisualModelMonthView(_scheduler), new VisibilityEngineMonthView(_scheduler), new SpatialEngineMonthView(_scheduler), Scheduler.ScrollDirectionInternalFromScrollDirection(_scheduler.MonthViewScrollDirection), isPagingEnabled, isPagingEnabled, true, this.Scheduler.MonthViewBackgroundBrush);

			// Set up the grid
			GridLayout grid = GridLayout.CreateStarGrid(new Size(0, 0), 2, 1);
			viewMI.SetLayoutGrid(grid);

			// Row0 = auto; All others = *
			grid.RowDefinitions[0].Height = new GridLength(1, GridUnitType.Auto);

			// Two rows in one column: the navigation header in Auto row 0 and the scroll area
			// below it.
			viewMI.AddContainingArea(ContainingArea.ScrollArea, 1, 0, 1, 1);
			viewMI.AddContainingArea(ContainingArea.NavigationHeader, 0, 0, 1, 1);

			return viewMI;
		}

        #endregion 
    }
}
