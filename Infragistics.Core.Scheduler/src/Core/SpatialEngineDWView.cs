/*
 * Works out and caches the layout sizes for the day and week scheduler views: the width of the
 * time slot descriptor column, the height of each time slot, and the heights of the day and
 * resource headers. InvalidateLayoutDataOverride reads each scheduler setting and compares it with
 * a cached copy. It measures text again only when a setting it depends on has changed, and it
 * raises two flags that decide whether the visual model's TimeSlotInfo and DWActivityAreaInfo are
 * told to recompute. After that it sets the scroll content size from their extents. The header row
 * getters turn the cached heights into rows according to the grouping mode.
 */
using System;
using Infragistics;
using Infragistics.Portable;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;



namespace Infragistics.Scheduler.Core
{
  	#region SpatialEngineDWView Class

	internal class SpatialEngineDWView : SpatialEngine
	{
		#region Private/Internal Members

        // The width of the TimeSlotDescriptorArea
        private int _currTimeSlotDescriptorAreaWidth = 0;

        //the currently applied Font info for measuring time slot descriptor texts
        private FontInfo _currTimeSlotDescriptorFontInfo;        

        /// <summary>
        /// These three are nullable and start as null, so the first layout pass always counts them
        /// as changed. That makes the .Value reads further down succeed.
        /// </summary>
        private TimeSlotInterval? _currTimeSlotInterval;
        private WorkingHoursDisplayMode? _currWorkingHoursDisplayMode;
        private ActivityGroupingMode? _currActivityGroupingMode;
        // The number of days per page's activity area.
        private int _currDaysPerPage;
        // The current view mode of the scheduler.
        private SchedulerViewMode? _currViewMode;
        // The available width for the entire activity area.
        private int _currAvailableWidth;

        // Data needed for the Column Headers.
        private int _currDayHeaderHeightBasedOnFont;  
        /// <summary>
        /// The day header height after visibility is applied: zero when day headers are collapsed,
        /// otherwise the height measured from the font.
        /// </summary>
        private int _currDayHeaderHeightResolved;        
        private FontInfo _currDayHeaderFontInfo;        
        private int _currResourceHeaderHeight;        
        private FontInfo _currResourceHeaderFontInfo;        
        private int _timeSlotHeight;        

        /// <summary>
        /// Cached resolved visibility of the day headers. A change forces the activity area to be
        /// recomputed.
        /// </summary>
        private Visibility _currActivityDayHeadersVisibilityResolved;
        private TimeFormat? _currTimeFormat;

        /// <summary>
        /// Starts at -1 so that the first pass always reports the header area height, even when the
        /// computed total is zero.
        /// </summary>
        private int _currTotalHeaderHeight = -1;


		#endregion //Private/Internal Members

		#region Constructor

        /// <summary>
        /// Text paddings, margins and the color bar width are given in logical units and converted
        /// to pixels once, here.
        /// </summary>
        internal SpatialEngineDWView(Scheduler scheduler)
            : base(scheduler)
        {
            this.AppointmentTextPadding = Utilities.ToPixelUnits(new Thickness(3.0, 1.0, 3.0, 1.0));
            this.AllDayEventTextPadding = Utilities.ToPixelUnits(new Thickness(1.0));
            this.AllDayEventTextMargin = Utilities.ToPixelUnits(new Thickness(1.0));
            this.AppointmentColorBarWidth = (int)Utilities.ToPixelUnits(4.0);
        }

		#endregion //Constructor

        #region Overrides

        #region InvalidateLayoutDataOverride

        /// <summary>
        /// Each block compares a live setting with its cached field, updates the cache and sets a
        /// flag. The flags are acted on only after every input has been checked, so each of the two
        /// info objects is notified at most once per call.
        /// </summary>
        internal override void InvalidateLayoutDataOverride(VisualModel visualModel)
        {
            VisualModelDWView vmDWV = visualModel as VisualModelDWView;
            
            DWActivityAreaInfo activityAreaInfo = vmDWV.ActivityAreaInfo;
            TimeSlotInfo timeSlotInfo = vmDWV.TimeSlotInfo;

            bool invalidateActivityAreaInfo = false;
            bool invalidateTimeSlotInfo = false;

			var nativeView = this.Scheduler.NativeView;

            // View Mode
            SchedulerViewMode value_viewMode = this.Scheduler.ViewMode;
            if (value_viewMode != _currViewMode)
            {
                _currViewMode = value_viewMode;
                invalidateActivityAreaInfo = true;
            }

            // Time Slot Descriptor Area

            // Resolve the TimeSlotDescriptor font info 
            FontInfo value_timeSlotDescriptionFontInfo = SchedulerDefaultThemeInfo.GetTimeSlotDescriptorFontInfoResolved(this.Scheduler);
            TimeFormat time_format = this.Scheduler.TimeFormat;
            // One fixed sample time, formatted with the current time format, is the measuring text
            // for the descriptor column and for both header heights.
            string measureTextTimeSlotDescriptor = activityAreaInfo.FormatShortTime(new DateTime(2017, 12, 31, 12, 12, 12));
            Size metricsTimeSlotDescriptor = Size.Empty;
            // A new time format can change the length of the formatted text, so the width is
            // measured again on a format change as well as on a font change.
            if (value_timeSlotDescriptionFontInfo != _currTimeSlotDescriptorFontInfo || time_format != _currTimeFormat)
            {
                metricsTimeSlotDescriptor = nativeView.MeasureString(measureTextTimeSlotDescriptor, value_timeSlotDescriptionFontInfo, SchedulerElementRole.DayWeekTimeSlotDescriptor, 0);
                // The column is the measured text width scaled by 1.3 and truncated. For example,
                // a 50 pixel measurement gives a 65 pixel column.
                _currTimeSlotDescriptorAreaWidth = (int)(metricsTimeSlotDescriptor.Width * 1.3);
                _currTimeSlotDescriptorFontInfo = value_timeSlotDescriptionFontInfo;
                _currTimeFormat = time_format;
                invalidateTimeSlotInfo = true;
                invalidateActivityAreaInfo = true;
                // Only the width of the descriptor area is reported here; the -1 height plays the
                // same role as the -1 width in the column header call below.
                this.ViewModeInfo.OnContainingAreaDesiredSizeChanged(ContainingArea.TimeSlotDescriptorArea, _currTimeSlotDescriptorAreaWidth, -1);
            }

            // Time Slot interval
            TimeSlotInterval value_timeSlotInterval = this.Scheduler.TimeSlotInterval;
            if (value_timeSlotInterval != _currTimeSlotInterval)
            {
                _currTimeSlotInterval = value_timeSlotInterval;
                invalidateTimeSlotInfo = true;
                // Reuses the measurement taken in the font block above when that block ran during
                // this call.
                if (metricsTimeSlotDescriptor == Size.Empty)
                {
                    metricsTimeSlotDescriptor = nativeView.MeasureString(measureTextTimeSlotDescriptor, value_timeSlotDescriptionFontInfo, SchedulerElementRole.DayWeekTimeSlotDescriptor, 0);
                }
                
                // The slot height is the text height plus the converted 8-unit spacing, but never
                // less than the minimum for the interval. For example, a text height of 16 with a
                // spacing of 8 gives 24; if the interval minimum is 40, the result is 40.
                _timeSlotHeight = (int)Math.Max(metricsTimeSlotDescriptor.Height + Utilities.ToPixelUnits(8.0), 
                    TimeSlotInfo.GetTimeSlotHeightForInterval(value_timeSlotInterval));                    
            }

            // Working hours display mode.
            WorkingHoursDisplayMode value_workingHoursDisplayMode = this.Scheduler.WorkingHoursDisplayMode;
            if (value_workingHoursDisplayMode != _currWorkingHoursDisplayMode)
            {
                _currWorkingHoursDisplayMode = value_workingHoursDisplayMode;
                invalidateTimeSlotInfo = true;
            }

            if (invalidateTimeSlotInfo)
            {
                timeSlotInfo.OnMetricsRelatedPropertiesChanged(
                    _timeSlotHeight, 
                    _currTimeSlotDescriptorAreaWidth,
                    _currTimeSlotInterval.Value,
                    _currWorkingHoursDisplayMode.Value);
            }            

            // Days Per Page
            int valueDaysPerPage = 1;
            // DayView uses the configured number of days and WeekView uses the count of resolved
            // week days. Any other view mode keeps one day per page.
            if (this.Scheduler.ViewMode == SchedulerViewMode.DayView)
            {
                valueDaysPerPage = this.Scheduler.DayViewNumberOfDays;
            }
            else
            {
                if (this.Scheduler.ViewMode == SchedulerViewMode.WeekView)
                {
                    valueDaysPerPage = this.Scheduler.WeekViewDaysResolved.Length;
                }
            }
            if (valueDaysPerPage != _currDaysPerPage)
            {
                _currDaysPerPage = valueDaysPerPage;
                invalidateActivityAreaInfo = true;
            }

            // Activity Grouping
            ActivityGroupingMode value_activityGroupingMode = this.Scheduler.ActivityGroupingModeResolved;
            if (value_activityGroupingMode != _currActivityGroupingMode)
            {
                _currActivityGroupingMode = value_activityGroupingMode;
                invalidateActivityAreaInfo = true;
            }

            // AvailableWidth
            int value_availableWidth;
            // The available width is truncated to whole pixels before the comparison, so changes
            // below one pixel do not invalidate the activity area.
            value_availableWidth = (int)vmDWV.ScrollAreaAvailableWidth;
            
            if (value_availableWidth != _currAvailableWidth)
            {
                _currAvailableWidth = value_availableWidth;
                invalidateActivityAreaInfo = true;
            }

            // Day Header

            // Resolve the day header font info
            FontInfo value_dayHeaderFontInfo = SchedulerDefaultThemeInfo.GetDayHeaderFontInfoResolved(this.Scheduler);

            if (value_dayHeaderFontInfo != _currDayHeaderFontInfo)
            {
                // Only the height of this measurement is kept. It sizes the day header row.
                Size tmpHeightMetrics = nativeView.MeasureString(measureTextTimeSlotDescriptor, value_dayHeaderFontInfo, SchedulerElementRole.DayWeekDayHeader, 0);
                this._currDayHeaderHeightBasedOnFont = (int)tmpHeightMetrics.Height;
                _currDayHeaderFontInfo = value_dayHeaderFontInfo;
                invalidateActivityAreaInfo = true;
            }

            if(this.Scheduler.ActivityDayHeadersVisibilityResolved != _currActivityDayHeadersVisibilityResolved)
            {
                _currActivityDayHeadersVisibilityResolved = this.Scheduler.ActivityDayHeadersVisibilityResolved;
                invalidateActivityAreaInfo = true;
            }

            // This runs on every call, not only when something changed, so the resolved height
            // follows the current visibility even when the font stays the same.
            if (this.Scheduler.ActivityDayHeadersVisibilityResolved == Visibility.Collapsed)
            {
                this._currDayHeaderHeightResolved = 0;
            }
            else
            {
                this._currDayHeaderHeightResolved = this._currDayHeaderHeightBasedOnFont;
            }

            // Resource Header

            // Resolve the ResourceHeader font info
            FontInfo value_resourceHeaderFontInfo = SchedulerDefaultThemeInfo.GetResourceHeaderFontInfoResolved(this.Scheduler);

            // Only the height of this measurement is kept.
            if ( value_resourceHeaderFontInfo != _currResourceHeaderFontInfo )
            {
                Size tmpHeightMetrics = nativeView.MeasureString(measureTextTimeSlotDescriptor, value_resourceHeaderFontInfo, SchedulerElementRole.DayWeekResourceHeader, 0);
                
                this._currResourceHeaderHeight = (int)tmpHeightMetrics.Height;
                _currResourceHeaderFontInfo = value_resourceHeaderFontInfo;

                // The resource header height affects the activity area only while activities are
                // grouped. Otherwise the new height is cached without invalidating anything.
                if (this.Scheduler.IsGroupingActivities)
                {
                    invalidateActivityAreaInfo = true;
                }
            }

            // The total is recomputed on every call because both the grouping mode and the day
            // header visibility change it, and neither is tracked in this comparison.
            int newTotalHeaderHeight = this.GetTotalHeaderHeight();
            if (_currTotalHeaderHeight != newTotalHeaderHeight)
            {
                _currTotalHeaderHeight = newTotalHeaderHeight;
                // total Height of the headerArea. The width is left unchanged here.
                this.ViewModeInfo.OnContainingAreaDesiredSizeChanged(ContainingArea.ColumnHeaderArea, -1, _currTotalHeaderHeight);
            }

            if (invalidateActivityAreaInfo)
            {
                activityAreaInfo.OnActivityAreaDataChanged(_currActivityGroupingMode.Value, _currDaysPerPage, _currAvailableWidth,
                    _currViewMode.Value, _currActivityDayHeadersVisibilityResolved);
            }

            // The content width never falls below the available width. A short page extent still
            // fills the viewport, and a longer one makes the area scrollable.
            int tmpScrollAreaContentWidth = activityAreaInfo.ActivityPageManager.TotalScrollExtent;
            tmpScrollAreaContentWidth = Math.Max(tmpScrollAreaContentWidth, (int)vmDWV.ScrollAreaAvailableWidth);
            vmDWV.ScrollAreaContentWidth = tmpScrollAreaContentWidth;

            
            // The content height uses the same rule, based on the combined extent of all time
            // slots.
            int tmpScrollAreaContentHeight = timeSlotInfo.TotalScrollExtentAllTimeSlots;
            tmpScrollAreaContentHeight = Math.Max(tmpScrollAreaContentHeight, (int)vmDWV.ScrollAreaAvailableHeight);
            vmDWV.ScrollAreaContentHeight = tmpScrollAreaContentHeight;
        }

        #endregion //InvalidateLayoutDataOverride
     
        #region IsNavigationHeaderSuppported

        internal override bool IsNavigationHeaderSuppported
        {
        	get 
			{ 
				return true; 
			}
        }

        #endregion //IsNavigationHeaderSuppported

        #region ViewModeInternal

        /// <summary>
        /// Returns DayView whatever the scheduler's actual view mode is.
        /// </summary>
        internal override SchedulerViewMode ViewModePublic
        {
        	get
			{ 
				return SchedulerViewMode.DayView; 
			}
        }

        #endregion //ViewModeInternal

        #endregion //Overrides

		#region Internal Properties

        internal Thickness AllDayEventTextMargin { get; private set; }

        /// <summary>
        /// Each side is truncated before the sides are added. Margins of 1.5 and 1.5 therefore give
        /// 2, not 3. The other horizontal and vertical getters below work the same way.
        /// </summary>
        internal int AllDayEventTextMarginHorizontal
        {
            get { return (int)this.AllDayEventTextMargin.Left + (int)this.AllDayEventTextMargin.Right; }
        }

        internal int AllDayEventTextMarginVertical
        {
            get { return (int)this.AllDayEventTextMargin.Top + (int)this.AllDayEventTextMargin.Bottom; }
        }

        internal Thickness AllDayEventTextPadding { get; private set; }

        internal int AllDayEventTextPaddingHorizontal
        {
            get { return (int)this.AllDayEventTextPadding.Left + (int)this.AllDayEventTextPadding.Right; }
        }

        internal int AllDayEventTextPaddingVertical
        {
            get { return (int)this.AllDayEventTextPadding.Top + (int)this.AllDayEventTextPadding.Bottom; }
        }

        /// <summary>
        /// Width of the color bar drawn on appointments, in pixels, set in the constructor.
        /// </summary>
        internal int AppointmentColorBarWidth { get; private set; }

        internal Thickness AppointmentTextPadding { get; private set; }

        internal int AppointmentTextPaddingHorizontal
        {
            get { return (int)this.AppointmentTextPadding.Left + (int)this.AppointmentTextPadding.Right; }
        }

        internal int AppointmentTextPaddingVertical
        {
            get { return (int)this.AppointmentTextPadding.Top + (int)this.AppointmentTextPadding.Bottom; }
        }

        /// <summary>
        /// The day header height measured from the font, whatever the header visibility.
        /// </summary>
        internal int DayHeaderHeightBasedOnFont
        {
            get { return _currDayHeaderHeightBasedOnFont; }
        }

        internal int DayHeaderHeightResolved
        {
            get { return _currDayHeaderHeightResolved; }
        }

        internal int ResourceHeaderHeight
        {
            get { return _currResourceHeaderHeight; }
        }

		#endregion //Internal Properties

		#region TimeSlotDescriptorAreaWidth

		/// <summary>
        /// The width of the column containing the time slot descriptors.
        /// </summary>
        internal int TimeSlotDescriptorAreaWidth
        {
            get { return _currTimeSlotDescriptorAreaWidth; }
        }

		#endregion // TimeSlotDescriptorAreaWidth

		#region TimeSlotHeight

		/// <summary>
        /// The height of each time slot in the activity area.
        /// </summary>
        internal int TimeSlotHeight
        {
            get { return _timeSlotHeight; }
        }

		#endregion // TimeSlotHeight

		#region HeaderRow0Height

		/// <summary>
		/// When activities are grouped as dates within a resource, the top row holds resource
		/// headers. In every other case it holds day headers, which may be collapsed to zero.
		/// </summary>
		internal int GetHeaderRow0Height()
        {
            if (this.Scheduler.IsGroupingActivities &&
                this.Scheduler.ActivityGroupingMode == ActivityGroupingMode.DatesWithinResource)
            {
                return _currResourceHeaderHeight;
            }
            else
            {
                return _currDayHeaderHeightResolved;
            }
        }

		#endregion // HeaderRow0Height

		#region HeaderRow1Height

		/// <summary>
		/// A second row exists only while activities are grouped. It holds whichever header kind is
		/// not in row 0: day headers for DatesWithinResource and resource headers for
		/// ResourcesWithinDate. Without grouping it is zero.
		/// </summary>
		internal int GetHeaderRow1Height()
        {
            if (this.Scheduler.IsGroupingActivities)
            {
                if (this.Scheduler.ActivityGroupingMode == ActivityGroupingMode.DatesWithinResource)
                {
                    return _currDayHeaderHeightResolved;
                }
                else if (this.Scheduler.ActivityGroupingMode == ActivityGroupingMode.ResourcesWithinDate)
                {
                    return _currResourceHeaderHeight;
                }
            }

            return 0;
        }
        #endregion // HeaderRow1Height

        #region TotalHeaderHeight

        /// <summary>
        /// For example, with DatesWithinResource grouping, a resource height of 20 and a day height
        /// of 18 give 20 + 18 = 38. Without grouping the total is just the resolved day header
        /// height.
        /// </summary>
        internal int GetTotalHeaderHeight()
        {
        	return this.GetHeaderRow0Height() + this.GetHeaderRow1Height();
        }

		#endregion // TotalHeaderHeight
	}

	#endregion //SpatialEngineDWView Class
}
