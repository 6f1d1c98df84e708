using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Infragistics.Core;
using Infragistics.Layout;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Visibility engine for the day/week view mode. Per-pass state lives in LayoutPassDataDWView,
    /// and state that carries from one pass to the next lives on the VisualModelDWView that is
    /// passed in.
    /// </summary>
    internal class VisibilityEngineDWView : VisibilityEngine
    {
        internal VisibilityEngineDWView(Scheduler scheduler)
            : base(scheduler)
        {
        }
        /// <summary>
        /// The general engine arguments are cast with "as" to their day/week types, and the lines
        /// below dereference the results, so callers must pass the day/week variants. forceRefresh
        /// is not read anywhere in this method.
        /// </summary>
        internal override void CalculateOverride(VisualModel visualModel, SpatialEngine spatialEngine,
            LayoutPassData layoutpassData, Boolean forceRefresh)
        {
            VisualModelDWView visualModelDWView = visualModel as VisualModelDWView;
            SpatialEngineDWView spatialEngineDWView = spatialEngine as SpatialEngineDWView;
            // Storing the pass data in the property lets every helper called below read the same
            // per-pass state without it being passed to them.
            LayoutPassDataDWView = layoutpassData as LayoutPassDataDWView;
            try
            {
                // Refreshes stay suspended while models are created, removed and moved. The
                // finally block sets the flag back to false even when a step throws.
                Scheduler.RefreshSuspended = true;
                // The area info and its two managers are copied into the pass data so that helpers
                // such as CreateAndPositionModelsForActivityColumnHeaders and
                // GetAllDayAppointments read them from one place.
                LayoutPassDataDWView.ActivityAreaInfo = visualModelDWView.ActivityAreaInfo;
                LayoutPassDataDWView.ActivityPageManager = visualModelDWView.ActivityAreaInfo.ActivityPageManager;
                LayoutPassDataDWView.ActivityColumnSetManager = visualModelDWView.ActivityAreaInfo.ActivityColumnSetManager;
                LayoutPassDataDWView.TimeSlotInfo = visualModelDWView.TimeSlotInfo;
                // The four separator flags are captured once per pass. AddHorizontalSeparators,
                // CreateAndPositionModelsForActivityColumnHeaders and HideNonVisibleModels all
                // read these copies rather than the scheduler.
                LayoutPassDataDWView.AreMajorVerticalSeparatorsVisible = Scheduler.TimeSlotMajorVerticalSeparatorVisibility == Visibility.Visible;
                LayoutPassDataDWView.AreMinorVerticalSeparatorsVisible = Scheduler.TimeSlotMinorVerticalSeparatorVisibility == Visibility.Visible;
                LayoutPassDataDWView.AreMajorHorizontalSeparatorsVisible = Scheduler.TimeSlotMajorHorizontalSeparatorVisibility == Visibility.Visible;
                LayoutPassDataDWView.AreMinorHorizontalSeparatorsVisible = Scheduler.TimeSlotMinorHorizontalSeparatorVisibility == Visibility.Visible;
                // Brushes are resolved once here and reused by AddHorizontalSeparator and
                // AddVerticalSeparator for every separator created in this pass.
                LayoutPassDataDWView.MajorVerticalSeparatorBrush = SchedulerDefaultThemeInfo.GetTimeSlotMajorVerticalSeparatorBrushResolved(this.Scheduler);
                LayoutPassDataDWView.MinorVerticalSeparatorBrush = SchedulerDefaultThemeInfo.GetTimeSlotMinorVerticalSeparatorBrushResolved(this.Scheduler);
                LayoutPassDataDWView.MajorHorizontalSeparatorBrush = SchedulerDefaultThemeInfo.GetTimeSlotMajorHorizontalSeparatorBrushResolved(this.Scheduler);
                LayoutPassDataDWView.MinorHorizontalSeparatorBrush = SchedulerDefaultThemeInfo.GetTimeSlotMinorHorizontalSeparatorBrushResolved(this.Scheduler);
                LayoutPassDataDWView.ColumnHeaderAreaHeight = spatialEngineDWView.GetTotalHeaderHeight();
                // Snapshots of the running offsets taken at the start of the pass.
                // RunningScrollOffsetX may be moved back to a page boundary below, but the
                // snapshot keeps the value the pass began with. The snapshot is used for
                // positioning and is stored as LastLayoutScrollOffsetX/Y at the end.
                LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass = LayoutPassDataDWView.RunningScrollOffsetX;
                LayoutPassDataDWView.ScrollOffsetYAtStartOfLayoutPass = LayoutPassDataDWView.RunningScrollOffsetY;
                DWActivityPageManager apm = LayoutPassDataDWView.ActivityPageManager;
                TimeSlotInfo tsi = LayoutPassDataDWView.TimeSlotInfo;
                // A time slot info version that differs from the one recorded by the previous pass
                // means the slots changed. The page cache is then cleared, and
                // HideNonVisibleModels removes every model except the view background.
                Boolean timeSlotInfoIsNew = visualModelDWView.LastLayoutTimeSlotInfoVersion != tsi.Version;
                if (timeSlotInfoIsNew)
                {
                    apm.ClearPageCache(Int32.MinValue);
                }
                // calculate visible time slots
                var firstVisibleTimeSlot = tsi.GetTimeSlotContainingScrollOffset(
                    LayoutPassDataDWView.RunningScrollOffsetY);
                // These keep 0 and null when no slot contains the vertical offset. Later code
                // checks AreAnyTimeSlotsVisible or tests for null before using them.
                Int32 firstVisibleTimeSlotScrollOffset = 0;
                List<TimeSlot> visibleTimeSlots = null;
                if (firstVisibleTimeSlot != null)
                {
                    LayoutPassDataDWView.AreAnyTimeSlotsVisible = true;
                    //  calculate first visible time slot's scroll offset
                    firstVisibleTimeSlotScrollOffset = firstVisibleTimeSlot.ScrollOffset;
                    // How far the viewport top lies inside the first visible slot. For example, a
                    // running offset of 130 with the slot starting at 120 gives 10. Later
                    // positioning subtracts this value, so rows laid out from the slot's top line
                    // up with the partially scrolled viewport.
                    LayoutPassDataDWView.FirstVisibleTimeSlotOffsetAdjustment =
                        LayoutPassDataDWView.RunningScrollOffsetY -
                        firstVisibleTimeSlotScrollOffset;
                    // update visible time slot cache
                    visibleTimeSlots = UpdateVisibleTimeSlots(firstVisibleTimeSlot, firstVisibleTimeSlotScrollOffset,
                        tsi, visualModelDWView);
                }
                else
                {
                    LayoutPassDataDWView.AreAnyTimeSlotsVisible = false;
                }
                // The activity area info gets the same version test as the time slots. Either
                // change clears the page cache and causes HideNonVisibleModels to drop the
                // existing models.
                Boolean activityInfoVersionChanged = visualModelDWView.LastLayoutActivityAreaInfoVersion !=
                    LayoutPassDataDWView.ActivityAreaInfo.Version;
                if (activityInfoVersionChanged)
                {
                    apm.ClearPageCache(Int32.MinValue);
                }
                // calculate visible activity pages
                List<DWActivityPage> visibleActivityPages = null;
                // The page that contains the horizontal running offset. When this is null, no
                // activity pages are visible and the page-dependent steps below are skipped.
                DWActivityPage firstVisibleActivityPage = apm.GetPageAtScrollOffset(
                    LayoutPassDataDWView.RunningScrollOffsetX);
                LayoutPassDataDWView.AreAnyActivityPagesVisible = firstVisibleActivityPage != null;
                if (LayoutPassDataDWView.AreAnyActivityPagesVisible)
                {
                    Int32 firstVisibleActivityPageScrollOffset = firstVisibleActivityPage.ScrollOffset;
                    // When the page starts left of the running offset, the running offset snaps
                    // back to the page start, while the start-of-pass snapshot keeps the old
                    // value. For example, an offset of 350 inside a page starting at 300 becomes
                    // 300, so the alignment test below fails for this pass.
                    if (firstVisibleActivityPageScrollOffset < LayoutPassDataDWView.RunningScrollOffsetX)
                        LayoutPassDataDWView.RunningScrollOffsetX = firstVisibleActivityPageScrollOffset;
                    //  update visible activity page cache
                    visibleActivityPages = UpdateVisibleActivityPages(firstVisibleActivityPage,
                        firstVisibleActivityPageScrollOffset, LayoutPassDataDWView.ActivityAreaInfo,
                        visualModelDWView);
                    // The visible day range runs from the first date of the first visible page to
                    // the last date of the last visible page. QueryAppointmentsInCurrentDateRange
                    // later reads this range.
                    visualModelDWView.FirstVisibleDay = visibleActivityPages[0].FirstDate;
                    DWActivityPage lastVisibleActivityPage = visibleActivityPages[visibleActivityPages.Count - 1];
                    visualModelDWView.LastVisibleDay = lastVisibleActivityPage.LastDate;
                }
                // This runs after the visible slots and pages are known and before this pass
                // prepares any models, so it judges the models left over from earlier passes
                // against the new visible range.
                HideNonVisibleModels(visualModelDWView, this.SchedulerLayerController,
                    timeSlotInfoIsNew, activityInfoVersionChanged, visibleTimeSlots, visibleActivityPages);
                // Compares the snapshot of this pass with the snapshot stored at the end of the
                // previous pass.
                Boolean scrollPositionChanged = visualModelDWView.LastLayoutScrollOffsetX !=
                    LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass;
                // The pass counts as aligned when it began exactly at the first visible page's
                // start offset. Only then is the page cache cleared with that offset, and, if the
                // horizontal position moved since the last pass, the selected date is reset
                // through GetDateToSelect.
                if (LayoutPassDataDWView.AreAnyActivityPagesVisible &&
                    firstVisibleActivityPage.ScrollOffset ==
                    LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass)
                {
                    visualModelDWView.LastLayoutScrollPositionIsAlignedToActivityPageBoundary = true;
                    apm.ClearPageCache( firstVisibleActivityPage.ScrollOffset );
                    if ( scrollPositionChanged )
                    {
                        Scheduler.SelectedDate = GetDateToSelect( firstVisibleActivityPage );
                    }
                }
                else
                {
                    // The flag is stored on the visual model and read again below to decide
                    // whether each page reports its all-day area height.
                    visualModelDWView.LastLayoutScrollPositionIsAlignedToActivityPageBoundary = false;
                }
                if (LayoutPassDataDWView.AreAnyActivityPagesVisible)
                {
                    // The navigation header text is built from the first visible page's dates
                    // only, even when several pages are visible.
                    CreateAndPositionModelsForNavigationHeader(firstVisibleActivityPage.FirstDate,
                        firstVisibleActivityPage.LastDate, visualModelDWView, spatialEngineDWView);
                }
                // The time slot area layout data is created even when visibleTimeSlots is null.
                // CreateAndPositionModelsForTimeSlotDescriptors returns early in that case because
                // AreAnyTimeSlotsVisible is false.
                DWViewTimeSlotAreaLayoutData tsld =
                    DWViewTimeSlotAreaLayoutData.Create(visibleTimeSlots, visualModelDWView, LayoutPassDataDWView);
                CreateAndPositionModelsForTimeSlotDescriptors(visibleTimeSlots, tsld, visualModelDWView, spatialEngine as SpatialEngineDWView);
                if (LayoutPassDataDWView.AreAnyActivityPagesVisible)
                {
                    //  create models for activities
                    QueryAppointmentsInCurrentDateRange(visualModelDWView);
                    foreach (DWActivityPage page in visibleActivityPages)
                    {
                        DWViewCurrentPageLayoutData cpld =
                            DWViewCurrentPageLayoutData.Create(page, tsld, visualModelDWView,
                            Scheduler, LayoutPassDataDWView, spatialEngine as SpatialEngineDWView);
                        CreateAndPositionModelsForActivityPage(cpld, visualModelDWView, spatialEngine as SpatialEngineDWView);
                        // On an aligned pass, each visible page reports its all-day area height as
                        // the desired size of the AllDayEventArea, passing -1 for the other
                        // argument. Pages report in order, so the last visible page makes the most
                        // recent call.
                        if (visualModelDWView.LastLayoutScrollPositionIsAlignedToActivityPageBoundary)
                        {
                            ViewModeInfo.OnContainingAreaDesiredSizeChanged(ContainingArea.AllDayEventArea,
                                -1, page.AllDayActivityAreaHeight);
                        }
                    }
                }
                // From here on, the results of this pass are recorded on the visual model. The
                // next pass compares against them: the versions in CalculateOverride, scroll X for
                // scrollPositionChanged, the all-day settings in
                // CreateAndPositionModelsForAllDayActivities, and the navigation text in
                // CreateAndPositionModelsForNavigationHeader.
                visualModelDWView.LastLayoutScrollOffsetX = LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass;
                visualModelDWView.LastLayoutScrollOffsetY = LayoutPassDataDWView.ScrollOffsetYAtStartOfLayoutPass;
                // Both lists are cleared before they are refilled. When nothing is visible they
                // stay empty, while the First/Last fields below keep the values from the previous
                // pass.
                visualModelDWView.LastLayoutVisibleTimeSlots.Clear();
                visualModelDWView.LastLayoutVisibleDays.Clear();
                visualModelDWView.LastLayoutActivityAreaInfoVersion = LayoutPassDataDWView.ActivityAreaInfo.Version;
                visualModelDWView.LastLayoutTimeSlotInfoVersion = tsi.Version;
                if (visibleTimeSlots != null && visibleTimeSlots.Count > 0)
                {
                    visualModelDWView.LastLayoutVisibleTimeSlots.AddRange(visibleTimeSlots);
                    visualModelDWView.LastLayoutFirstVisibleTimeSlot = visibleTimeSlots[0];
                    visualModelDWView.LastLayoutLastVisibleTimeSlot = visibleTimeSlots[visibleTimeSlots.Count - 1];
                }
                if (visibleActivityPages != null && visibleActivityPages.Count > 0)
                {
                    foreach (DWActivityPage visibleActivityPage in visibleActivityPages)
                    {
                        // LastLayoutVisibleDays gathers the dates of every visible page in page
                        // order.
                        visualModelDWView.LastLayoutVisibleDays.AddRange(visibleActivityPage.Dates);
                    }
                    visualModelDWView.LastLayoutFirstVisibleDay = visualModelDWView.FirstVisibleDay;
                    visualModelDWView.LastLayoutLastVisibleDay = visualModelDWView.LastVisibleDay;
                    DWActivityPage lastVisibleActivityPage = visibleActivityPages[visibleActivityPages.Count - 1];
                    visualModelDWView.LastVisibleActivityPage = lastVisibleActivityPage;
                    // The end offset is the page's start plus its extent; for example, a page at
                    // 600 with extent 300 ends at 900.
                    visualModelDWView.LastVisibleActivityPageScrollOffsetEnd =
                        lastVisibleActivityPage.ScrollOffset + lastVisibleActivityPage.ScrollExtent;
                }
                if (visibleActivityPages != null)
                {
                    // VisibleDays takes the dates of the first visible page only. An empty array
                    // replaces it when no pages are visible.
                    visualModelDWView.VisibleDays = visibleActivityPages[0].Dates;
                }
                else
                {
                    visualModelDWView.VisibleDays = new DateTime[0];
                }
                // The five all-day settings are recorded so that the next call of
                // CreateAndPositionModelsForAllDayActivities can rebuild a page's cached all-day
                // grid when any of them has changed.
                visualModelDWView.LastLayoutAllDayEventAreaVisibility =
                    Scheduler.AllDayEventAreaVisibility;
                visualModelDWView.LastLayoutAllDayEventAreaBackgroundBrush =
                    Scheduler.AllDayEventAreaBackgroundBrush;
                visualModelDWView.LastLayoutAllDayEventBackgroundBrush =
                    Scheduler.AllDayEventBackgroundBrush;
                visualModelDWView.LastLayoutAllDayEventTextBrush =
                    Scheduler.AllDayEventTextBrush;
                visualModelDWView.LastLayoutAllDayEventFontInfo =
                    Scheduler.AllDayEventFontInfo;
                // CreateAndPositionModelsForNavigationHeader sets this measure info when it
                // measures the text again. Keeping it lets a later pass with the same dates, width
                // and font reuse the text without measuring.
                visualModelDWView.LastLayoutNavigationTextMeasureInfo = LayoutPassDataDWView.NavigationTextMeasureInfo;
            }
            finally
            {
                // Runs whether or not the pass threw, so refreshes are never left suspended.
                Scheduler.RefreshSuspended = false;
            }
        }
        internal override LayoutPassData CreateLayoutPassData(VisualModel visualModel )
        {
            // Returns the day/week pass data type, which CalculateOverride casts back with "as".
            return new LayoutPassDataDWView(visualModel);
        }
        internal override SchedulerViewMode ViewModePublic
        {
            get
            {
                // Used for the navigation header rect lookup, the all-day area model key and
                // IsDisplayingWorkingDaysOnly.
                return SchedulerViewMode.DayView;
            }
        }
        /// <summary>
        /// True only when ViewModePublic reports WeekView and the scheduler's WeekViewDisplayMode
        /// is WorkingDaysOnly. With the getter shown here, which returns DayView, this is false
        /// unless a derived class overrides ViewModePublic.
        /// </summary>
        private Boolean IsDisplayingWorkingDaysOnly
        {
            get
            {
                return ( this.ViewModePublic == SchedulerViewMode.WeekView ) &&
                    this.Scheduler.WeekViewDisplayMode == WeekViewDisplayMode.WorkingDaysOnly;
            }
        }
        /// <summary>
        /// Per-pass state assigned at the start of CalculateOverride. Helpers dereference it
        /// without null checks, so they are meant to run during a pass.
        /// </summary>
        private LayoutPassDataDWView LayoutPassDataDWView
        {
            get;
            set;
        }
        /// <summary>
        /// Creates a separator at the top of grid row `row`, spanning every activity grid column,
        /// and adds it to the page's activity grid. CreateAndPositionModelsForActivityPage later
        /// positions it with the other grid items. The major flag selects the brush and is also
        /// part of the model key, so the major and minor separators for one time range are separate
        /// models.
        /// </summary>
        private void AddHorizontalSeparator(DateTime date, TimeRange timeRange,
            DWViewCurrentPageLayoutData cpld, int row, Boolean isMajorSeparator, VisualModelDWView visualModelDWView )
        {
            // create model
            Brush brush = isMajorSeparator ? LayoutPassDataDWView.MajorHorizontalSeparatorBrush :
                LayoutPassDataDWView.MinorHorizontalSeparatorBrush;
            GridLayoutItem item = GridLayoutItem.CreateForItem(PrepareShapeModelForHorizontalSeparator(date,
                timeRange, brush, isMajorSeparator, visualModelDWView, LayoutPassDataDWView.SeparatorLineLayer, false))
                .InGridLocation(row, 0, 1, cpld.ActivityAreaGridColCount);
            item.VerticalAlignment = Infragistics.Portable.Components.UI.VerticalAlignment.Top;
            item.HorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Stretch;
            // A fixed thickness of one pixel unit, truncated to an integer. Top alignment keeps
            // the line on the row's upper edge.
            item.Height = (Int32)Utilities.ToPixelUnits(1);
            var grid = cpld.ActivityAreaGridLayout;
            grid.LayoutItems.Add(item);
        }
        /// <summary>
        /// Creates a vertical separator one pixel unit wide. It spans every grid row and
        /// gridColSpan columns starting at gridCol, and is right-aligned so the line sits on the
        /// right edge of the spanned columns. The date and the column's resource go into the model
        /// key.
        /// </summary>
        private void AddVerticalSeparator(DWActivityAreaColumn column, DateTime date,
            DWViewCurrentPageLayoutData cpld, int gridCol, int gridColSpan,
            Boolean isMajorSeparator, VisualModelDWView visualModelDWView )
        {
            // create model
            Brush brush = isMajorSeparator ? LayoutPassDataDWView.MajorVerticalSeparatorBrush :
                LayoutPassDataDWView.MinorVerticalSeparatorBrush;
            GridLayoutItem item = GridLayoutItem.CreateForItem(PrepareShapeModelForVerticalSeparator(column, date,
                brush, isMajorSeparator, visualModelDWView, LayoutPassDataDWView.SeparatorLineLayer, true))
                .InGridLocation(0, gridCol, cpld.ActivityAreaGridRowCount, gridColSpan);
            item.VerticalAlignment = Infragistics.Portable.Components.UI.VerticalAlignment.Stretch;
            item.HorizontalAlignment = Infragistics.Portable.Components.UI.HorizontalAlignment.Right;
            item.Width = (Int32)Utilities.ToPixelUnits(1);
            var grid = cpld.ActivityAreaGridLayout;
            grid.LayoutItems.Add(item);
        }
        /// <summary>
        /// Walks the activity grid rows, pairing row i with visible slot i. A slot that starts a
        /// new hour gets a major separator and any other slot gets a minor one. For example,
        /// 30-minute slots from 8:00 give major, minor, major for 8:00, 8:30, 9:00. Minor
        /// separators are skipped at sixty-minute intervals, and the method returns at once when
        /// neither kind is shown.
        /// </summary>
        private void AddHorizontalSeparators(DWViewCurrentPageLayoutData cpld,
            VisualModelDWView visualModelDWView )
        {
            Boolean showMajor = LayoutPassDataDWView.AreMajorHorizontalSeparatorsVisible;
            Boolean showMinor =
                LayoutPassDataDWView.AreMinorHorizontalSeparatorsVisible &&
                this.Scheduler.TimeSlotInterval != TimeSlotInterval.SixtyMinutes;
            if (!showMajor && !showMinor)
                return;
            var tsi = LayoutPassDataDWView.TimeSlotInfo;
            var visibleTimeSlots = LayoutPassDataDWView.VisibleTimeSlots;
            int timeSlotIndex = 0;
            // The loop indexes visibleTimeSlots by row, so it expects the grid to have no more
            // rows than there are visible slots.
            Int32 rows = cpld.ActivityAreaGridRowCount;
            var grid = cpld.ActivityAreaGridLayout;
            // Every horizontal separator on the page is keyed by the page's first date, so one
            // separator per row covers all columns of the page.
            DateTime firstDate = cpld.CurrentActivityPage.FirstDate;
            for ( Int32 i = 0; i < rows; i++ )
            {
                TimeSlot currentTimeSlot = visibleTimeSlots[timeSlotIndex];
                if ( currentTimeSlot.IsFirstSlotInHour )
                {
                    if ( showMajor )
                    {
                        AddHorizontalSeparator( firstDate, currentTimeSlot.TimeRange, cpld, i,
                            true, visualModelDWView );
                    }
                }
                else
                {
                    if ( showMinor )
                    {
                        AddHorizontalSeparator( firstDate, currentTimeSlot.TimeRange, cpld, i, false, visualModelDWView );
                    }
                }
                timeSlotIndex++;
            }
        }
        /// <summary>
        /// Lays out the timed appointments of one page. It first builds the all-day area, then
        /// measures reference line heights and asks the page to compute appointment rects from its
        /// grid. For each rect inside the visible vertical band it creates the appointment shape
        /// and then a small per-appointment grid with a color bar, the subject and, when room
        /// allows, the location.
        /// </summary>
        private void CreateAndPositionModelsForActivities( DWViewCurrentPageLayoutData cpld,
            VisualModelDWView visualModelDWView, SpatialEngineDWView spatialEngine )
        {
            // create models for the all day events area first
            this.CreateAndPositionModelsForAllDayActivities( cpld,
                visualModelDWView, spatialEngine );
            var tsi = visualModelDWView.TimeSlotInfo;
            // The height of one line of subject text, measured from a sample string with a width
            // of 0. CalculateActivityRects receives this height.
            Int32 subjectTextHeight = (Int32)this.Scheduler.NativeViewResolved.MeasureString("ARBITRARY TEXT",
                SchedulerDefaultThemeInfo.GetDayViewAppointmentSubjectFontInfoResolved(this.Scheduler),
                SchedulerElementRole.DayWeekApptSubject, 0).Height;
            // The height of one location line. It decides whether the location fits and sets the
            // height of the location row.
            Int32 locationTextHeight = (Int32)this.Scheduler.NativeViewResolved.MeasureString("ARBITRARY TEXT",
                SchedulerDefaultThemeInfo.GetDayViewAppointmentLocationFontInfoResolved(this.Scheduler),
                SchedulerElementRole.DayWeekApptLocation, 0).Height;
            // CalculateActivityRects fills the page's ActivityRectInfos from the activity grid.
            // CreateAndPositionModelsForActivityPage recalculates the grid rects before calling
            // this method so the grid is current.
            cpld.CurrentActivityPage.CalculateActivityRects(cpld.ActivityAreaGridLayout, LayoutPassDataDWView.Appointments,
                LayoutPassDataDWView.TimeSlotInfo, subjectTextHeight );
            IEnumerable<DWActivityRectInfo> rectInfoCollection = cpld.CurrentActivityPage.ActivityRectInfos;
            Int32 visibleTop = (Int32)visualModelDWView.ScrollAreaActualVisibleTop;
            Int32 visibleBottom = (Int32)visualModelDWView.ScrollAreaActualVisibleBottom;
            foreach ( DWActivityRectInfo rectInfo in rectInfoCollection )
            {
                Rect rect = rectInfo.Rect;
                // Don't bother pre-rendering an appointment that's not visible
                if (rect.Bottom <= visibleTop || rect.Top >= visibleBottom)
                    continue;
                Appointment appointment = rectInfo.Appointment;
                // The appointment's portion within the rect's date is clipped to the rect's time
                // slot group. The clipped range goes into the model keys, so each piece of an
                // appointment gets its own models.
                TimeRange appointmentTimeRange = Utilities.GetAppointmentTimeRangeInDate(appointment, rectInfo.Date);
                TimeRange timeRange = GetPortionOfTimeRangeInTimeSlotGroupTimeRange(
                    appointmentTimeRange, rectInfo.TimeSlotGroup.TimeRange);
                // appointment rectangle
                ShapeModel apptRectModel = PrepareShapeModelForActivity(rectInfo.Appointment, rectInfo.Date,
                    timeRange, visualModelDWView,
                    LayoutPassDataDWView.ActivityLayer, spatialEngine );
                // The appointment shape is positioned directly at its rect and is not added to the
                // page's activity grid, so the page-level offsets in
                // CreateAndPositionModelsForActivityPage do not apply to it.
                PositionModel(apptRectModel, this.Scheduler, visualModelDWView,
                    rect.Left, rect.Top, rect.Width, rect.Height );
                // A 3-row by 2-column star grid sized to the appointment rect. Column 0 is fixed
                // to the color bar width in pixels, and column 1 holds the text.
                GridLayout layout = GridLayout.CreateStarGrid(new Size(rect.Width, rect.Height), 3, 2);
                layout.ColumnDefinitions[0].Width = new GridLength(spatialEngine.AppointmentColorBarWidth, GridUnitType.Pixel);
                // color bar
                ShapeModel colorBarModel = PrepareShapeModelForColorBar(appointment, rectInfo.Date,
                    timeRange, visualModelDWView, LayoutPassDataDWView.ActivityTextLayer);
                // The color bar fills column 0 across all three rows.
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(colorBarModel).InGridLocation(0, 0, 3, 1));
                // Calculate how much space is needed to render the subject
                // text - first calculate the height of one line of text given
                // the width available, then multiply that by the potential
                // # of lines (3 max), then see if that plus the height of
                // the location text plus all the padding exceeds the height
                // of the activity rectangle. If so, only render the subject,
                // otherwise render the location, too.
                TextModel subjectTextModel = PrepareTextModelForActivitySubject(rectInfo.Appointment, rectInfo.Date,
                    timeRange, visualModelDWView,
                    LayoutPassDataDWView.ActivityTextLayer, spatialEngine );
                // The subject is measured at the grid width minus the horizontal text padding and
                // 8 pixel units for the bar, so the wrapped height matches the space left for the
                // text.
                Double colorBarWidth = Utilities.ToPixelUnits(8);
                Double activitySubjectTextHeight = this.Scheduler.NativeViewResolved.MeasureString(subjectTextModel.Text,
                    subjectTextModel.FontInfo, SchedulerElementRole.DayWeekApptSubject,
                    (Int32)layout.Constraint.Width - spatialEngine.AppointmentTextPaddingHorizontal - (Int32)colorBarWidth).Height;
                var paddingTop = Utilities.ToPixelUnits(4);
                var paddingBottom = spatialEngine.AppointmentTextPaddingVertical;
                // For example, a subject of 30, a location of 15, a bottom padding of 4 and a top
                // padding of 4 give 30 + 15 + 8 + 4 = 57. A 50-high appointment then shows only
                // the subject, and row 1 collapses to 0.
                var calcTotalHeight = activitySubjectTextHeight + locationTextHeight +
                    paddingBottom * 2 + paddingTop;
                Boolean rowHeightIsAdequate = calcTotalHeight <= layout.Constraint.Height;
                // Row 0 is sized to the measured subject plus the bottom padding. Row 2 keeps its
                // star sizing and takes what is left.
                layout.RowDefinitions[0].Height = new GridLength(activitySubjectTextHeight + paddingBottom, GridUnitType.Pixel);
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(subjectTextModel).InGridLocation(0, 1, 1, 1));
                TextModel locationTextModel = null;
                if (!rowHeightIsAdequate)
                {
                    layout.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Pixel);
                }
                else
                {
                    // appointment location text
                    locationTextModel = PrepareTextModelForActivityLocation(rectInfo.Appointment, rectInfo.Date,
                        timeRange, visualModelDWView,
                        LayoutPassDataDWView.ActivityTextLayer, spatialEngine );
                    layout.LayoutItems.Add(GridLayoutItem.CreateForItem(locationTextModel).InGridLocation(1, 1, 1, 1).WithVerticalAlignment(Infragistics.Portable.Components.UI.VerticalAlignment.Top));
                    layout.RowDefinitions[1].Height = new GridLength(locationTextHeight + paddingBottom, GridUnitType.Pixel);
                }
                // The per-appointment grid is recalculated so that each item's LayoutRect is
                // relative to the appointment rect. Adding rect.Left and rect.Top converts these
                // rects to the coordinates used for the appointment shape.
                layout.RecalculateGridLayoutItemRectsIfNecessary(true);
                foreach (var item in layout.LayoutItems)
                {
                    Rect itemRect = item.LayoutRect;
                    var itemLeft = itemRect.Left + rect.Left;
                    var itemTop = itemRect.Top + rect.Top;
                    var itemHeight = itemRect.Height;
                    ModelBase modelBase = item.Item as ModelBase;
                    // When the location row is in use, its model's height is forced to one
                    // location line plus bottom padding, whatever height the grid assigned.
                    if (modelBase == locationTextModel && itemHeight != 0.0)
                        itemHeight = locationTextHeight + paddingBottom;
                    PositionModel(modelBase, this.Scheduler, visualModelDWView, itemLeft, itemTop,
                        itemRect.Width, itemHeight);
                }
            }
        }
        /// <summary>
        /// The order of steps matters. Column headers add vertical separators to the activity grid,
        /// and horizontal separators are added next. The grid rects are then recalculated so
        /// CalculateActivityRects sees them. Activities and time slots follow, and time slots may
        /// add the selected-slot item. After a second recalculation, every item in the activity
        /// grid is shifted into scroll coordinates and positioned.
        /// </summary>
        private void CreateAndPositionModelsForActivityPage( DWViewCurrentPageLayoutData cpld,
            VisualModelDWView visualModelDWView, SpatialEngineDWView spatialEngine )
        {
            // create models for activity area headers
            this.CreateAndPositionModelsForActivityColumnHeaders( cpld, visualModelDWView,
                spatialEngine );
            // create models for horizontal separators
            AddHorizontalSeparators( cpld, visualModelDWView );
            cpld.ActivityAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            // create models for activities
            CreateAndPositionModelsForActivities( cpld, visualModelDWView, spatialEngine );
            // create models for time slots
            CreateAndPositionModelsForTimeSlots( cpld, visualModelDWView, spatialEngine );
            cpld.ActivityAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            foreach ( var itemLayout in cpld.ActivityAreaGridLayout.LayoutItems )
            {
                Rect rect = itemLayout.LayoutRect;
                // Grid coordinates become scroll coordinates. The page offset is added to X, and
                // the start-of-pass Y offset minus the slot adjustment is added to Y. For example,
                // with a page at 600, a snapshot of 130 and an adjustment of 10, an item at grid
                // (50, 40) lands at (650, 160).
                var left = rect.Left + cpld.CurrentActivityPage.ScrollOffset;
                var top = rect.Top + this.LayoutPassDataDWView.ScrollOffsetYAtStartOfLayoutPass;
                ModelBase model = (ModelBase)itemLayout.Item;
                // Models of type Header keep the unadjusted top; every other grid item moves up by
                // the first slot's offset adjustment.
                if (model.ModelType != ModelType.Header)
                {
                    top -= this.LayoutPassDataDWView.FirstVisibleTimeSlotOffsetAdjustment;
                }

                PositionModel(model, this.Scheduler, visualModelDWView, left, top, rect.Width, rect.Height );
            }
        }
        /// <summary>
        /// Creates header text models, and vertical separators in the activity grid, for the page's
        /// columns. Without grouping, each row-1 column shows the date at its grid index. With
        /// grouping, a row-1 loop and a row-2 loop assign dates according to the grouping mode.
        /// Headers are positioned relative to the page, while separators are positioned later by
        /// CreateAndPositionModelsForActivityPage.
        /// </summary>
        private void CreateAndPositionModelsForActivityColumnHeaders( DWViewCurrentPageLayoutData cpld,
            VisualModelDWView visualModelDWView, SpatialEngineDWView spatialEngine )
        {
            DWActivityColumnSetManager columnSetManager = LayoutPassDataDWView.ActivityColumnSetManager;
            DWActivityAreaInfo info = LayoutPassDataDWView.ActivityAreaInfo;
            DateTime[] dates = cpld.CurrentActivityPage.Dates;
            Int32 dateLen = dates.Length;
            // The starting value of date. The grouping switches below overwrite it for each mode
            // they list.
            DateTime date = DateTime.Now.Date;
            //  Top Row Column Headers
            Boolean showDayColumnHeaders =
                Scheduler.ActivityDayHeadersVisibilityResolved == Visibility.Visible;
            TextModel textModelColumnHeader = null;
            if ( !LayoutPassDataDWView.ActivityColumnSetManager.IsGrouping )
            {
                foreach ( DWActivityAreaColumn col1 in columnSetManager.ColumnsRow1 )
                {
                    Int32 gridCol = col1.GridColumnIndex;
                    // Columns are walked in order; the first column whose grid index has no
                    // matching date ends the loop.
                    if ( gridCol >= dateLen )
                        break;
                    date = dates[gridCol];
                    if ( showDayColumnHeaders )
                    {
                        textModelColumnHeader = PrepareTextModelForColumnHeader( col1, date, visualModelDWView,
                            LayoutPassDataDWView.ActivityHeaderAreaContentLayer, spatialEngine );
                        cpld.ColumnHeaderAreaGridLayout.LayoutItems.Add(
                            GridLayoutItem.CreateForItem(textModelColumnHeader).InGridLocation( 0, gridCol, 1, 1 ) );
                    }
                    if ( LayoutPassDataDWView.AreMinorVerticalSeparatorsVisible )
                    {
                        AddVerticalSeparator( col1, date, cpld, gridCol,
                            col1.GridColumnSpan, false, visualModelDWView );
                    }
                }
            }
            else // is grouping
            {
                List<ScheduleResource> resources = new List<ScheduleResource>();
                if ( Scheduler.HasResources )
                {
                    resources.AddRange( Scheduler.ResourcesResolved );
                }
                //  Day Column Headers
                Int32 col1StartRow = 1;
                Int32 dateIndex = 0;
                foreach ( DWActivityAreaColumn col1 in columnSetManager.ColumnsRow1 )
                {
                    // With NoGrouping or ResourcesWithinDate, each row-1 column takes the next
                    // date and wraps to the first after the last; with three dates, columns get
                    // d0, d1, d2, d0. With DatesWithinResource, every row-1 column uses the first
                    // date.
                    switch ( info.ActivityGroupingModeResolved )
                    {
                        case ActivityGroupingMode.NoGrouping:
                        case ActivityGroupingMode.ResourcesWithinDate:
                            date = dates[dateIndex];
                            dateIndex++;
                            if ( dateIndex > dateLen - 1 )
                                dateIndex = 0;
                            break;

                        case ActivityGroupingMode.DatesWithinResource:
                            date = dates[0];
                            break;
                    }

                    // A day column gets a header only while day headers are visible; a resource
                    // column always gets one.
                    if ( ( ( col1.ColumnType == DWActivityAreaColumnType.DayColumn ) && showDayColumnHeaders ) ||
                        col1.ColumnType == DWActivityAreaColumnType.ResourceColumn )
                    {
                        textModelColumnHeader = PrepareTextModelForColumnHeader( col1, date, visualModelDWView,
                            LayoutPassDataDWView.ActivityHeaderAreaContentLayer, spatialEngine );
                        cpld.ColumnHeaderAreaGridLayout.LayoutItems.Add(
                            GridLayoutItem.CreateForItem(textModelColumnHeader).InGridLocation( 0,
                            col1.GridColumnIndex, 1, col1.GridColumnSpan ) );
                    }
                    else
                    {
                        col1StartRow = 0;
                    }
                    // Row-1 columns get major vertical separators and row-2 columns get minor
                    // ones.
                    if ( LayoutPassDataDWView.AreMajorVerticalSeparatorsVisible )
                    {
                        AddVerticalSeparator( col1, date, cpld, col1.GridColumnIndex,
                            col1.GridColumnSpan, true, visualModelDWView );
                    }
                }
                dateIndex = 0;
                //  Row/Second Row of Column Headers
                Int32 resourceIdx = 0;
                // TotalResources sets how many row-2 columns share one date under
                // ResourcesWithinDate.
                Int32 maxResources = columnSetManager.TotalResources;
                foreach ( DWActivityAreaColumn col2 in columnSetManager.ColumnsRow2 )
                {
                    switch ( info.ActivityGroupingModeResolved )
                    {
                        // Each column takes the current date, and after maxResources columns the
                        // date advances, stopping at the last date. For example, with 2 resources
                        // and 2 dates the columns get d0, d0, d1, d1. Under DatesWithinResource
                        // the date cycles per column with wrap-around. Under NoGrouping the date
                        // left by the row-1 loop is kept.
                        case ActivityGroupingMode.ResourcesWithinDate:
                            date = dates[dateIndex];
                            resourceIdx++;
                            if ( resourceIdx > maxResources - 1 )
                            {
                                resourceIdx = 0;
                                if ( dateIndex < dateLen - 1 )
                                {
                                    dateIndex++;
                                }
                            }
                            break;

                        case ActivityGroupingMode.DatesWithinResource:
                            date = dates[dateIndex];
                            dateIndex++;
                            if ( dateIndex > dateLen - 1 )
                                dateIndex = 0;
                            break;

                        case ActivityGroupingMode.NoGrouping:
                            break;
                    }
                    if ( ( ( col2.ColumnType == DWActivityAreaColumnType.DayColumn ) && showDayColumnHeaders ) ||
                        col2.ColumnType == DWActivityAreaColumnType.ResourceColumn )
                    {
                        textModelColumnHeader = PrepareTextModelForColumnHeader( col2, date, visualModelDWView,
                            LayoutPassDataDWView.ActivityHeaderAreaContentLayer, spatialEngine );
                        cpld.ColumnHeaderAreaGridLayout.LayoutItems.Add(
                            GridLayoutItem.CreateForItem(textModelColumnHeader).InGridLocation( col1StartRow,
                            col2.GridColumnIndex, 1, col2.GridColumnSpan ) );
                    }
                    if ( LayoutPassDataDWView.AreMinorVerticalSeparatorsVisible )
                    {
                        AddVerticalSeparator( col2, date, cpld, col2.GridColumnIndex,
                            col2.GridColumnSpan, false, visualModelDWView );
                    }
                }
            }
            // Header rects are shifted left by how far the pass start lies past the page start.
            // For example, a start-of-pass X of 650 and a page at 600 move an item at 100 to 50.
            // Tops are used as given.
            cpld.ColumnHeaderAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            foreach ( var layoutItem in cpld.ColumnHeaderAreaGridLayout.LayoutItems )
            {
                Rect rect = layoutItem.LayoutRect;
                var left = rect.Left - ( LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass -
                    cpld.CurrentActivityPage.ScrollOffset );
                var top = rect.Top;
                ModelBase model = (ModelBase)layoutItem.Item;
                PositionModel( model, this.Scheduler, visualModelDWView, left, top, rect.Width, rect.Height );
            }
        }
        /// <summary>
        /// Positions the page's all-day events and their background. When the area is collapsed,
        /// the page's all-day height becomes 0 and nothing is positioned. Otherwise the page's
        /// cached grid is reused unless it is missing or any of the five all-day settings recorded
        /// by the previous pass differs, in which case ProcessAllDayAppointments rebuilds it.
        /// </summary>
        private void CreateAndPositionModelsForAllDayActivities( DWViewCurrentPageLayoutData cpld,
            VisualModelDWView visualModelDWView, SpatialEngineDWView spatialEngine )
        {
            if ( this.Scheduler.AllDayEventAreaVisibility == Visibility.Collapsed )
            {
                cpld.CurrentActivityPage.AllDayActivityAreaHeight = 0;
                return;
            }
            GridLayout allDayActivityAreaGridLayout = cpld.CurrentActivityPage.AllDayActivityAreaGridLayout;
            if ( cpld.CurrentActivityPage.AllDayActivityAreaGridLayout == null ||
                this.Scheduler.AllDayEventAreaVisibility != visualModelDWView.LastLayoutAllDayEventAreaVisibility ||
                this.Scheduler.AllDayEventAreaBackgroundBrush != visualModelDWView.LastLayoutAllDayEventAreaBackgroundBrush ||
                this.Scheduler.AllDayEventBackgroundBrush != visualModelDWView.LastLayoutAllDayEventBackgroundBrush ||
                this.Scheduler.AllDayEventTextBrush != visualModelDWView.LastLayoutAllDayEventTextBrush ||
                this.Scheduler.AllDayEventFontInfo != visualModelDWView.LastLayoutAllDayEventFontInfo )
            {
                cpld.CurrentActivityPage.AllDayActivityAreaGridLayout = ProcessAllDayAppointments(
                    cpld, visualModelDWView, spatialEngine );
                allDayActivityAreaGridLayout = cpld.CurrentActivityPage.AllDayActivityAreaGridLayout;
                // The area background is added after the events and spans every remaining row and
                // column of the rebuilt grid.
                ShapeModel boxModel = PrepareShapeModelForAllDayEventArea(
                    visualModelDWView, LayoutPassDataDWView.ActivityLayer, spatialEngine );
                allDayActivityAreaGridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(boxModel).InGridLocation(
                    0, 0, allDayActivityAreaGridLayout.RowDefinitions.Count,
                    allDayActivityAreaGridLayout.ColumnDefinitions.Count ));
            }
            allDayActivityAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            foreach(var itemLayout in allDayActivityAreaGridLayout.LayoutItems)
            {
                Rect rect = itemLayout.LayoutRect;
                var left = rect.Left;
                ModelBase model = (ModelBase)itemLayout.Item;
                // Event items are shifted by the difference between the start-of-pass X and the
                // page offset, like the column headers. The background, identified by its role,
                // keeps its grid left.
                if (model.Role != SchedulerElementRole.AllDayEventArea)
                {
                    left -= this.LayoutPassDataDWView.ScrollOffsetXAtStartOfLayoutPass -
                                    cpld.CurrentActivityPage.ScrollOffset;
                }

                PositionModel(model, this.Scheduler, visualModelDWView, left, rect.Top,
                    rect.Width, rect.Height );
            }
        }
        /// <summary>
        /// Chooses the text for the navigation header date range and hands it to ModelHelpers. If
        /// the dates, available width and font match the last measured info, the stored text is
        /// reused. Otherwise up to three forms are tried in turn (full, without commas, then
        /// without month name), stopping at the first one narrower than the available width.
        /// </summary>
        private void CreateAndPositionModelsForNavigationHeader( DateTime firstDate, DateTime lastDate,
            VisualModelDWView visualModel, SpatialEngineDWView spatialEngine )
        {
            String datesText = String.Empty;
            FontInfo font = SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved(this.Scheduler, false);
            // The available width is the navigation header rect minus two navigation buttons and
            // the horizontal padding; for example, 500 - 2 * 40 - 20 = 400.
            Int32 availableWidth = (Int32)this.Scheduler.ViewModeManager.GetViewModeInfo(
                this.ViewModePublic).GetRectForArea(ContainingArea.NavigationHeader).Width -
                ( 2 * spatialEngine.NavigationHeaderNavigationButtonWidth ) -
                spatialEngine.NavigationHeaderPaddingHorizontal;
            NavigationTextMeasureInfo lastInfo = visualModel.LastLayoutNavigationTextMeasureInfo;
            if ( lastInfo != null && lastInfo.FirstDate == firstDate && lastInfo.LastDate == lastDate &&
                lastInfo.AvailableWidth == availableWidth &&
                Utilities.FontInfosAreEqual( font, lastInfo.FontInfo ) )
            {
                datesText = lastInfo.DateText;
            }
            else
            {
                INativeSchedulerView nsv = this.Scheduler.NativeView;
                font = SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved(this.Scheduler, false);
                Boolean nRemovedMonthName = false;
                Boolean nRemovedCommas = false;
                datesText = Utilities.GetNavigationHeaderDateText(this.Scheduler, firstDate, lastDate,
                    nRemovedMonthName, nRemovedCommas);
                // A width equal to the available width counts as too wide, because the test is >=.
                if ( nsv.MeasureString( datesText, font,
                    SchedulerElementRole.DayWeekNavigationHeaderDateText, 0 ).Width >= availableWidth )
                {
                    nRemovedCommas = true;
                    datesText = Utilities.GetNavigationHeaderDateText(this.Scheduler, firstDate, lastDate,
                        nRemovedMonthName, nRemovedCommas);
                    if ( nsv.MeasureString( datesText, font, SchedulerElementRole.DayWeekNavigationHeaderDateText,
                        0 ).Width >= availableWidth )
                    {
                        nRemovedMonthName = true;
                        datesText = Utilities.GetNavigationHeaderDateText(this.Scheduler, firstDate, lastDate,
                            nRemovedMonthName, nRemovedCommas);
                        nsv.MeasureString( datesText, font,
                            SchedulerElementRole.DayWeekNavigationHeaderDateText, 0 );
                    }
                }
                // Records which shortening flags were applied and the resulting text.
                // CalculateOverride copies this into LastLayoutNavigationTextMeasureInfo so the
                // next pass can skip measuring.
                LayoutPassDataDWView.NavigationTextMeasureInfo = new NavigationTextMeasureInfo(firstDate, lastDate,
                    nRemovedMonthName, nRemovedCommas, datesText, font, availableWidth);
            }
            // Passes both resolved font variants (flag false and flag true) and the text brush
            // along with the chosen text.
            ModelHelpers.CreateAndPositionModelsForNavigationHeader(this.Scheduler, this,
                LayoutPassDataDWView, datesText, SchedulerElementRole.DayWeekNavigationHeaderDateText,
                SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved(this.Scheduler, false),
                SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved(this.Scheduler, true),
                SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateTextBrushResolved(this.Scheduler), visualModel, spatialEngine );
        }
        /// <summary>
        /// Adds a time label in column 1 of each descriptor grid row whose slot starts a new hour;
        /// other rows get no label. The grid is then recalculated and labels are moved up so they
        /// sit against the hour lines. It returns when no slots are visible, and it indexes
        /// visibleTimeSlots by row.
        /// </summary>
        private void CreateAndPositionModelsForTimeSlotDescriptors( List<TimeSlot> visibleTimeSlots,
            DWViewTimeSlotAreaLayoutData tsld, VisualModelDWView visualModel, SpatialEngineDWView spatialEngine )
        {
            if ( !LayoutPassDataDWView.AreAnyTimeSlotsVisible )
                return;
            Int32 timeSlotIndex = 0;
            for ( Int32 i = 0; i < tsld.TimeSlotDescriptorAreaGridRows; i++ )
            {
                TimeSlot currentTimeSlot = visibleTimeSlots[timeSlotIndex];
                if ( currentTimeSlot.IsFirstSlotInHour )
                {
                    TextModel pretimeModel = PrepareTextModelForTimeSlotDescriptor(
                        currentTimeSlot, visualModel, LayoutPassDataDWView.TimeSlotDescriptorAreaContentLayer,
                        spatialEngine );
                    tsld.TimeSlotDescriptorAreaGridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(
                        pretimeModel).InGridLocation(i, 1, 1, 1));
                }
                timeSlotIndex++;
            }
            tsld.TimeSlotDescriptorAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            foreach(var layoutItem in tsld.TimeSlotDescriptorAreaGridLayout.LayoutItems)
            {
                ModelBase model = (ModelBase)layoutItem.Item;
                Rect rect = layoutItem.LayoutRect;
                var left = rect.Left;
                var top = rect.Top;
                if ( model.Role == SchedulerElementRole.DayWeekTimeSlotDescriptor )
                {
                    // Labels are raised by the first slot's offset adjustment and then by half
                    // their row height so they center on the hour line. The very first slot of the
                    // whole day is raised by a quarter instead; for a 40-high row that is 10
                    // rather than 20.
                    top -= LayoutPassDataDWView.FirstVisibleTimeSlotOffsetAdjustment;
                    if ( model.Path.TimeRange != LayoutPassDataDWView.TimeSlotInfo.TimeSlots[ 0 ].TimeRange )
                        top -= rect.Height / 2;
                    else
                        top -= rect.Height / 4;
                }
                PositionModel( model, this.Scheduler, visualModel, left, top, rect.Width, rect.Height );
            }
        }
        /// <summary>
        /// Creates shapes for the visible time slot rects of one page and, when the scheduler has a
        /// selection clicked on one of this page's dates, a selected-slot shape. Slot shapes are
        /// positioned directly. The selected shape is added to the activity grid and positioned by
        /// CreateAndPositionModelsForActivityPage after its final recalculation.
        /// </summary>
        private void CreateAndPositionModelsForTimeSlots(DWViewCurrentPageLayoutData cpld, VisualModelDWView visualModelDWView,
            SpatialEngineDWView spatialEngine )
        {
            if ( !LayoutPassDataDWView.AreAnyTimeSlotsVisible )
                return;
            DWActivityPage activityPage = cpld.CurrentActivityPage;
            // CalculateTimeSlotRects fills the page's TimeSlotRectInfos from the activity grid,
            // which was recalculated before this method is called.
            activityPage.CalculateTimeSlotRects(activityPage.Dates, cpld.ActivityAreaGridLayout, LayoutPassDataDWView.TimeSlotInfo,
                this.Scheduler);
            IEnumerable<DWTimeSlotRectInfo> timeSlotRectInfoCollection = activityPage.TimeSlotRectInfos;
            Int32 visibleTop = (Int32)visualModelDWView.ScrollAreaActualVisibleTop;
            Int32 visibleBottom = (Int32)visualModelDWView.ScrollAreaActualVisibleBottom;
            foreach ( DWTimeSlotRectInfo timeSlotRectInfo in timeSlotRectInfoCollection )
            {
                Rect tsrRect = timeSlotRectInfo.Rect;
                // Don't bother pre-rendering a time slot that's not visible
                if (tsrRect.Bottom <= visibleTop || tsrRect.Top >= visibleBottom)
                    continue;
                // Working-hour and non-working-hour rects go into separate layers, and
                // PrepareShapeModelForTimeSlot gives them separate roles and fills.
                ShapeModel shapeModel = PrepareShapeModelForTimeSlot( timeSlotRectInfo,
                    visualModelDWView,
                    timeSlotRectInfo.IsWorkingHourRect ? LayoutPassDataDWView.TimeSlotLayerWorking :
                    LayoutPassDataDWView.TimeSlotLayerNonWorking );
                PositionModel( shapeModel, this.Scheduler, visualModelDWView, tsrRect.Left,
                    tsrRect.Top, tsrRect.Width, tsrRect.Height );
            }
            // create time slot selected model
            if (this.Scheduler.SelectedTimeRange != null &&
                    Utilities.DateArrayContainsDate(activityPage.Dates,
                    this.Scheduler.SelectedTimeRangeClickedInDate))
            {
                // Only the first slot that intersects the selected range gets the selected shape.
                TimeSlot selectedTimeSlot = visualModelDWView.TimeSlotInfo.GetFirstTimeSlotThatIntersectsTimeRange(
                    this.Scheduler.SelectedTimeRange);
                if (selectedTimeSlot != null)
                {
                    Int32 slotIndex = 0;
                    List<TimeSlot> visibleTimeSlots = LayoutPassDataDWView.VisibleTimeSlots;
                    DateTime firstDate = activityPage.FirstDate;
                    Int32 rows = cpld.ActivityAreaGridRowCount;
                    // Rows are matched to visible slots by index. The loop stops at the first
                    // matching row, and nothing is added when the clicked date and resource have
                    // no grid column.
                    for (Int32 i = 0; i < rows; i++)
                    {
                        if (visibleTimeSlots[slotIndex] == selectedTimeSlot)
                        {
                            var gridCol = activityPage.GetGridColumnIndexForDateAndResource(this.Scheduler.SelectedTimeRangeClickedInDate,
                                this.Scheduler.SelectedTimeRangeClickedInResource);
                            if (gridCol >= 0)
                            {
                                ShapeModel shapeModel = PrepareShapeModelForSelectedTimeSlot(selectedTimeSlot,
                                    this.Scheduler.SelectedTimeRangeClickedInDate,
                                    this.Scheduler.SelectedTimeRangeClickedInResource,
                                    visualModelDWView,
                                    LayoutPassDataDWView.TimeSlotLayerSelected);

                                cpld.ActivityAreaGridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(shapeModel).InGridLocation(i, gridCol, 1, 1));
                            }
                            break;
                        }
                        slotIndex++;
                    }
                }
            }
        }
        /// <summary>
        /// Groups the page's all-day appointments by date key. An appointment is listed only under
        /// the first page date where it appears, unless grouping is ResourcesWithinDate, where it
        /// is listed under every date. For example, a Monday–Wednesday event on a Monday–Friday
        /// page is listed under Monday only, and its span comes later from
        /// GetGridColumnSpanForAllDayAppointment; under ResourcesWithinDate it is listed under
        /// Monday, Tuesday and Wednesday.
        /// </summary>
        private Dictionary<String, List<Appointment>> GetAllDayAppointments(DWViewCurrentPageLayoutData cpld)
        {
            Dictionary<String, List<Appointment>> apptsByKeyDict = new Dictionary<String, List<Appointment>>();
            HashSet<Appointment> done = new HashSet<Appointment>();
            DateTime[] dates = cpld.CurrentActivityPage.Dates;
            Boolean isGroupingByResourceWithinDate =
                this.LayoutPassDataDWView.ActivityColumnSetManager.ActivityGroupingModeResolved ==
                ActivityGroupingMode.ResourcesWithinDate;
            foreach ( DateTime date in dates)
            {
                // Page dates equal to DateTime.MinValue are skipped.
                if (date == DateTime.MinValue)
                    continue;
                List<Appointment> apptsInDate = null;
                String dictionaryDateKey = Utilities.DictionaryKeyFromDate(date);
                if (LayoutPassDataDWView.Appointments.TryGetValue(Utilities.DictionaryKeyFromDate(date), out apptsInDate))
                {
                    foreach ( Appointment appt in apptsInDate )
                    {
                        if ( appt.IsAllDay && ( !done.Contains( appt ) || isGroupingByResourceWithinDate ) )
                        {
                            if (!done.Contains(appt))
                            {
                                done.Add(appt);
                            }
                            if (!apptsByKeyDict.ContainsKey(dictionaryDateKey))
                            {
                                apptsByKeyDict.Add(dictionaryDateKey, new List<Appointment>());
                            }
                            apptsByKeyDict[dictionaryDateKey].Add(appt);
                        }
                    }
                }
            }
            return apptsByKeyDict;
        }
        /// <summary>
        /// Prefers the currently selected date when it is on the page, then today's date, and
        /// otherwise the page's first date.
        /// </summary>
        private DateTime GetDateToSelect( DWActivityPage page )
        {
            if ( Utilities.DateArrayContainsDate( page.Dates, this.Scheduler.SelectedDate ) )
                return this.Scheduler.SelectedDate;
            DateTime now = DateTime.Now.Date;
            if ( Utilities.DateArrayContainsDate( page.Dates, now ) )
                return now;
            return page.FirstDate;
        }
        /// <summary>
        /// The span is 1 plus the number of page dates after firstDate that fall in the
        /// appointment's range, with the end adjusted for range comparison. For example, a
        /// Monday–Wednesday event starting from Monday on a Monday–Friday page spans 3. If
        /// firstDate is not on the page, IndexOf returns -1 and every date is checked.
        /// </summary>
        private Int32 GetGridColumnSpanForAllDayAppointment( Appointment appointment, DateTime firstDate, List<DateTime> datesOnPage )
        {
            Int32 gridColumnSpan = 1;
            DateTimeRange originalApptTimeRange = new DateTimeRange(appointment.Start,
                DateUtils.AdjustEndForRangeComparison(appointment.End));
            Int32 startFrom = datesOnPage.IndexOf(firstDate) + 1;
            for (Int32 i = startFrom; i < datesOnPage.Count; i++)
            {
                if (originalApptTimeRange.Contains(datesOnPage[i]))
                {
                    gridColumnSpan++;
                }
            }
            return gridColumnSpan;
        }
        /// <summary>
        /// Returns the first row at or after startAtGridRow whose cell in gridCol is unused, or -1
        /// when all remaining rows are taken.
        /// </summary>
        private Int32 GetIndexOfNextEmptyRowInAllDayEventAreaGridCellsUsedMap( Boolean[ , ] gridCellsUsedMap,
            Int32 startAtGridRow, Int32 gridCol )
        {
            for ( Int32 r = startAtGridRow; r < gridCellsUsedMap.GetLength( 0 ); r++ )
            {
                if ( !gridCellsUsedMap[ r, gridCol ] )
                    return r;
            }
            return -1;
        }
        /// <summary>
        /// Tests whether an appointment model still matches live data. It fails when a set
        /// appointment no longer resolves, or when the appointment has no data source or one other
        /// than the scheduler's. A variance occurrence whose start moved since the last check also
        /// fails, once: the new start is stored on the path, so the model is removed now and a
        /// later check with the same start passes.
        /// </summary>
        private Boolean GetIsActivityValid( ModelPath modelPath )
        {
            if ( modelPath.Appointment != null )
            {
                if ( modelPath.AppointmentResolved == null )
                    return false;
            }
            Appointment appointment = modelPath.AppointmentResolved;
            if ( appointment != null )
            {
                if ( appointment.DataSource == null || appointment.DataSource != this.Scheduler.DataSource )
                    return false;
                if ( appointment.IsOccurrence )
                {
                    if ( appointment.IsVariance )
                    {
                        if ( appointment.Start != modelPath.LastStartDate )
                        {
                            modelPath.LastStartDate = appointment.Start;
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// All-day subjects pass null slots, so only their date is tested. Other activities must
        /// also intersect the visible slots.
        /// </summary>
        private Boolean GetIsActivityVisible( ModelPath modelPath,
            List<DWActivityPage> visibleActivityPages, List<TimeSlot> visibleTimeSlots )
        {
            if ( visibleTimeSlots != null )
            {
                if ( !GetIsTimeRangeVisible( modelPath.IdentifierTimeRange, visibleTimeSlots ) )
                    return false;
            }
            if ( !GetIsDateVisible( modelPath.IdentifierDate, visibleActivityPages ) )
                return false;
            return true;
        }
        /// <summary>
        /// Linear scan; true as soon as any visible page contains the date.
        /// </summary>
        internal Boolean GetIsDateVisible( DateTime date, List<DWActivityPage> visibleActivityPages )
        {
            foreach ( DWActivityPage page in visibleActivityPages )
            {
                if (page.ContainsDate(date))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Compares the resolved resources with ==. The result is false whenever the scheduler has
        /// no resources.
        /// </summary>
        internal Boolean GetDoesResourceExist( ScheduleResource resource )
        {
            if ( !this.Scheduler.HasResources )
                return false;
            foreach ( ScheduleResource scheduleResource in this.Scheduler.ResourcesResolved )
            {
                if ( scheduleResource == resource )
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Slots that end before the tested start are skipped, and the first intersecting slot
        /// returns true. An empty list gives false.
        /// </summary>
        internal Boolean GetIsTimeRangeVisible( TimeRange timeRangeToTest,
           List<TimeSlot> visibleTimeSlots )
        {
            foreach ( TimeSlot timeSlot in visibleTimeSlots )
            {
                TimeRange timeSlotTimeRange = timeSlot.TimeRange;
                if ( timeSlotTimeRange.End >= timeRangeToTest.Start )
                {
                    if ( timeRangeToTest.IntersectsWith( timeSlotTimeRange, true ) )
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clamps a range to the slot group: the later start and the earlier end. For example,
        /// 9:00–11:00 clipped to 10:00–12:00 gives 10:00–11:00. With no overlap, such as 8:00–9:00
        /// against 10:00–12:00, the end is raised to the start, giving the zero-length range
        /// 10:00–10:00.
        /// </summary>
        private TimeRange GetPortionOfTimeRangeInTimeSlotGroupTimeRange( TimeRange timeRange,
            TimeRange timeSlotGroupTimeRange )
        {
            Int64 start = 0;
            if ( timeRange.Start.Ticks < timeSlotGroupTimeRange.Start.Ticks )
            {
                start = timeSlotGroupTimeRange.Start.Ticks;
            }
            else
            {
                start = timeRange.Start.Ticks;
            }
            Int64 end = 0;
            if ( timeRange.End.Ticks > timeSlotGroupTimeRange.End.Ticks )
            {
                end = timeSlotGroupTimeRange.End.Ticks;
            }
            else
            {
                end = timeRange.End.Ticks;
            }
            if ( end < start )
                end = start;
            var retValue = new TimeRange(TimeSpan.FromTicks(start), TimeSpan.FromTicks(end));
            return retValue;
        }
        /// <summary>
        /// Removes models from earlier passes that should not stay on screen. For each layer it
        /// walks the keys by index, skipping entries already marked removed and the day/week view
        /// background shape. It runs a chain of role-specific checks, each applying only while show
        /// is still true, and removes the model through the controller when show ends false. A
        /// version change in either area hides every other model, so they are all prepared again.
        /// </summary>
        private void HideNonVisibleModels( VisualModelDWView visualModelDWView, SchedulerLayerController schedulerLayerController,
            Boolean timeSlotInfoVersionChanged, Boolean activityInfoVersionChanged,
            List<TimeSlot> visibleTimeSlots, List<DWActivityPage> visibleActivityPages )
        {
            foreach ( SchedulerLayer layer in visualModelDWView.SchedulerLayers )
            {
                // SuspendCleaning stays true while this loop reads KeyList and RemovedList by
                // index and removes models through the controller; it is reset after the layer is
                // done.
                layer.SuspendCleaning = true;
                // The count is read once before the loop.
                Int32 count = layer.KeyList.Count;
                for ( Int32 i = 0; i < count; i++ )
                {
                    if ( layer.RemovedList[ i ] )
                        continue;
                    ModelPath key = layer.KeyList[ i ];
                    // The day/week view background shape is never removed here.
                    if ( key.ModelType == ModelType.Shape && key.Role == SchedulerElementRole.DayWeekView )
                        continue;
                    Boolean show = true;
                    if ( timeSlotInfoVersionChanged )
                    {
                        show = false;
                    }
                    if ( show && activityInfoVersionChanged )
                    {
                        show = false;
                    }
                    // The all-day area background goes when the area is collapsed.
                    if ( show && key.Role == SchedulerElementRole.AllDayEventArea &&
                        this.Scheduler.AllDayEventAreaVisibility == Visibility.Collapsed )
                    {
                        show = false;
                    }
                    // The navigation header background, date text, border and both buttons go when
                    // the header is collapsed.
                    if ( show && this.Scheduler.NavigationHeaderVisibility == Visibility.Collapsed )
                    {
                        if ( key.Role == SchedulerElementRole.NavigationHeader ||
                            key.Role == SchedulerElementRole.DayWeekNavigationHeaderDateText ||
                            key.Role == SchedulerElementRole.NavigationHeaderBorder ||
                            key.Role == SchedulerElementRole.NavigationHeaderNavigateNextButton ||
                            key.Role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton )
                        {
                            show = false;
                        }
                    }
                    // A horizontal separator is hidden when its major or minor kind is turned off,
                    // when its date is no longer visible, or when its time range misses the
                    // visible slots.
                    if ( show && key.ModelType == ModelType.Shape && key.Role == SchedulerElementRole.DayWeekHorizontalSeparator )
                    {
                        if ( !this.LayoutPassDataDWView.AreMajorHorizontalSeparatorsVisible &&
                            key.IdentifierIsMajorSeparator )
                        {
                            show = false;
                        }
                        else if ( !this.LayoutPassDataDWView.AreMinorHorizontalSeparatorsVisible &&
                            !key.IdentifierIsMajorSeparator )
                        {
                            show = false;
                        }
                        else if ( !GetIsDateVisible( key.IdentifierDate, visibleActivityPages ) )
                        {
                            show = false;
                        }
                        else
                        {
                            show = GetIsTimeRangeVisible( key.IdentifierTimeRange, visibleTimeSlots );
                        }
                    }
                    // A vertical separator is hidden when its kind is turned off, when it carries
                    // a resource while activities are not grouped, or when that resource no longer
                    // exists. Otherwise it stays while its date is visible.
                    if ( show && key.ModelType == ModelType.Shape && key.Role == SchedulerElementRole.DayWeekVerticalSeparator )
                    {
                        if ( !this.LayoutPassDataDWView.AreMajorVerticalSeparatorsVisible &&
                            key.IdentifierIsMajorSeparator )
                        {
                            show = false;
                        }
                        else if ( !this.LayoutPassDataDWView.AreMinorVerticalSeparatorsVisible &&
                            !key.IdentifierIsMajorSeparator )
                        {
                            show = false;
                        }
                        else if ( key.IdentifierResource != null && !this.Scheduler.IsGroupingActivities )
                        {
                            show = false;
                        }
                        else if ( key.IdentifierResource != null && !GetDoesResourceExist( key.IdentifierResource ) )
                        {
                            show = false;
                        }
                        else
                        {
                            show = GetIsDateVisible( key.IdentifierDate, visibleActivityPages );
                        }
                    }
                    // Appointment shapes and text must first pass GetIsActivityValid. All-day
                    // subjects then also need the all-day area visible and their date visible,
                    // while the other parts need both date and time visibility.
                    if ( show && ( key.ModelType == ModelType.Shape || key.ModelType == ModelType.Text ) )
                    {
                        if ( key.Role == SchedulerElementRole.DayWeekAppt ||
                             key.Role == SchedulerElementRole.DayWeekApptSubject ||
                             key.Role == SchedulerElementRole.DayWeekApptLocation ||
                            key.Role == SchedulerElementRole.DayWeekApptColorBar ||
                            key.Role == SchedulerElementRole.AllDayEventSubject )
                        {
                            show = GetIsActivityValid( key );
                            if ( show )
                            {
                                if ( key.Role == SchedulerElementRole.AllDayEventSubject )
                                {
                                    show = this.Scheduler.AllDayEventAreaVisibility == Visibility.Visible;
                                    if ( show )
                                    {
                                        show = GetIsActivityVisible( key, visibleActivityPages, null );
                                    }
                                }
                                else
                                {
                                    show = GetIsActivityVisible( key, visibleActivityPages, visibleTimeSlots );
                                }
                            }
                        }
                    }
                    // Time slot shapes need a visible date and time range. If they carry a
                    // resource, they also need grouping on and the resource still present.
                    if ( show && key.ModelType == ModelType.Time )
                    {
                        if ( key.Role == SchedulerElementRole.DayWeekTimeSlot ||
                            key.Role == SchedulerElementRole.DayWeekTimeSlotWorkingHour )
                        {
                            if ( !GetIsDateVisible( key.IdentifierDate, visibleActivityPages ) )
                            {
                                show = false;
                            }
                            if ( show )
                            {
                                show = GetIsTimeRangeVisible( key.IdentifierTimeRange, visibleTimeSlots );
                            }
                            if ( show )
                            {
                                if ( key.IdentifierResource != null && !this.Scheduler.IsGroupingActivities )
                                {
                                    show = false;
                                }
                                else if ( key.IdentifierResource != null && !GetDoesResourceExist( key.IdentifierResource ) )
                                {
                                    show = false;
                                }
                            }
                        }
                    }
                    // The selected-slot shape stays only while there is a selection whose start
                    // lies in its range, the clicked resource and date match its key, and its date
                    // and time are visible.
                    if ( show && key.ModelType == ModelType.Time && key.Role == SchedulerElementRole.DayWeekTimeSlotSelected )
                    {
                        if ( this.Scheduler.SelectedTimeRange == null )
                        {
                            show = false;
                        }
                        if ( show )
                        {
                            show = Utilities.GetDoesTimeRangeContainTimeRangeStart( key.TimeRange,
                                this.Scheduler.SelectedTimeRange );
                        }
                        if ( show && key.IdentifierResource != this.Scheduler.SelectedTimeRangeClickedInResource )
                        {
                            show = false;
                        }
                        if ( show && key.IdentifierDate != this.Scheduler.SelectedTimeRangeClickedInDate )
                        {
                            show = false;
                        }
                        if ( show && !GetIsDateVisible( key.IdentifierDate, visibleActivityPages ) )
                        {
                            show = false;
                        }
                        if ( show )
                        {
                            show = GetIsTimeRangeVisible( key.IdentifierTimeRange, visibleTimeSlots );
                        }
                    }
                    // Any key carrying a TimeRange must also intersect the visible slots.
                    if ( show && key.TimeRange != null )
                    {
                        show = GetIsTimeRangeVisible( key.TimeRange, visibleTimeSlots );
                    }
                    // Day headers are hidden when day headers are collapsed, when no pages are
                    // visible, or when their date is off screen.
                    if ( show && key.Role == SchedulerElementRole.DayWeekDayHeader )
                    {
                        if ( this.Scheduler.ActivityDayHeadersVisibilityResolved == Visibility.Collapsed )
                        {
                            show = false;
                        }
                        if ( show )
                        {
                            if ( visibleActivityPages == null || visibleActivityPages.Count < 1 )
                            {
                                show = false;
                            }
                        }
                        if ( show )
                        {
                            show = GetIsDateVisible( key.IdentifierDate, visibleActivityPages );
                        }
                    }
                    // Resource headers need a visible date and, when they carry a resource, one
                    // still in ResourcesResolved.
                    if ( show && key.Role == SchedulerElementRole.DayWeekResourceHeader )
                    {
                        if ( visibleActivityPages == null || visibleActivityPages.Count < 1 )
                        {
                            show = false;
                        }
                        if ( show )
                        {
                            show = GetIsDateVisible( key.IdentifierDate, visibleActivityPages );
                        }
                        ScheduleResource modelPathResource = key.IdentifierResource;
                        if ( show && modelPathResource != null )
                        {
                            show = this.Scheduler.ResourcesResolved.Contains( modelPathResource );
                        }
                    }
                    if ( !show )
                    {
                        schedulerLayerController.RemoveModel( key, visualModelDWView );
                    }
                }
                layer.SuspendCleaning = false;
            }
        }
        /// <summary>
        /// The appointment body is keyed by time range, date and appointment, and the appointment
        /// itself is the reuse value. Its fill is the appointment's background brush, or the themed
        /// default, with brightness adjusted by 0.7, so it differs from the color bar, which uses
        /// the unadjusted brush.
        /// </summary>
        private ShapeModel PrepareShapeModelForActivity( Appointment appointment, DateTime date, TimeRange renderInTimeRange,
            VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekAppt;
            Object reuseValue = appointment;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndAppointment(ModelType.Shape, role,
                renderInTimeRange, date, appointment, this.Scheduler.DateTimeFormatProvider);
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView,
                key, desiredLayer, "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            Color lighterColor = Utilities.AdjustColorBrightness(
                (appointment.BackgroundBrush ??
                SchedulerDefaultThemeInfo.GetDayViewAppointmentBackgroundBrushResolved(this.Scheduler)).Color, 0.7F);
            shapeModel.Fill = new Brush { Fill = lighterColor.ColorString, Color = lighterColor };
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// Keyed by view mode, so each view mode has one all-day area background model.
        /// </summary>
        private ShapeModel PrepareShapeModelForAllDayEventArea( VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.AllDayEventArea;
            Object reuseValue = null;
            ModelPath key = ModelPath.CreateWithIdentifier_ViewMode( ModelType.Shape, role, this.ViewModePublic );
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer, 
                "shape",reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.ContainingArea = ContainingArea.AllDayEventArea;
            shapeModel.Fill = SchedulerDefaultThemeInfo.GetAllDayEventAreaBackgroundBrushResolved(this.Scheduler);
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The color bar uses the appointment's background brush unchanged, falling back to the
        /// themed default.
        /// </summary>
        private ShapeModel PrepareShapeModelForColorBar( Appointment appointment, DateTime date,
            TimeRange renderInTimeRange, VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekApptColorBar;
            Object reuseValue = null;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndAppointment(ModelType.Shape, role,
                renderInTimeRange, date, appointment, this.Scheduler.DateTimeFormatProvider);
            ShapeModel shapeModel = PrepareModel( Scheduler, visualModelDWView,
                key, desiredLayer, "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.Fill = appointment.BackgroundBrush != null ?
                appointment.BackgroundBrush : SchedulerDefaultThemeInfo.GetDayViewAppointmentBackgroundBrushResolved(this.Scheduler);
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The key holds the time range, date and major flag, which HideNonVisibleModels reads back
        /// as IdentifierTimeRange, IdentifierDate and IdentifierIsMajorSeparator.
        /// </summary>
        private ShapeModel PrepareShapeModelForHorizontalSeparator( DateTime date, TimeRange timeRange, Brush fill,
            Boolean isMajorSeparator, VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, Boolean isVertical )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekHorizontalSeparator;
            Object reuseValue = timeRange;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndIsMajorSeparator(ModelType.Shape, role,
                timeRange, date, isMajorSeparator, this.Scheduler.DateTimeFormatProvider );
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.Fill = fill;
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The key holds only the model type and role, so there is one navigation header background
        /// per key.
        /// </summary>
        private ShapeModel PrepareShapeModelForNavigationHeader( VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer )
        {
            SchedulerElementRole role = SchedulerElementRole.NavigationHeader;
            Object reuseValue = null;
            ModelPath key = new ModelPath( ModelType.Header, role );
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.ContainingArea = ContainingArea.NavigationHeader;
            shapeModel.Fill = SchedulerDefaultThemeInfo.GetNavigationHeaderBackgroundBrushResolved(this.Scheduler);
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The key has type Time with the selected role, plus slot range, date and resource, which
        /// is the combination HideNonVisibleModels tests for selected slots.
        /// </summary>
        private ShapeModel PrepareShapeModelForSelectedTimeSlot( TimeSlot timeSlot, DateTime date, ScheduleResource resource,
            VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekTimeSlotSelected;
            Object reuseValue = timeSlot.TimeRange;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndResource( ModelType.Time, role,
                timeSlot.TimeRange, date, resource, this.Scheduler.DateTimeFormatProvider );
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.Fill = SchedulerDefaultThemeInfo.GetTimeSlotSelectedBackgroundBrushResolved(this.Scheduler);
            shapeModel.Role = role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The working-hour flag of the rect picks both the role and the fill. The key includes the
        /// rect's range, date and resource.
        /// </summary>
        private ShapeModel PrepareShapeModelForTimeSlot( DWTimeSlotRectInfo timeSlotRectInfo,
            VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer )
        {
            Boolean isWorkingHourRect = timeSlotRectInfo.IsWorkingHourRect;
            SchedulerElementRole role = isWorkingHourRect ? SchedulerElementRole.DayWeekTimeSlotWorkingHour :
                SchedulerElementRole.DayWeekTimeSlot;
            Object reuseValue = timeSlotRectInfo.RectTimeRange;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndResource( ModelType.Time, role,
                timeSlotRectInfo.RectTimeRange, timeSlotRectInfo.Date,timeSlotRectInfo.Resource,
                this.Scheduler.DateTimeFormatProvider );
            ShapeModel shapeModel = PrepareModel(this.Scheduler, visualModelDWView, key, desiredLayer,
                "shape", reuseValue) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.Fill = isWorkingHourRect ? SchedulerDefaultThemeInfo.GetTimeSlotWorkingHourBackgroundBrushResolved(this.Scheduler) :
                SchedulerDefaultThemeInfo.GetTimeSlotNonWorkingHourBackgroundBrushResolved(this.Scheduler);
            shapeModel.Role=role ;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The key holds the date, the column's resource and the major flag; the date is also the
        /// reuse value.
        /// </summary>
        private ShapeModel PrepareShapeModelForVerticalSeparator( DWActivityAreaColumn column, DateTime date, Brush fill,
            Boolean isMajorSeparator, VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, Boolean isVertical )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekVerticalSeparator;
            Object reuseValue = date;
            ScheduleResource resource = column.Resource;
            ModelPath key = ModelPath.CreateWithIdentifier_DateAndResourceAndIsMajorSeparator(ModelType.Shape, role,
                date, resource, isMajorSeparator, this.Scheduler.DateTimeFormatProvider );
            ShapeModel shapeModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "shape", reuseValue ) as ShapeModel;
            shapeModel.ShapeType = ShapeType.Rectangle;
            shapeModel.Fill = fill;
            shapeModel.Role=role;
            shapeModel.ReuseValue = reuseValue;
            return shapeModel;
        }
        /// <summary>
        /// The subject wraps to at most 3 lines and is clipped. The text brush comes from the
        /// appointment's GetTextBrush(true), falling back to the themed subject brush.
        /// </summary>
        private TextModel PrepareTextModelForActivitySubject( Appointment appointment, DateTime date,
            TimeRange renderInTimeRange, VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, 
            SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekApptSubject;
            Object reuseValue = null;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndAppointmentAndActivityTextType(ModelType.Text, role,
                renderInTimeRange, date, appointment, ActivityTextType.Subject, this.Scheduler.DateTimeFormatProvider );
            TextModel textModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "text", reuseValue ) as TextModel;
            textModel.Text = appointment.Subject;
            textModel.FontInfo = SchedulerDefaultThemeInfo.GetDayViewAppointmentSubjectFontInfoResolved(this.Scheduler);
            textModel.VerticalAlignment = ContentVerticalAlignment.Stretch;
            textModel.HorizontalAlignment = ContentHorizontalAlignment.Left;
            textModel.PaddingLeft = (Int32)spatialEngine.AppointmentTextPadding.Left;
            textModel.PaddingTop = (Int32)spatialEngine.AppointmentTextPadding.Top;
            textModel.PaddingRight = (Int32)spatialEngine.AppointmentTextPadding.Right;
            textModel.PaddingBottom = (Int32)spatialEngine.AppointmentTextPadding.Bottom;
            textModel.Background = SchedulerDefaultThemeInfo.GetDayViewAppointmentSubjectBackgroundBrushResolved(this.Scheduler);
            Brush brush = appointment.GetTextBrush( true );
            textModel.TextBrush = brush == null ? SchedulerDefaultThemeInfo.GetDayViewAppointmentSubjectTextBrushResolved(this.Scheduler) : brush;
            textModel.LineBreakStyle = LineBreakStyle.Wrap;
            textModel.MaxLines = 3;
            textModel.ClipContents = true;
            textModel.Role = role;
            textModel.ReuseValue = reuseValue;
            return textModel;
        }
        /// <summary>
        /// The location is a single line clipped with an ellipsis. Its key type is Shape although a
        /// text model is prepared; HideNonVisibleModels checks this role for Shape or Text keys
        /// alike.
        /// </summary>
        private TextModel PrepareTextModelForActivityLocation( Appointment appointment, DateTime date,
            TimeRange renderInTimeRange, VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, 
            SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekApptLocation;
            Object reuseValue = null;
            ModelPath key = ModelPath.CreateWithIdentifier_TimeRangeAndDateAndAppointmentAndActivityTextType(ModelType.Shape, role,
                renderInTimeRange, date, appointment, ActivityTextType.Location, this.Scheduler.DateTimeFormatProvider );
            TextModel textModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "text", reuseValue ) as TextModel;
            textModel.Text = appointment.Location;
            textModel.FontInfo = SchedulerDefaultThemeInfo.GetDayViewAppointmentLocationFontInfoResolved(this.Scheduler);
            textModel.VerticalAlignment = ContentVerticalAlignment.Top;
            textModel.HorizontalAlignment = ContentHorizontalAlignment.Left;
            textModel.PaddingLeft = (Int32)spatialEngine.AppointmentTextPadding.Left;
            textModel.PaddingTop = (Int32)spatialEngine.AppointmentTextPadding.Top;
            textModel.PaddingRight = (Int32)spatialEngine.AppointmentTextPadding.Right;
            textModel.PaddingBottom = (Int32)spatialEngine.AppointmentTextPadding.Bottom;
            textModel.Background = SchedulerDefaultThemeInfo.GetDayViewAppointmentLocationBackgroundBrushResolved(this.Scheduler);
            textModel.TextBrush = SchedulerDefaultThemeInfo.GetDayViewAppointmentLocationTextBrushResolved(this.Scheduler);
            textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;
            textModel.ClipContents = true;
            textModel.Role = role;
            textModel.ReuseValue = reuseValue;
            return textModel;
        }
        /// <summary>
        /// The background is the scheduler's all-day event brush when set. Otherwise it is the
        /// appointment's brush, or the themed default, with brightness adjusted by 0.7. The text
        /// brush falls back from the scheduler's brush to the appointment's background brush and
        /// then to the themed default.
        /// </summary>
        private TextModel PrepareTextModelForAllDayEventSubject( Appointment appointment, DateTime date, 
            VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.AllDayEventSubject;
            Object reuseValue = null;
            ModelPath key = ModelPath.CreateWithIdentifier_DateAndAppointmentAndActivityTextType(ModelType.Shape, role,
                date, appointment, ActivityTextType.AllDayEventSubject, this.Scheduler.DateTimeFormatProvider );
            TextModel textModel = PrepareModel( this.Scheduler, visualModelDWView, key,
                desiredLayer, "text", reuseValue ) as TextModel;
            textModel.ContainingArea = ContainingArea.AllDayEventArea;
            textModel.Text = appointment.Subject;
            textModel.FontInfo = SchedulerDefaultThemeInfo.GetAllDayEventFontInfoResolved(this.Scheduler);            
            textModel.VerticalAlignment = ContentVerticalAlignment.Stretch;
            textModel.HorizontalAlignment = ContentHorizontalAlignment.Center;
            textModel.PaddingLeft = (Int32)spatialEngine.AllDayEventTextPadding.Left;
            textModel.PaddingTop = (Int32)spatialEngine.AllDayEventTextPadding.Top;
            textModel.PaddingRight = (Int32)spatialEngine.AllDayEventTextPadding.Right;
            textModel.PaddingBottom = (Int32)spatialEngine.AllDayEventTextPadding.Bottom;
            if ( this.Scheduler.AllDayEventBackgroundBrush != null )
            {
                textModel.Background = this.Scheduler.AllDayEventBackgroundBrush;
            }
            else
            {
                Color lighterColor = Utilities.AdjustColorBrightness(
                    (appointment.BackgroundBrush ?? SchedulerDefaultThemeInfo.GetAllDayEventBackgroundBrushResolved(this.Scheduler)).Color, 0.7F);
                textModel.Background = new Brush { Fill = lighterColor.ColorString, Color = lighterColor };
            }
            textModel.TextBrush = this.Scheduler.AllDayEventTextBrush != null ? this.Scheduler.AllDayEventTextBrush :
                appointment.BackgroundBrush != null ? appointment.BackgroundBrush : SchedulerDefaultThemeInfo.GetAllDayEventTextBrushResolved(this.Scheduler);
            textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;
            textModel.ClipContents = true;
            textModel.Role = role;
            textModel.ReuseValue = reuseValue;
            return textModel;
        }
        private TextModel PrepareTextModelForColumnHeader( DWActivityAreaColumn column, DateTime date, 
            VisualModelDWView visualModelDWView, SchedulerLayer desiredLayer, SpatialEngineDWView spatialEngine )
        {
            // Day columns get day-header roles and resource columns get resource-header roles.
            // HideNonVisibleModels handles the two roles differently.
            var role = column.ColumnType == DWActivityAreaColumnType.DayColumn ? SchedulerElementRole.DayWeekDayHeader :
                SchedulerElementRole.DayWeekResourceHeader;
            Object reuseValue = date;
            ScheduleResource resource = column.Resource;
            ModelPath key = ModelPath.CreateWithIdentifier_DateAndResource(ModelType.Header, role,
                date, resource, (Scheduler.DateTimeFormatProvider));
            TextModel textModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "text", reuseValue ) as TextModel;
            if ( column.ColumnType == DWActivityAreaColumnType.DayColumn )
            {
                textModel.Text = DateUtils.FormatDayOfWeekWithDayNumber( this.Scheduler.DateTimeFormatProvider, date, DayOfWeekFormat.Abbreviated );
                textModel.FontInfo = SchedulerDefaultThemeInfo.GetDayHeaderFontInfoResolved(this.Scheduler);
                textModel.Background = SchedulerDefaultThemeInfo.GetDayHeaderBackgroundBrushResolved(this.Scheduler);
                textModel.TextBrush = SchedulerDefaultThemeInfo.GetDayHeaderTextBrushResolved(this.Scheduler);
            }
            else
            {
                String name = resource.DisplayName;
                // A null or empty resource name is shown as "NoName".
                if ( String.IsNullOrEmpty( name ) )
                {
                    name = "NoName";
                }
                textModel.Text = name;
                textModel.FontInfo = SchedulerDefaultThemeInfo.GetResourceHeaderFontInfoResolved(this.Scheduler);
                textModel.Background = SchedulerDefaultThemeInfo.GetResourceHeaderBackgroundBrushResolved(this.Scheduler);
                textModel.TextBrush = SchedulerDefaultThemeInfo.GetResourceHeaderTextBrushResolved(this.Scheduler);
            }
            textModel.ContainingArea = ContainingArea.ColumnHeaderArea;
            textModel.HorizontalAlignment = ContentHorizontalAlignment.Center;
            textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;
            textModel.Role=role ;
            textModel.ReuseValue = reuseValue;
            return textModel;
        }
        /// <summary>
        /// The label text is built only from the slot start's hours and minutes, dropping seconds,
        /// and formatted through FormatShortTime. For example, a start of 13:45:30 is formatted
        /// from 13 and 45. The slot itself forms the model key.
        /// </summary>
        private TextModel PrepareTextModelForTimeSlotDescriptor( TimeSlot timeSlot, VisualModelDWView visualModelDWView,
            SchedulerLayer desiredLayer, SpatialEngineDWView spatialEngine )
        {
            SchedulerElementRole role = SchedulerElementRole.DayWeekTimeSlotDescriptor;
            Object reuseValue = timeSlot.TimeRange;
            ModelPath key = new ModelPath(ModelType.Time, role, timeSlot );
            TextModel textModel = PrepareModel( this.Scheduler, visualModelDWView, key, desiredLayer,
                "text", reuseValue ) as TextModel;
            TimeSpan startUtcTime = timeSlot.Start;
            textModel.ContainingArea = ContainingArea.TimeSlotDescriptorArea;
            textModel.Text = visualModelDWView.TimeSlotInfo.FormatShortTime(
                new DateTime(1, 1, 1, startUtcTime.Hours, startUtcTime.Minutes, 0) );
            textModel.FontInfo = SchedulerDefaultThemeInfo.GetTimeSlotDescriptorFontInfoResolved(this.Scheduler);
            textModel.VerticalAlignment = ContentVerticalAlignment.Stretch;
            textModel.HorizontalAlignment = ContentHorizontalAlignment.Right;
            textModel.PaddingRight = (Int32)Utilities.ToPixelUnits( 5 );
            textModel.Background = SchedulerDefaultThemeInfo.GetTimeSlotDescriptorBackgroundBrushResolved(this.Scheduler);
            textModel.TextBrush = SchedulerDefaultThemeInfo.GetTimeSlotDescriptorTextBrushResolved(this.Scheduler);
            textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;
            textModel.Role=role ;
            textModel.ReuseValue = reuseValue;
            return textModel;
        }
        /// <summary>
        /// Builds the all-day grid for one page. A 100-row star grid has one column per activity
        /// grid column. Each all-day appointment is placed in its date/resource column at the first
        /// free row for its grouping key, spanning one or more columns. Cells are marked used so
        /// later events stack beneath. Rows past the last used one are removed, and the height is
        /// set from the remaining row count.
        /// </summary>
        private GridLayout ProcessAllDayAppointments( DWViewCurrentPageLayoutData cpld, VisualModelDWView visualModelDWView,
            SpatialEngineDWView spatialEngine )
        {
            Int32 textHeight = (Int32)this.Scheduler.NativeViewResolved.MeasureString( "ARBITRARY TEXT", SchedulerDefaultThemeInfo.GetAllDayEventFontInfoResolved(this.Scheduler), 
                SchedulerElementRole.AllDayEventSubject, 0).Height;
            Dictionary<String, List<Appointment>> apptsByKeyDict = GetAllDayAppointments(cpld);
            // create a grid with columns for each date, and rows taller than any of the todo's text heights
            const Int32 maxRows = 100;
            Int32 gridColCount = cpld.ActivityAreaGridColCount;
            GridLayout allDayAppointmentsLayout = GridLayout.CreateStarGrid(new Size(this.LayoutPassDataDWView.ActivityAreaWidth, 1.0),
                maxRows, gridColCount);
            DWActivityPage page = cpld.CurrentActivityPage;
            List<DateTime> datesOnPage = new List<DateTime>(page.Dates);
            DateTime lastDate = datesOnPage[datesOnPage.Count - 1];
            // create tracking dictionaries for the cells in the grid which
            // are already used up by an appointment
            Boolean[ , ] gridCellsUsedMap = new Boolean[ maxRows, gridColCount ];
            // iterate over the dates, keeping track of all the dates that are
            // already covered by an appointment's grid span
            Boolean isGroupingTypeTotalResources = this.LayoutPassDataDWView.ActivityColumnSetManager.IsGrouping;
            Boolean isGroupingTypeResourcesInDate = this.LayoutPassDataDWView.ActivityColumnSetManager.ActivityGroupingModeResolved ==
                ActivityGroupingMode.ResourcesWithinDate;
            Int32 rowMaxUsed = -1;
            foreach ( DateTime date in datesOnPage )
            {
                if ( date == DateTime.MinValue)
                    continue;
                String apptKey = Utilities.DictionaryKeyFromDate(date);
                // The row counters start over for each date, so searches for a new date begin at
                // row 0 and skip cells already taken by events spanning from earlier dates.
                Dictionary<String, Int32> rowIndexByGroupingKeyDict = new Dictionary<String, Int32>();
                List<Appointment> allDayAppointmentsForDate = null;
                if ( apptsByKeyDict.TryGetValue( apptKey, out allDayAppointmentsForDate ) )
                {
                    foreach ( Appointment appointment in allDayAppointmentsForDate )
                    {
                        Int32 gridCol = page.GetGridColumnIndexForDateAndResource( date, appointment.Resource );
                        // Appointments whose date and resource have no grid column on this page
                        // are skipped.
                        if ( gridCol < 0 )
                            continue;
                        // With grouping on, each resource on a date keeps its own row counter;
                        // otherwise all appointments on a date share one.
                        ScheduleResource byResource = isGroupingTypeTotalResources ? appointment.Resource : null;
                        String resKey = Utilities.CreateActivityGroupingKey(date, byResource);
                        if ( !rowIndexByGroupingKeyDict.ContainsKey( resKey ) )
                            rowIndexByGroupingKeyDict.Add( resKey, 0 );
                        Int32 nextRow = rowIndexByGroupingKeyDict[ resKey ] =
                            GetIndexOfNextEmptyRowInAllDayEventAreaGridCellsUsedMap( gridCellsUsedMap,
                            rowIndexByGroupingKeyDict[ resKey ], gridCol );
                        rowMaxUsed = Math.Max( rowMaxUsed, nextRow);
                        // Under ResourcesWithinDate each appointment covers one column, because
                        // GetAllDayAppointments already listed it under every date. Otherwise it
                        // spans its later page dates, for example 3 columns for a Monday–Wednesday
                        // event.
                        Int32 allDayEventSpan = isGroupingTypeResourcesInDate ? 1 : GetGridColumnSpanForAllDayAppointment( appointment, date, datesOnPage );
                        TextModel textModel = PrepareTextModelForAllDayEventSubject(
                            appointment, date, visualModelDWView, LayoutPassDataDWView.ActivityTextLayer, spatialEngine );
                        allDayAppointmentsLayout.LayoutItems.Add( GridLayoutItem.CreateForItem( textModel ).InGridLocation( 
                            nextRow, gridCol, 1, allDayEventSpan ).WithMargins(spatialEngine.AllDayEventTextMargin ));                        
                        UpdateAllDayEventAreaGridCellsUsedMap( gridCellsUsedMap, nextRow, gridCol, allDayEventSpan );
                        rowIndexByGroupingKeyDict[resKey]++;
                        //adding 1 to the row index map for this grid column, so next time
                        //we start looking in the next row
                    }
                }
            }
            // remove the rows that are not used by any all day event
            Int32 allDayAppointmentsLayoutIndex = maxRows - 1;
            // Rows are removed from the end, 99 minus rowMaxUsed times. For example, rowMaxUsed 2
            // leaves 3 rows. With no events, rowMaxUsed is -1 and all 100 rows go, so the height
            // becomes 0.
            for (var i = allDayAppointmentsLayoutIndex - rowMaxUsed; i > 0; i--)
            {
                allDayAppointmentsLayout.RowDefinitions.RemoveAt(allDayAppointmentsLayoutIndex);
                allDayAppointmentsLayoutIndex--;
            }
            // For example, 3 rows with a line height of 16, vertical padding of 4 and vertical
            // margin of 2 give 3 * 22 = 66.
            cpld.CurrentActivityPage.AllDayActivityAreaHeight = allDayAppointmentsLayout.RowDefinitions.Count * (textHeight +
                spatialEngine.AllDayEventTextPaddingVertical + spatialEngine.AllDayEventTextMarginVertical);
            // The constraint gets the computed height in place of the 1.0 used when the grid was
            // created.
            allDayAppointmentsLayout.Constraint = new Size(LayoutPassDataDWView.ActivityAreaWidth,
                (Single)cpld.CurrentActivityPage.AllDayActivityAreaHeight);
            return allDayAppointmentsLayout;
        }
        private void QueryAppointmentsInCurrentDateRange( VisualModelDWView visualModel )
        {
            // A fresh dictionary is made on each call, so without a data source the pass sees no
            // appointments.
            LayoutPassDataDWView.Appointments = new Dictionary<String, List<Appointment>>();
            if ( this.Scheduler.DataSource != null )
            {
                DateTime visibleDateRangeStart = visualModel.FirstVisibleDay;
                DateTime visibleDateRangeEnd = visualModel.LastVisibleDay;
                // The query covers the start of the first visible day through the end of the last
                // one. Results are passed to ProcessAppointmentQueryResult as the callback.
                DateTime start = Utilities.StartOfDayFromDate(visibleDateRangeStart);
                DateTime end = Utilities.EndOfDayFromDate(visibleDateRangeEnd);
                this.Scheduler.DataSource.GetAppointmentsInRange(new DateTimeRange(start, end),
                    this.Scheduler.ResourcesFiltered == null ? null : this.Scheduler.ResourcesFiltered,
                    ProcessAppointmentQueryResult);
                // This runs right after GetAppointmentsInRange returns and filters the entries
                // present in Appointments at that point.
                RemoveNonWorkingDaysFromQueryResultsIfNecessary();
            }
        }
        /// <summary>
        /// We aren't informing the Appointment.DataSource collection of the days that are not being displayed
        /// if  WeekViewDisplayMode is set to WorkingDaysOnly
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability","CA1502:AvoidExcessiveComplexity", Justification = "Complex method is very easy to follow.  Clarity prevails.")]
        private void RemoveNonWorkingDaysFromQueryResultsIfNecessary()
        {
            // Does nothing unless IsDisplayingWorkingDaysOnly is true.
            if ( !IsDisplayingWorkingDaysOnly )
                return;
            List<DayOfWeek> workDays = WorkingHourHelper.GetWorkdays( this.Scheduler, false, this.Scheduler.ResourcesResolved, true ).ToList();
            // The keys are copied with ToArray, so entries can be removed while the loop runs.
            foreach ( String startUDt in this.LayoutPassDataDWView.Appointments.Keys.ToArray() )
            {
                DateTime date = Utilities.DateFromDictionaryKey( startUDt );
                if ( !workDays.Contains( date.DayOfWeek ) )
                {
                    this.LayoutPassDataDWView.Appointments.Remove( startUDt );
                }
            }
        }
        /// <summary>
        /// Marks gridColSpan consecutive cells in gridRow starting at gridCol. For example, column
        /// 2 with span 3 marks 2, 3 and 4. A span of 1 or less marks only the start cell.
        /// </summary>
        private void UpdateAllDayEventAreaGridCellsUsedMap( Boolean[ , ] gridCellsUsedMap, Int32 gridRow,
            Int32 gridCol, Int32 gridColSpan )
        {
            gridCellsUsedMap[ gridRow, gridCol ] = true;
            for ( Int32 i = gridColSpan - 1; i > 0; i-- )
            {
                gridCol++;
                gridCellsUsedMap[ gridRow, gridCol ] = true;
            }
        }
        /// <summary>
        /// Collects pages starting from the first visible one, adding each page's extent to a
        /// running offset that begins at that page's start, until the offset reaches the larger of
        /// the pass's Right and the scroll area width. For example, starting at 0 with extents of
        /// 300 and a width of 700, pages at 0, 300 and 600 are taken and the fourth, at 900, is
        /// not. The visual model's first/last page fields are seeded before the loop and updated as
        /// pages are added.
        /// </summary>
        private List<DWActivityPage> UpdateVisibleActivityPages( DWActivityPage firstVisibleActivityPage,
            Int32 firstVisibleActivityPageScrollOffset, DWActivityAreaInfo activityAreaInfo, VisualModelDWView visualModel )
        {
            visualModel.FirstVisibleActivityPage = firstVisibleActivityPage;
            visualModel.FirstVisibleActivityPageScrollOffsetStart = firstVisibleActivityPageScrollOffset;
            visualModel.LastVisibleActivityPage = firstVisibleActivityPage;
            visualModel.LastVisibleActivityPageScrollOffsetEnd = firstVisibleActivityPageScrollOffset +
                firstVisibleActivityPage.ScrollExtent;
            visualModel.TotalVisibleActivityPages = 0;
            Int32 nextPageScrollOffset = firstVisibleActivityPageScrollOffset;
            Int32 availableSize = Math.Max(this.LayoutPassDataDWView.Right, (Int32)visualModel.ScrollAreaAvailableWidth);
            List<DWActivityPage> visibleActivityPages = new List<DWActivityPage>();
            foreach ( DWActivityPage cachedPage in activityAreaInfo.ActivityPageManager.Pages( firstVisibleActivityPage ) )
            {
                if ( nextPageScrollOffset >= availableSize )
                    break;
                visualModel.TotalVisibleActivityPages++;
                visualModel.LastVisibleActivityPage = cachedPage;
                visualModel.LastVisibleActivityPageScrollOffsetEnd = nextPageScrollOffset +=
                    cachedPage.ScrollExtent;
                visibleActivityPages.Add( cachedPage );
            }
            visualModel.VisibleActivityPages = visibleActivityPages.ToArray();
            return visibleActivityPages;
        }
        /// <summary>
        /// Collects slots from the first visible one onward, adding each slot's extent to a running
        /// offset until it reaches the actual visible bottom. For example, a start of 120, extents
        /// of 40 and a bottom of 260 take 4 slots, ending at 280. Along the way each taken slot's
        /// IsFirstSlotInHour is set by comparing its StartHour with the previous slot in the full
        /// list. When the first slot is not in the list, an empty list is returned and
        /// VisibleTimeSlots is left unchanged.
        /// </summary>
        private List<TimeSlot> UpdateVisibleTimeSlots( TimeSlot firstTimeSlot,
            Int32 firstTimeSlotScrollOffset, TimeSlotInfo timeSlotInfo, VisualModelDWView visualModel )
        {
            visualModel.FirstVisibleTimeSlot = firstTimeSlot;
            visualModel.FirstVisibleTimeSlotScrollOffsetStart = firstTimeSlotScrollOffset;
            visualModel.LastVisibleTimeSlot = firstTimeSlot;
            visualModel.LastVisibleTimeSlotScrollOffsetEnd = firstTimeSlotScrollOffset + firstTimeSlot.ScrollExtent;
            visualModel.TotalVisibleTimeSlots = 0;
            Int32 nextTimeSlotScrollOffset = firstTimeSlotScrollOffset;
            Int32 availableSize = (Int32)visualModel.ScrollAreaActualVisibleBottom;
            List<TimeSlot> visibleTimeSlots = new List<TimeSlot>();
            List<TimeSlot> timeSlots = timeSlotInfo.TimeSlots;
            Int32 firstVisibleIndex = timeSlots.IndexOf( firstTimeSlot );
            if ( firstVisibleIndex < 0 )
            {
                return visibleTimeSlots;
            }
            Int32 count = timeSlots.Count;
            for ( Int32 i = firstVisibleIndex; i < count; i++ )
            {
                if ( nextTimeSlotScrollOffset >= availableSize )
                    break;
                TimeSlot timeSlot = timeSlots[ i ];
                // The slot at index 0 always starts an hour. For example, slots at 8:00, 8:30 and
                // 9:00 are flagged true, false, true.
                if (i == 0)
                {
                    timeSlot.IsFirstSlotInHour = true;
                }
                else
                {
                    var hourValue = timeSlot.StartHour;
                    var timeSlotsHourVal = timeSlots[i - 1].StartHour;
                    if ( hourValue != timeSlotsHourVal)
                    {
                        timeSlot.IsFirstSlotInHour = true;
                    }
                    else
                        timeSlot.IsFirstSlotInHour = false;
                }
                visualModel.TotalVisibleTimeSlots++;
                visualModel.LastVisibleTimeSlot = timeSlot;
                visualModel.LastVisibleTimeSlotScrollOffsetEnd = nextTimeSlotScrollOffset +=
                    timeSlot.ScrollExtent;
                visibleTimeSlots.Add( timeSlot );
            }
            visualModel.VisibleTimeSlots = visibleTimeSlots.ToArray();
            return visibleTimeSlots;
        }
    }
}
