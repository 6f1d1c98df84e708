/*
 * Provides the scheduler's public scrolling, export and refresh operations, and the internal
 * plumbing that drives layout for each view mode. The view mode manager keeps one info record per
 * managed mode, holding its visual model, layout engine, spatial engine and visibility engine.
 * Most methods look that record up and return false, null or an empty string when the record or
 * the expected visual model type is missing. Size, viewport and appointment changes lead into
 * RefreshLayout or RefreshPosition, and pending scroll targets stored in fields are applied once a
 * visibility pass completes. The refresh-suspended flag is saved and restored around batches, so
 * nested suspensions keep the outer state.
 */
using System;
using System.Collections.Generic;
using Infragistics.Scheduler.Data;
using Infragistics.Portable.Runtime;
using System.Collections.Specialized;
using System.ComponentModel;
using Infragistics.Portable;
using Infragistics.Core;
using Infragistics.Scheduler.DataSource;
using System.Text;
using Infragistics.Portable.Components.UI;
using System.Diagnostics;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
	internal partial class Scheduler : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
	{
        #region Public Methods
		/// <summary>
		/// METHOD
		/// Scrolls the AgendaView so that if ensures that the specified date is slightly above the scolling area of the AgendaView or moves it just barely into view if the top of the day is visible but the day is too long fit it entirely in the scrolling area.
		/// </summary>
        /// <param name="date">The date to ensure visible</param>
        /// <param name="animated">If TRUE then animates the scrolling, otherwise scrolls it immediately to the correct position</param>
        /// <param name="scrollDayToTop">Indicates what to do if the day is not visible at all. If TRUE then attempts to scroll it to the top of the AgendaView scrolling area otherwise scrolls it just enough to bring it into view within the AgendaView scrolling area</param>
		/// <returns>TRUE if the day is visible in the AgendaView otherwise FALSE</returns>
		public bool EnsureDayVisibleInAgendaView(DateTime date, bool animated = false, bool scrollDayToTop = true)
		{
			// The public AgendaView value is mapped to its internal mode because
			// NativeView.ScrollViewTo takes the internal mode. The info record is looked up by the
			// public value, and when the agenda view is not currently managed the method returns
			// false without scrolling.
			ViewModeInternal vmiAgendaView = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(SchedulerViewMode.AgendaView);
			SchedulerViewModeInfo vmInfoAgendaView = _viewModeManager.GetViewModeInfo(SchedulerViewMode.AgendaView);

			if (vmInfoAgendaView == null)
				return false;

			VisualModelAgendaView vmAgendaView = vmInfoAgendaView.VisualModel as VisualModelAgendaView;

			if (vmAgendaView == null)
				return false;

			// A date outside the resolved agenda range has no scroll offset to use, so the method
			// returns false and nothing scrolls.
			if (!AgendaViewDateRangeResolved.Contains(date))
				return false;

			// y is the vertical scroll offset at which the day starts in the agenda content. Only
			// the vertical axis is ever scrolled here; the horizontal offset is always passed as
			// 0.
			int y = vmAgendaView.AgendaInfo.GetScrollOffsetOfDay(date);

			// With scrollDayToTop the start of the day goes to the top of the visible area,
			// whatever the current position, and the day's height is not considered.
			if (scrollDayToTop)
				this.NativeView.ScrollViewTo(vmiAgendaView, 0, y, animated);
			else
			{
				// Minimal scrolling: a day that starts above the visible top is brought to the
				// top. Otherwise, when its end lies below the visible bottom, the view scrolls so
				// the day's end lines up with the bottom. Example: y=500, extent=200, visible
				// 400..600, height 200 gives y2=700 > 600, so the view scrolls to 700-200=500.
				if (y < vmAgendaView.ScrollAreaActualVisibleTop)
					this.NativeView.ScrollViewTo(vmiAgendaView, 0, y, animated);
				else
				if (vmAgendaView.AgendaInfo.ContainsDate(date))
				{
					// When AgendaInfo does not contain the date, no day metrics are read, nothing
					// scrolls and the method returns false.
					AgendaDayMetrics dayMetrics = vmAgendaView.AgendaInfo.GetDayMetrics(date);

					int y2 = y + dayMetrics.ScrollExtent;

					if (y2 > vmAgendaView.ScrollAreaActualVisibleBottom)
						this.NativeView.ScrollViewTo(vmiAgendaView, 0, y2 - (int)vmAgendaView.ScrollAreaActualVisibleHeight, animated);
				}
				else
					return false;
			}
			// True is also returned when the day was already in view and no scroll was issued.
			return true;
		}
		/// <summary>
		/// METHOD
		/// To ensure that the specified date is scrolled to the leftmost position in the grid area of the Day/Week View within the visible portion of the control.
		/// </summary>
		/// <param name="date">The date to ensure visible</param>
        /// <param name="animated">If TRUE then animates the scrolling, otherwise scrolls it immediately to the correct position</param>
		/// <returns>TRUE if the day is visible in the DayView or WeekView otherwise FALSE</returns>
		public bool EnsureDayVisibleInDayOrWeekView(DateTime date, bool animated = false)
		{
			// Day and week share the internal DWView mode, so a single lookup covers both public
			// modes.
			SchedulerViewModeInfo vmInfoDWView = _viewModeManager.GetViewModeInfo(ViewModeInternal.DWView);

			if (vmInfoDWView == null)
				return false;

			VisualModelDWView vmDWView = vmInfoDWView.VisualModel as VisualModelDWView;

			if (vmDWView == null)
				return false;
            
			var vmiDWView = vmInfoDWView.ViewModeInternal;
			// The page containing the date supplies the horizontal offset. A null page means the
			// date has no page in the current layout, and the method returns false.
			var dayViewInfo = vmDWView.ActivityAreaInfo.ActivityPageManager.GetPageContainingDate(date);

			if (dayViewInfo == null)
				return false;

            // Only the horizontal position moves. The vertical offset is taken from the last
            // layout, which keeps the time-of-day scroll position.
            NativeView.ScrollViewTo(vmiDWView, dayViewInfo.ScrollOffset, vmDWView.LastLayoutScrollOffsetY, animated);

			return true;
		}
		/// <summary>
		/// METHOD
		/// Scrolls the MonthView so that if ensures that the specified month is shown within the scrolling area if the MonthViewScrollDirection is set to "Horizontal" and the specified month is somewhere at least partially	visible within the scrolling area if the MonthViewScrollDirection is set to "Vertical"
		/// </summary>
        /// <param name="date">The date to ensure visible</param>
		/// <param name="animated">If TRUE then animates the scrolling, otherwise scrolls it immediately to the correct position</param>
		/// <returns>TRUE if the month is visible in the MonthView, otherwise FALSE</returns>
		public bool EnsureMonthVisibleInMonthView(DateTime date, bool animated = false)
		{
			SchedulerViewMode viewModePublic = SchedulerViewMode.MonthView;
            ViewModeInternal viewModeInternal = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewModePublic);

			SchedulerViewModeInfo vmInfoMonth = _viewModeManager.GetViewModeInfo(viewModePublic);

			if (vmInfoMonth == null)
				return false;

			VisualModelMonthView vmMonth = vmInfoMonth.VisualModel as VisualModelMonthView;

			if (vmMonth == null)
				return false;

			// The range check works in whole months from the visual model's minimum to maximum
			// date (see GetIsMonthWithinMinMaxDateRange).
			if (!GetIsMonthWithinMinMaxDateRange(vmMonth, date))
				return false;

			// As a side effect, SelectedDate is set to the date part before scrolling.
			this.SelectedDate = date.Date;

			// The offset depends on MonthViewScrollDirection. Its X and Y values are truncated to
			// int before they are passed to the native view.
			Point scrollOffset = vmMonth.GetScrollOffsetOfMonthContainingDate(this.MonthViewScrollDirection, date);

            NativeView.ScrollViewTo(viewModeInternal, (int)scrollOffset.X, (int)scrollOffset.Y, animated);

			return true;
		}
		/// <summary>
		/// METHOD
		/// Exports the visual model of the current view mode.
		/// </summary>
		/// <returns>Returns a <see cref="VisualModelExport"/> instance generated by exporting the active <see cref="VisualModel"/></returns>
		public VisualModelExport ExportVisualModel()
		{
			// Uses the currently active ViewMode.
			return ExportVisualModel(this.ViewMode);
		}
		/// <summary>
		/// METHOD
		/// Exports the visual model of the view mode that is specified.
		/// </summary>
		/// <param name="viewMode">The visual model that should be exported</param>
		/// <returns>Returns a <see cref="VisualModelExport"/>s instance generated by exporting the specified <see cref="VisualModel"/></returns>
		public VisualModelExport ExportVisualModel(SchedulerViewMode viewMode)
		{
			// Returns null when the requested mode is not currently managed.
			SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewMode);

			if (viewModeInfo == null)
				return null;

			return viewModeInfo.VisualModel.Export();
		}
		/// <summary>
		/// METHOD
		/// Exports the visual model of the current view mode and serializes it to a JSON format string.
		/// </summary>
		/// 
		/// <returns>Returns an JSON serialized string that describes the state of the currently <see cref="VisualModel"/></returns>
		public string ExportVisualModelSerialized()
		{
			return ExportVisualModelSerialized(this.ViewMode);
		}
		/// <summary>
		/// METHOD
		/// Exports the visual model of the specified view mode and serializes it to a JSON format string.
		/// </summary>
		/// <param name="viewMode">The visual model that should be serialized</param>
		/// <returns>Returns an JSON serialized string that describes the state of the specified <see cref="VisualModel"/></returns>
		public string ExportVisualModelSerialized(SchedulerViewMode viewMode)
		{
			SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewMode);

			if (viewModeInfo == null)
				return string.Empty;

			VisualModelExport vme = viewModeInfo.VisualModel.Export();

			// Default scaling options convert the exported values from device pixels before
			// serialization. The object returned by ExportVisualModel skips this step, so its
			// values and the JSON can be in different units.
			VisualDataPixelScalingOptions options = new VisualDataPixelScalingOptions(); 
			vme.ScaleFromDevicePixels(options);

			return vme.Serialize();
		}
		/// <summary>
		/// METHOD
		/// Refreshes the display of the XamScheduler forcing a reload and refresh of all data
		/// </summary>
		public void Refresh()
		{
			// While refresh is suspended the call does nothing and is not queued.
			// SuspendRefreshAndPerformAction runs its own RefreshLayout once suspension ends.
			if (this._refreshSuspended)
				return;

			// For every managed mode that has a layout engine, a visibility recalculation is
			// queued and the layout engine is refreshed. Unlike RefreshLayout, spatial layout data
			// is not invalidated here.
			foreach (SchedulerViewModeInfo viewModeInfo in this._viewModeManager.ViewModeInfos)
			{
				VisualModel visualModel = viewModeInfo.VisualModel;
				ILayoutEngine layoutEngine = viewModeInfo.LayoutEngine;
				SpatialEngine spatialEngine = viewModeInfo.SpatialEngine;
				VisibilityEngine visibilityEngine = viewModeInfo.VisibilityEngine;

				if (layoutEngine != null)
				{
					layoutEngine.InvalidateVisibility(visibilityEngine.CreateCalculateAction(this, visualModel, spatialEngine, false));
					layoutEngine.Refresh(visualModel, false);
				}
			}
		}
		/// <summary>
		/// METHOD
		/// To batch up several changes to properties within a single action while prevent any update/refresh of the control until the entire set of changes are completed.
		/// </summary>
		/// <param name="action">The action delegate to execute while refresh is suspended</param>
		public void SuspendRefreshAndPerformAction(Action action)
		{
			if (action == null) return;

			// Saving the previous value makes nesting work. An inner call restores true, so only
			// the outermost call reaches the refresh below.
			bool previousRefreshSuspended = this.RefreshSuspended;

			if (!this.RefreshSuspended)
				this.RefreshSuspended = true;

			action();

			this.RefreshSuspended = previousRefreshSuspended;

			if (!this.RefreshSuspended)
			{
				// The bypass counter on every visual model is raised so that the layout that
				// follows is not skipped by optimizations. RefreshLayout then runs over all
				// managed modes.
				this.BypassLayoutOptimizations();
				this.RefreshLayout(this._viewModeManager.ViewModes);
			}
		}

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// The factory resolves the key and path to a model. When one is produced, the scheduler
        /// becomes its owner and it gets an action manager bound to both. A null result is returned
        /// unchanged.
        /// </summary>
        internal ModelBase CreateModel( string modelKey, ModelPath path)
		{
			ModelBase model = this.ModelFactories.CreateModel(modelKey, path);

			if ( model != null )
			{
				model.Owner = this;
				model.ActionMananager = new DefaultModelActionManager(this, model);
			}

			return model;
		}

		/// <summary>
		/// The same appointment can appear under several dates in the agenda, since each info
		/// carries an InDate. A match therefore needs both the same appointment and the same date
		/// part.
		/// </summary>
		internal bool EnsureAppointmentVisibleInAgendaView(Appointment appointment, DateTime inDate, bool animated = false)
		{
			if (appointment == null)
				return false;

			SchedulerViewMode viewMode = SchedulerViewMode.AgendaView;

			SchedulerViewModeInfo vmInfoAgendaView = _viewModeManager.GetViewModeInfo(SchedulerViewMode.AgendaView);

			if (vmInfoAgendaView == null)
				return false;

			VisualModelAgendaView vmAgendaView = vmInfoAgendaView.VisualModel as VisualModelAgendaView;

			if (vmAgendaView == null)
				return false;

			int y = 0;
			bool foundMatch = false;

			// A linear scan in list order; the first match supplies the appointment's scroll
			// offset.
			foreach(AgendaViewAppointmentInfo info in this.AgendaViewAppointmentInfos)
			{
				if (info.Appointment.IsSameAs(appointment))
				if (info.InDate.Date == inDate.Date)
				{
					y = info.ScrollOffset;
					foundMatch = true;
					break;
				}
			}
			
			// no match was found so return false
			if (!foundMatch)
				return false;

			ViewModeInternal viewModeInternal = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewMode);
			// y2 is the bottom of the appointment row, using the uniform AppointmentHeight.
			int y2 = y + vmAgendaView.AgendaInfo.AppointmentHeight;

			// When the row's top is outside the visible range, scrolling its day to the top is
			// preferred if the whole row then fits. Example: day offset 1000, visible height 400,
			// y=1200, height 60 gives y2=1260 < 1400, so the day goes to the top. With y=1380,
			// y2=1440 > 1400, so the row itself goes to the top.
			if (y < vmAgendaView.ScrollAreaActualVisibleTop || y > vmAgendaView.ScrollAreaActualVisibleBottom)
			{
				bool scrollDayToTop = false;

				if (this.AgendaViewDateRangeResolved.Contains(inDate) && vmAgendaView.AgendaInfo.GetScrollOffsetOfDay(inDate) + vmAgendaView.ScrollAreaActualVisibleHeight > y2)
					scrollDayToTop = true;

				if (scrollDayToTop)
					EnsureDayVisibleInAgendaView(inDate, true, true);
				else
					this.NativeView.ScrollViewTo(viewModeInternal, 0, y, animated);
			}	
			else
			if (y2 > vmAgendaView.ScrollAreaActualVisibleBottom)
				this.NativeView.ScrollViewTo(viewModeInternal, 0, y2 - (int)vmAgendaView.ScrollAreaActualVisibleHeight, animated);
			
			// True once a match is found, even when no scroll was needed.
			return true;
		}
		/// <summary>
		/// Starts at size 4 and grows one point at a time, measuring the text after each step, then
		/// returns one point below the first size that overflows. The limit is min(128,
		/// maxFontSize). Example: text fits at 4 through 11 and overflows at 12, so 11 is returned.
		/// Text that overflows already at 4 yields 3. When the limit is reached, the last
		/// measurement is checked at the end.
		/// </summary>
		internal FontInfo GetLargestFontThatFits(string text, FontInfo desiredFont, double availableWidth, double availableHeight, double maxFontSize, SchedulerElementRole role)
		{
			FontInfo fontInfo = Utilities.FontInfoFromFontInfo(desiredFont, false);

			fontInfo.FontSize = 4;

			Size size = this.NativeView.MeasureString(text, fontInfo, role, 0);

			maxFontSize = Math.Min(128, maxFontSize);

			while (fontInfo.FontSize < maxFontSize)
			{
				if (size.Width > availableWidth || size.Height > availableHeight)
				{
					fontInfo.FontSize -= 1;
					return fontInfo;
				}
				else
				{
					fontInfo.FontSize += 1;
				}

				size = this.NativeView.MeasureString(text, fontInfo, role, 0);
			}

			if (size.Width > availableWidth || size.Height > availableHeight)
				fontInfo.FontSize -= 1;

			return fontInfo;
		}
		/// <summary>
		/// Returns null when the internal mode is not managed. GetSpatialEngine,
		/// GetVisibilityEngine and GetVisualModel follow the same pattern.
		/// </summary>
		internal ILayoutEngine GetLayoutEngine(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = _viewModeManager.GetViewModeInfo(viewModeInternal);

			if (viewModeInfo != null)
				return viewModeInfo.LayoutEngine;

			return null;
		}
		internal SpatialEngine GetSpatialEngine(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = _viewModeManager.GetViewModeInfo(viewModeInternal);

			if (viewModeInfo != null)
				return viewModeInfo.SpatialEngine;

			return null;
		}

		internal string GetString(string resourceName)
		{
            return LocalizationUtils.GetString(resourceName);
		}
		internal string GetString(string resourceName, params object[] args)
		{
			return LocalizationUtils.GetString(resourceName, null, args);
		}
		internal VisibilityEngine GetVisibilityEngine(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = _viewModeManager.GetViewModeInfo(viewModeInternal);

			if (viewModeInfo != null)
				return viewModeInfo.VisibilityEngine;

			return null;
		}
		internal VisualModel GetVisualModel(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = _viewModeManager.GetViewModeInfo(viewModeInternal);

			if (viewModeInfo != null)
				return viewModeInfo.VisualModel;

			return null;
		}
		/// <summary>
		/// Calls are removed at compile time unless LOGTRACE is defined. Entries go into the static
		/// log shared by all instances, each prefixed with the local time in brackets.
		/// </summary>
		[Conditional("LOGTRACE")]
		internal static void LogTraceInfo(string traceInfo)
		{
			_traceLog.Add("[" + DateTime.Now.ToString() + "]" + traceInfo);
		}
		/// <summary>
		/// Also compiled only with LOGTRACE. It joins the shared entries one per line and, when
		/// clear is true, empties the log.
		/// </summary>
		[Conditional("LOGTRACE")]
		internal static void TraceLogAsString(bool clear)
		{
			StringBuilder sb = new StringBuilder();

			foreach (string traceItem in _traceLog)
			{
				sb.AppendLine(traceItem);
			}

			string s = sb.ToString();

			if (clear)
				_traceLog.Clear();
		}
		internal ModelType? ModelTypeFromModelKey(string modelKey)
		{
			return this.ModelFactories.ModelTypeFromModelKey(modelKey);
		}
		internal void OnDeviceOrientationChanged(bool isPortrait)
		{
		}
		/// <summary>
		/// Routing follows the view mode inferred from the model's role name. Day and week share
		/// the DW handler, and any other mode is ignored. GetViewModeFromModelPath throws for an
		/// unrecognized role.
		/// </summary>
		internal void OnModelClicked(ModelBase model, int x, int y)
		{
			SchedulerViewMode viewMode = this.GetViewModeFromModelPath(model.Path);

			switch (viewMode)
			{
				case SchedulerViewMode.AgendaView:
					this.ProcessModelClickedForAgendaView(model, x, y);
					break;

				case SchedulerViewMode.DayView:
				case SchedulerViewMode.WeekView:
					this.ProcessModelClickedForDWView(model, x, y);
					break;
				case SchedulerViewMode.MonthView:
					this.ProcessModelClickedForMonthView(model, x, y);
					break;
			}
		}
		/// <summary>
		/// Repeated reports of the same size are ignored. The stored size drives the
		/// split-orientation evaluation.
		/// </summary>
		internal void OnOverallSizeChanged(double width, double height)
		{
			if (width == this._lastOverallSize.Width &&
				height == this._lastOverallSize.Height)
				return;

			this._lastOverallSize = new Size(width, height);

			this.EvaluateAspectRatioForViewSplitOrientationChange(false);
		}
		internal void OnVisibleRangeChanged()
		{
		}
		/// <summary>
		/// Applies pending scroll targets once a mode's visibility pass has run and its layout
		/// offsets are known. DateTime.MinValue and null mean that no target is pending.
		/// </summary>
		internal void OnVisibilityEngineCalculationComplete(SchedulerViewMode viewModePublic)
		{
			if (viewModePublic == SchedulerViewMode.MonthView && _pendingMonthViewScrollToDate != DateTime.MinValue)
			{
				this.EnsureMonthVisibleInMonthView(_pendingMonthViewScrollToDate, false);
				_pendingMonthViewScrollToDate = DateTime.MinValue;
			}
            else
			if (viewModePublic == SchedulerViewMode.AgendaView)
			{
				if (_pendingAgendaViewScrollToAppointment != null)
				{
					// The date used to match the appointment falls back from the pending agenda
					// date, to SelectedDate, to the current time.
					DateTime inDate = _pendingAgendaViewScrollToDate != DateTime.MinValue ? _pendingAgendaViewScrollToDate : this.SelectedDate != DateTime.MinValue ? this.SelectedDate : DateTime.Now;

					// see if there is a match and if so then scroll to it
					if (this.EnsureAppointmentVisibleInAgendaView(_pendingAgendaViewScrollToAppointment, inDate))
						;
					else
						// if we don't have a match but we do have a pending scroll to day then try to
						// ensure that the day is visible at the top of the scolling area
					if (_pendingAgendaViewScrollToDate != DateTime.MinValue)
						EnsureDayVisibleInAgendaView(_pendingAgendaViewScrollToDate, true, true);
				}
				else
				if (_pendingAgendaViewScrollToDate != DateTime.MinValue)
					EnsureDayVisibleInAgendaView(_pendingAgendaViewScrollToDate, true, true);

				// Both pending agenda targets are cleared whatever the outcome, so each is applied
				// at most once.
				_pendingAgendaViewScrollToDate = DateTime.MinValue;
				_pendingAgendaViewScrollToAppointment = null;

			}
            else
			if (SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewModePublic) == ViewModeInternal.DWView)
			{
				if (_pendingDWViewScrollToDate != DateTime.MinValue)
					EnsureDayVisibleInDayOrWeekView(_pendingDWViewScrollToDate, true);

				_pendingDWViewScrollToDate = DateTime.MinValue;
			}

			// The flag is set after the first completed pass for the mode.
			// AdjustDWViewActualVisibleRegionForNewContentSize does nothing until it is set.
			SchedulerViewModeInfo vmInfo = this.ViewModeManager.GetViewModeInfo(viewModePublic);
			if (vmInfo != null && !vmInfo.IsInitialVisibilityEngineCalculationComplete)
			{
				vmInfo.IsInitialVisibilityEngineCalculationComplete = true;
			}
		}
		[Conditional("DEBUGTRACE")]
		internal static void OutputTraceInfo(string traceGroupName, string className, string methodName, string traceInfo)
		{
		}
		/// <summary>
		/// The whole queue is emptied, whatever mode is given.
		/// </summary>
		internal void ProcessPendingSizeChanges(ViewModeInternal viewModeInternal)
		{
			this._pendingSizeChanges.Clear();
		}
		/// <summary>
		/// For each given mode, the layout data is invalidated under suspension. When the content
		/// size changed, the scroll position is restored and the native view is notified. The
		/// suspension flag is restored in finally, then a visibility pass is queued and the layout
		/// engine is refreshed.
		/// </summary>
		internal void RefreshLayout(IEnumerable<ViewModeInternal> viewModesInternal)
		{
			this.Initialize();

			foreach (ViewModeInternal viewModeInternal in viewModesInternal)
			{
				// The info record is not null-checked, so callers must pass only modes the manager
				// currently holds.
				SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewModeInternal);
				VisualModel visualModel = viewModeInfo.VisualModel;

				// do not do anything when the visual model has no width available
				if (0.0 == visualModel.ScrollAreaAvailableWidth)
				{
					// A mode with zero available width gets no layout work and no visibility pass,
					// for example before its first SizeChanged.
					continue;
				}

				ILayoutEngine layoutEngine = viewModeInfo.LayoutEngine;
				SpatialEngine spatialEngine = viewModeInfo.SpatialEngine;
				VisibilityEngine visibilityEngine = viewModeInfo.VisibilityEngine;

				if (layoutEngine != null)
				{
					bool previousRefreshSuspended = this.RefreshSuspended;

					try
					{
						// Suspension makes any Refresh triggered by property changes inside this
						// block a no-op.
						this.RefreshSuspended = true;

						// first invalidate layout data so that we know the content heights
						int heightBeforeLayoutDataInvalidated = visualModel.ScrollAreaContentHeight;
						int widthBeforeLayoutDataInvalidated = visualModel.ScrollAreaContentWidth;

						spatialEngine.InvalidateLayoutData(visualModel);

						int heightAfterLayoutDataInvalidated = visualModel.ScrollAreaContentHeight;
						int widthAfterLayoutDataInvalidated = visualModel.ScrollAreaContentWidth;

						// Scroll restoration runs only when the content width or height actually
						// changed after invalidation.
						if (heightBeforeLayoutDataInvalidated != heightAfterLayoutDataInvalidated ||
							widthBeforeLayoutDataInvalidated != widthAfterLayoutDataInvalidated)
						{
							if (viewModeInternal == ViewModeInternal.MonthView)
							{
								// The month view is repositioned to the pending month before the
								// native view learns about the new content size.
								this.AdjustMonthViewActualVisibleRegionForNewContentSize(visualModel, this._pendingMonthViewScrollToDate);

								// NOTE: if we have a pending scroll to month view date, then we don't want the control to scroll
								// thinking we still want to scroll to the same day.  We want to scroll to the scroll offset we've just created.
								// so we'll make a copy and null that pending month view scroll date
								DateTime pendingMonth = this._pendingMonthViewScrollToDate;
								this._pendingMonthViewScrollToDate = DateTime.MinValue;

                                NativeView.OnContentSizeChanged(viewModeInternal);

								this._pendingMonthViewScrollToDate = pendingMonth;

								// A size record is kept only when the previous size was nonzero,
								// meaning this is not the first layout, and nothing is already
								// queued. It is then processed, which clears the queue.
								if (heightBeforeLayoutDataInvalidated != 0 &&
									widthBeforeLayoutDataInvalidated != 0 &&
									this._pendingSizeChanges.Count < 1)
								{
									this._pendingSizeChanges.Add(new SizeChangeInfo(heightBeforeLayoutDataInvalidated, widthBeforeLayoutDataInvalidated, viewModeInternal));

									this.ProcessPendingSizeChanges(viewModeInternal);
								}
							}
							else
								if (viewModeInternal == ViewModeInternal.DWView)
								{
                                    // For DW the native view is notified first. The region is then
                                    // moved to the page of the selected date (or the last first
                                    // visible day), and the vertical position is adjusted only
                                    // when the height changed.
                                    NativeView.OnContentSizeChanged(viewModeInternal);

                                    AdjustDWViewActualVisibleRegionForNewContentSize(visualModel, this.GetDWViewScrollToDate(), heightBeforeLayoutDataInvalidated != heightAfterLayoutDataInvalidated);
									DateTime pendingDWDate = this._pendingDWViewScrollToDate;
									this._pendingDWViewScrollToDate = DateTime.MinValue;
									this._pendingDWViewScrollToDate = pendingDWDate;

									if (heightBeforeLayoutDataInvalidated != 0 &&
										widthBeforeLayoutDataInvalidated != 0 &&
										this._pendingSizeChanges.Count < 1)
									{
										this._pendingSizeChanges.Add(new SizeChangeInfo(heightBeforeLayoutDataInvalidated, widthBeforeLayoutDataInvalidated, viewModeInternal));

										this.ProcessPendingSizeChanges(viewModeInternal);
									}
								}
								else
								{
                                    NativeView.OnContentSizeChanged(viewModeInternal);
								}

							// Runs after any content-size change, for every mode.
							this.SetInitialScrollPositionOfViewModeIfNecessary(viewModeInternal);
						}
					}
					finally
					{
						// always make sure to undo the refresh suspend
						this.RefreshSuspended = previousRefreshSuspended;
					}

					// Runs after the flag is restored. The last argument is true here, whereas
					// Refresh and RefreshPosition pass false.
					layoutEngine.InvalidateVisibility(visibilityEngine.CreateCalculateAction(this, visualModel, spatialEngine,true));

					// finally, refresh the layout engine
					layoutEngine.Refresh(visualModel, false);
				}
			}
		}

		/// <summary>
		/// Used after a viewport change. A visibility pass is queued and the engine refreshed with
		/// true, without invalidating layout data. The mode must be managed, because the info
		/// record is not null-checked.
		/// </summary>
		internal void RefreshPosition(ViewModeInternal viewModeInternal)
		{
			SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewModeInternal);
			ILayoutEngine layoutEngine = viewModeInfo.LayoutEngine;
			VisualModel visualModel = viewModeInfo.VisualModel;

			layoutEngine.InvalidateVisibility(viewModeInfo.VisibilityEngine.CreateCalculateAction(this, visualModel, viewModeInfo.SpatialEngine, false));
			layoutEngine.Refresh(visualModel, true);
		}
		internal bool RefreshSuspended
		{
			get { return this._refreshSuspended; }
			set { this._refreshSuspended = value; }
		}
		/// <summary>
		/// True only when both values name the same direction; any other pairing returns false.
		/// </summary>
		internal static bool ScrollDirectionsAreEqual(SchedulerViewScrollDirection scrollDirection, ScrollDirectionInternal scrollDirectionInternal)
		{
			return (scrollDirection == SchedulerViewScrollDirection.Horizontal && scrollDirectionInternal == ScrollDirectionInternal.Horizontal) ||
					(scrollDirection == SchedulerViewScrollDirection.Vertical && scrollDirectionInternal == ScrollDirectionInternal.Vertical);
		}
		/// <summary>
		/// Any value other than Vertical maps to Horizontal.
		/// </summary>
		internal static ScrollDirectionInternal ScrollDirectionInternalFromScrollDirection(SchedulerViewScrollDirection scrollDirection)
		{
			if (scrollDirection == SchedulerViewScrollDirection.Vertical)
				return ScrollDirectionInternal.Vertical;

			return ScrollDirectionInternal.Horizontal;
		}
		internal bool SelectNextAgendaViewAppointment()
		{
			return this.SelectNextPreviousAgendaViewAppointment(true);
		}
		internal bool SelectPreviousAgendaViewAppointment()
		{
			return this.SelectNextPreviousAgendaViewAppointment(false);
		}
		/// <summary>
		/// The current entry is the one with the selected appointment on SelectedDate's date part.
		/// With no current entry, next picks the first entry and previous the last. At either end
		/// false is returned without wrapping. Example: with 5 entries and current index 4, next
		/// returns false and previous selects 3.
		/// </summary>
		internal bool SelectNextPreviousAgendaViewAppointment(bool next)
		{
			int appointmentCount = this.AgendaViewAppointmentInfos.Count;

			if (appointmentCount < 1)
				return false;

			Appointment selectedAppointment = this.SelectedAppointment;
			int currentIndex = -1;

			for (int i = 0; i < appointmentCount; i++)
			{
				AgendaViewAppointmentInfo info = this.AgendaViewAppointmentInfos[i];

				if (info.Appointment.IsSameAs(selectedAppointment))
				{
					if (info.InDate.Date == this.SelectedDate.Date)
					{
						currentIndex = i;
						break;
					}
				}
			}

			int newIndex = currentIndex;

			if (currentIndex == -1)
			{
				if (next)
					newIndex = 0;
				else
					newIndex = appointmentCount - 1;
			}
			else
			if (next)
			{
				if (currentIndex < appointmentCount - 1)
					newIndex = currentIndex + 1;
				else
					return false;
			}
			else
			{
				if (currentIndex > 0)
					newIndex = currentIndex - 1;
				else
					return false;
			}

			AgendaViewAppointmentInfo newInfo = this.AgendaViewAppointmentInfos[newIndex];
			
			// The date is set before the appointment, and the new entry is then scrolled into view
			// with animation.
			this.SelectedDate = newInfo.InDate;
			this.SelectedAppointment = newInfo.Appointment;
			
			this.EnsureAppointmentVisibleInAgendaView(newInfo.Appointment, newInfo.InDate, true);
			
			return true;
		}
		internal void SetLayoutEngine(ILayoutEngine layoutEngine, ViewModeInternal viewModeInternal)
		{
			this._viewModeManager.SetLayoutEngineForViewMode(layoutEngine, viewModeInternal);
		}
		/// <summary>
		/// Acts only when the size differs from the visual model's stored overall size. The new
		/// size is stored and forwarded to the info record, then a full layout of that mode is
		/// forced.
		/// </summary>
		[SuppressWidgetMemberAttribute()]
		internal void SizeChanged(ViewModeInternal viewModeInternal, double width, double height)
		{
			SchedulerViewModeInfo viewModeInfo = this._viewModeManager.GetViewModeInfo(viewModeInternal);
			VisualModel visualModel = viewModeInfo.VisualModel;

			bool sizeChanged = false;

			// previously stored overall size
			double previousHeight = visualModel.OverallAvailableHeight;
			double previousWidth = visualModel.OverallAvailableWidth;

			if (height != previousHeight ||
				width != previousWidth)
			{
				sizeChanged = true;
			}

			// if nothing changed, then return
			if (!sizeChanged)
				return;

			// cache our new overall size
			visualModel.OverallAvailableHeight = height;
			visualModel.OverallAvailableWidth = width;

			viewModeInfo.OnOverallSizeChanged(new Size(width, height));

			// Records the content size before the refresh. Because this entry is already queued,
			// RefreshLayout's Count < 1 check does not add another one during this refresh.
			this._pendingSizeChanges.Add(new SizeChangeInfo(visualModel.ScrollAreaContentHeight, visualModel.ScrollAreaContentWidth, viewModeInternal));

			// Captures the position to restore. Month uses the last first visible month, then
			// SelectedDate, then today; DW uses SelectedDate, then the last first visible day,
			// then today. RefreshLayout uses the month target, and the DW target is applied after
			// the next visibility pass.
			if (viewModeInternal == ViewModeInternal.MonthView)
				this._pendingMonthViewScrollToDate = this.GetMonthViewScrollToDate();
			else if (viewModeInternal == ViewModeInternal.DWView)
				this._pendingDWViewScrollToDate = this.GetDWViewScrollToDate();

			this.BypassLayoutOptimizations();
			this.RefreshLayout(new ViewModeInternal[] { viewModeInternal });
		}
		/// <summary>
		/// The native view reports the visible area as edges, which are stored as left, top, width,
		/// height. Example: 0, 300, 400, 900 becomes Rect(0, 300, 400, 600). Work happens only when
		/// an edge changed: the queued size changes are cleared and the position is refreshed.
		/// </summary>
		[SuppressWidgetMemberAttribute()]
		internal void SetViewport(ViewModeInternal viewModeInternal, double left, double top, double right, double bottom)
		{
			VisualModel visualModel = this._viewModeManager.GetViewModeInfo(viewModeInternal).VisualModel;

			Rect previousActualRegion = visualModel.ScrollAreaActualVisibleRegion;
			if (previousActualRegion.Right != right ||
				previousActualRegion.Bottom != bottom ||
				previousActualRegion.Left != left ||
				previousActualRegion.Top != top)
			{
				visualModel.ScrollAreaActualVisibleRegion = new Rect(left, top, right - left, bottom - top);
				this.ProcessPendingSizeChanges(viewModeInternal);
				this.RefreshPosition(viewModeInternal);
			}
		}
		#endregion Internal Methods

        #region Private Methods

		/// <summary>
		/// Copies the scheduler's provider to the data source, when one is set.
		/// </summary>
		private void SyncDataSourceDateTimeFormatProvider()
		{
			ScheduleDataSource dataSource = this.DataSource;

			if (dataSource != null)
				dataSource.DateTimeFormatProvider = this.DateTimeFormatProvider;
		}

		/// <summary>
		/// Runs under suspension. When the agenda should be visible and is missing, the split
		/// orientation is evaluated with force, since both views are not yet shown. The mode is
		/// then added, the native view notified, and the selected appointment stored as a pending
		/// target for the first agenda visibility pass. When the agenda is hidden and present, the
		/// mode is removed. A layout of all modes runs only if something changed.
		/// </summary>
		private void AddRemoveAgendaViewForMonthView()
		{
			bool previousRefreshSuspended = this.RefreshSuspended;

			try
			{
				this.RefreshSuspended = true;

				bool viewModesChanged = false;

				if (this._monthViewAgendaVisibility == Visibility.Visible)
				{
					if (!this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
					{
						this.EvaluateAspectRatioForViewSplitOrientationChange(true);
						this._viewModeManager.AddViewMode(SchedulerViewMode.AgendaView);
						this.NativeView.OnSecondaryViewModeAdded(ViewModeInternal.AgendaView);
						this.SetInitialScrollPositionOfViewModeIfNecessary(ViewModeInternal.AgendaView);
						this._pendingAgendaViewScrollToAppointment = this.SelectedAppointment;
						viewModesChanged = true;
					}
				}
				else
				if (this._viewModeManager.ContainsViewMode(SchedulerViewMode.AgendaView))
				{
					this._viewModeManager.RemoveViewMode(SchedulerViewMode.AgendaView);
					this.NativeView.OnSecondaryViewModeRemoved(ViewModeInternal.AgendaView);
					viewModesChanged = true;
				}

				if (viewModesChanged)
				{
					this.BypassLayoutOptimizations();
					this.RefreshLayout(this._viewModeManager.ViewModes);
				}
			}
			finally
			{
				this.RefreshSuspended = previousRefreshSuspended;
			}
		}

		/// <summary>
		/// Does nothing until the DW mode's first visibility pass has completed. Left snaps to the
		/// page holding the date. When the height changed, top snaps to the slot matching the
		/// previous first visible slot, clamped to the content end. Example: content 2000,
		/// available 600, slot offset 1600 gives 400 &lt; 600, so top = 1400.
		/// </summary>
		private void AdjustDWViewActualVisibleRegionForNewContentSize(VisualModel visualModel, DateTime date, bool heightChanged, bool scrollIfNeeded = true)
		{
			SchedulerViewModeInfo vmInfoDWView = this.ViewModeManager.GetViewModeInfo(ViewModeInternal.DWView);

			if (vmInfoDWView == null || !vmInfoDWView.IsInitialVisibilityEngineCalculationComplete)
				return;

			bool leftChanged = false;
			bool topChanged = false;

			VisualModelDWView vmDWView = visualModel as VisualModelDWView;

			if (vmDWView == null)
				return;

			double left = vmDWView.ScrollAreaActualVisibleRegion.Left;

			if (date != DateTime.MinValue)
			{
				DWActivityPage page = vmDWView.ActivityAreaInfo.ActivityPageManager.GetPageContainingDate(date);

				if (page != null)
				{
					left = page.ScrollOffset;

					if (left != vmDWView.ScrollAreaActualVisibleRegion.Left)
						leftChanged = true;
				}
			}

			double top = vmDWView.ScrollAreaActualVisibleRegion.Top;

			if (heightChanged)
			{
				TimeSlot firstVisibleTimeSlot = vmDWView.LastLayoutFirstVisibleTimeSlot;

				if (firstVisibleTimeSlot != null)
				{
					TimeSlot timeSlot = vmDWView.TimeSlotInfo.GetFirstTimeSlotThatIntersectsTimeRange(firstVisibleTimeSlot.TimeRange);

					if (timeSlot != null)
					{
						int timeSlotOffset = timeSlot.ScrollOffset;

						if (vmDWView.ScrollAreaContentHeight - timeSlotOffset < vmDWView.ScrollAreaAvailableHeight)
							top = Math.Max(0, vmDWView.ScrollAreaContentHeight - vmDWView.ScrollAreaAvailableHeight);
						else
							top = timeSlotOffset;

						topChanged = true;
					}
				}
			}

			if (leftChanged || topChanged)
			{
				// The region keeps the available width and height. The scroll is issued without
				// animation when scrollIfNeeded is set.
				visualModel.ScrollAreaActualVisibleRegion = new Rect(left, top, visualModel.ScrollAreaAvailableWidth, visualModel.ScrollAreaAvailableHeight);

				if (scrollIfNeeded)
					this.NativeView.ScrollViewTo(ViewModeInternal.DWView, (int)visualModel.ScrollAreaActualVisibleRegion.Left, (int)visualModel.ScrollAreaActualVisibleRegion.Top, false);
			}
		}

		/// <summary>
		/// Applies only in paged scroll mode and with a real date. The region snaps to the month's
		/// offset along the scroll direction, with the other axis set to 0.
		/// </summary>
		private void AdjustMonthViewActualVisibleRegionForNewContentSize(VisualModel visualModel, DateTime currentMonth, bool scrollIfNeeded = true)
		{
			if (currentMonth == DateTime.MinValue)
				return;

			if (this.MonthViewScrollMode != MonthViewScrollMode.Paged)
				return;

			double previousLeft = visualModel.ScrollAreaActualVisibleRegion.Left;
			double previousTop = visualModel.ScrollAreaActualVisibleRegion.Top;

			SchedulerViewScrollDirection scrollDirection = this.MonthViewScrollDirection;

			if (scrollDirection == SchedulerViewScrollDirection.Vertical)
			{
				int offsetY = (int)visualModel.GetScrollOffsetOfMonthContainingDate(this.MonthViewScrollDirection, currentMonth).Y;
				visualModel.ScrollAreaActualVisibleRegion = new Rect(0, offsetY, visualModel.ScrollAreaAvailableWidth, visualModel.ScrollAreaAvailableHeight);
			}
			else
			if (scrollDirection == SchedulerViewScrollDirection.Horizontal)
			{
				int offsetX = (int)visualModel.GetScrollOffsetOfMonthContainingDate(this.MonthViewScrollDirection, currentMonth).X;
				visualModel.ScrollAreaActualVisibleRegion = new Rect(offsetX, 0, visualModel.ScrollAreaAvailableWidth, visualModel.ScrollAreaAvailableHeight);
			}

			// The native view is scrolled only when the snapped position differs from the previous
			// one.
			if (scrollIfNeeded)
			{
				if (visualModel.ScrollAreaActualVisibleRegion.Left != previousLeft ||
					visualModel.ScrollAreaActualVisibleRegion.Top != previousTop)
					this.NativeView.ScrollViewTo(ViewModeInternal.MonthView, (int)visualModel.ScrollAreaActualVisibleRegion.Left, (int)visualModel.ScrollAreaActualVisibleRegion.Top, false);
			}
		}

		/// <summary>
		/// Raises the bypass counter on every managed visual model by count, which is 1 by default.
		/// </summary>
		private void BypassLayoutOptimizations(int count = 1)
		{
			foreach (SchedulerViewModeInfo viewModeInfo in this.ViewModeManager.ViewModeInfos)
			{
				viewModeInfo.VisualModel.BypassLayoutOptimizationsRefCount += count;
			}
		}

		/// <summary>
		/// A portrait size (width &lt; height) selects a horizontal split and a landscape size
		/// selects a vertical split. A square size keeps the current orientation. Example: 600x900
		/// gives Horizontal. Unless forced, this needs Auto mode, both month and agenda displayed,
		/// and a known size.
		/// </summary>
		private void EvaluateAspectRatioForViewSplitOrientationChange(bool force = false)
		{
			if (!force)
			{
				if (this.ViewSplitOrientationMode != SchedulerViewSplitOrientationMode.Auto)
					return;

				if (!this.IsDisplayingMonthViewAndAgendaView)
					return;

				if (this._lastOverallSize.Width == 0 && this._lastOverallSize.Height == 0)
					return;
			}

			if (this._lastOverallSize.Width < this._lastOverallSize.Height)
			{
				if (this.ViewSplitOrientation != SchedulerViewSplitOrientation.Horizontal)
					this.ViewSplitOrientation = SchedulerViewSplitOrientation.Horizontal;
			}
			else
			if (this._lastOverallSize.Width > this._lastOverallSize.Height &&
				this.ViewSplitOrientation != SchedulerViewSplitOrientation.Vertical)
			{
				this.ViewSplitOrientation = SchedulerViewSplitOrientation.Vertical;
			}
		}

		/// <summary>
		/// Compares date parts only, and both ends are inclusive.
		/// </summary>
		private bool GetIsDateWithinMinMaxDateRange(DateTime date)
		{
			DateTimeRange range = this.MinMaxDateResolved;

			return date.Date >= range.Start.Date && date.Date <= range.End.Date;
		}

		/// <summary>
		/// The range is widened to whole months. Example: minimum 15 March and maximum 10 June
		/// allow any date from 1 March through 30 June.
		/// </summary>
		private bool GetIsMonthWithinMinMaxDateRange(VisualModelMonthView visualModel, DateTime month)
		{
			DateTime firstDate = Utilities.GetFirstDateInMonth(visualModel.MinimumDate);
			DateTime lastDate = Utilities.GetLastDateInMonth(visualModel.MaximumDate, this.DateTimeFormatProvider);

			return month.Date >= firstDate && month.Date <= lastDate;
		}

		private DateTime GetMonthViewScrollToDate()
		{
			// The cast assumes the month view is managed and has a month visual model. The
			// fallback order is the last first visible month, then SelectedDate, then today.
			VisualModelMonthView vmMonth = (VisualModelMonthView)this.ViewModeManager.GetViewModeInfo(SchedulerViewMode.MonthView).VisualModel;
			DateTime firstVisibleMonth = vmMonth.LastLayoutFirstVisibleMonth;

			if (firstVisibleMonth == DateTime.MinValue)
			{
				if (this.SelectedDate != DateTime.MinValue)
					return this.SelectedDate;

				return DateTime.Now.Date;
			}

			return firstVisibleMonth;
		}

		/// <summary>
		/// Unlike the month variant, SelectedDate takes priority over the last first visible day.
		/// </summary>
		private DateTime GetDWViewScrollToDate()
		{
			if (this.SelectedDate != DateTime.MinValue)
				return this.SelectedDate;

			VisualModelDWView vmDWView = (VisualModelDWView)this.ViewModeManager.GetViewModeInfo(ViewModeInternal.DWView).VisualModel;
			DateTime firstVisibleDay = vmDWView.LastLayoutFirstVisibleDay;

			if (firstVisibleDay == DateTime.MinValue)
				return DateTime.Now.Date;

			return firstVisibleDay;
		}

		/// <summary>
		/// The role indexes RoleNames and the name is lowercased. A name containing "navigation"
		/// anywhere maps to the current ViewMode, and prefix checks decide the rest. Names under DW
		/// return whichever public mode DW currently stands for. Any other name throws
		/// InvalidOperationException.
		/// </summary>
		private SchedulerViewMode GetViewModeFromModelPath(ModelPath path)
		{
			string roleName = this.RoleNames[(int)path.Role].ToLower();

			if (roleName.Contains("navigation"))
				return this.ViewMode;

			if (roleName.StartsWith("agenda"))
				return SchedulerViewMode.AgendaView;

			if (roleName.StartsWith("month"))
				return SchedulerViewMode.MonthView;

			if (roleName.StartsWith("dayweek") ||
				roleName.StartsWith("day") ||
				roleName.StartsWith("week") ||
				roleName.StartsWith("allday"))
				return this.ViewModeManager.GetViewModeInfo(ViewModeInternal.DWView).ViewModePublic;

			throw new InvalidOperationException(string.Format("Unexpected value '{0}' encountered in ModelPath.Role!!!!", roleName));
		}

		private void Initialize()
		{
		}

		private void OnDataSourceAppointmentsChanged(object sender, AppointmentsChangedEventArgs e)
		{
			// The version counter goes up on every change notification.
			this.AppointmentsVersion++;

			if (e.AffectedRange != null)
			{
				if (e.Action == NotifyCollectionChangedAction.Remove)
				{
					// A removal whose affected range intersects the selected appointment's
					// start-to-end span clears the selection.
					if (this.SelectedAppointment != null &&
						e.AffectedRange.IntersectsWith(new DateTimeRange(this.SelectedAppointment.Start, this.SelectedAppointment.End), false))
						this.SelectedAppointment = null;
				}
			}

			// Each mode that needs a refresh is notified first and collected. A single bypass
			// increment and one RefreshLayout call then cover all of them.
			List<ViewModeInternal> viewModeInternalsThatNeedRefresh = new List<ViewModeInternal>(this.ViewModeManager.ViewModeCount);

			// first call OnAppointmentsChanged on all view modes that need it, then do a single batch refresh
			foreach (SchedulerViewModeInfo viewModeInfo in this.ViewModeManager.ViewModeInfos)
			{
				VisualModel visualModel = viewModeInfo.VisualModel;

				if (viewModeInfo.LayoutEngine != null &&
					visualModel.GetIsRefreshLayoutRequiredForAppointmentsChanged(e))
				{
					viewModeInternalsThatNeedRefresh.Add(viewModeInfo.ViewModeInternal);
					visualModel.OnAppointmentsChanged(e);
				}
			}

			if (viewModeInternalsThatNeedRefresh.Count > 0)
			{
				// perform our batch refresh
				this.BypassLayoutOptimizations();
				this.RefreshLayout(viewModeInternalsThatNeedRefresh);
			}
		}
        #endregion Private Methods

    }
}
