/*
 * Builds and positions the drawable models of the scheduler's month view for one layout pass, then
 * records what it built so the next pass can skip unchanged work. CalculateOverride stores the
 * pass data in a property that every private method here reads, and resolves the display options
 * and the months under the scroll offset. It then computes the visible date range, queries
 * appointments for it, removes stale models and lays out the navigation header. Each month is then
 * built as a grid of header, day-of-week, week-number and day cells, with nested grids for day
 * decorations. ProcessGridLayout turns grid rects into absolute model positions, and scheduler
 * refresh stays suspended for the whole pass.
 */
using Infragistics.Portable.Components.UI;
using Infragistics.Core;
using Infragistics.Scheduler.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Layout;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// State kept between passes lives on VisualModelMonthView's LastLayout members, such as dates,
    /// months, versions, font, day size and scroll offset; state for the current pass lives in
    /// LayoutPassDataMonthView.
    /// </summary>
    internal class VisibilityEngineMonthView : VisibilityEngine
    {
        #region Constructor
        /// <summary>
        /// Adds no state of its own; the scheduler goes straight to the base engine.
        /// </summary>
        internal VisibilityEngineMonthView(Scheduler scheduler)
            : base(scheduler)
        {

        }
        #endregion Constructor

        #region Private Properties
        /// <summary>
        /// Reassigned from the layoutpassData argument at the start of every CalculateOverride
        /// call, and read by nearly every private method below, so those methods depend on that
        /// assignment having happened in the current pass.
        /// </summary>
        private LayoutPassDataMonthView LayoutPassDataMonthView { get; set; }
        #endregion Private Properties

        #region Internal Methods
        /// <summary>
        /// The order of steps matters here. The visible date range must be known before
        /// appointments are queried. The query must run before stale models are removed, because
        /// that removal reads the queried appointments. The LastLayout font, day size and version
        /// values read by the removal are only overwritten after it runs. When optimizations aren't
        /// bypassed and the visible date range equals the previous pass's, the method returns
        /// before querying or building anything.
        /// </summary>
        internal override void CalculateOverride(VisualModel visualModel, SpatialEngine spatialEngine, LayoutPassData layoutpassData, bool forceRefresh)
        {
            // The try/finally makes RefreshSuspended go back to false on every exit, including the
            // early return below and any exception thrown while building models.
            try
            {
                // The cast result is used without a null check, so visualModel has to be a
                // VisualModelMonthView for this method to run.
                VisualModelMonthView visualModelMonthView = visualModel as VisualModelMonthView;

                // Likewise the pass data has to be the LayoutPassDataMonthView that
                // CreateLayoutPassData produces.
                this.LayoutPassDataMonthView = layoutpassData as LayoutPassDataMonthView;
                // Refresh is held off while this pass changes scheduler state, including
                // SelectedDate, which the navigation header step may set.
                this.Scheduler.RefreshSuspended = true;

                MonthInfo monthViewMonthInfo = visualModel.MonthInfo;
                // The previous MonthInfo version is read before it is overwritten.
                // HideNonVisibleModels compares it with the current version and removes every
                // date-based model when the two differ.
                int lastLayoutMonthInfoVersion = visualModelMonthView.LastLayoutMonthInfoVersion;
                visualModelMonthView.LastLayoutMonthInfoVersion = monthViewMonthInfo.Version;

                #region Initialize Layout Pass Data
                // Each option becomes a bool that is true only for Visibility.Visible; Collapsed
                // or any other value counts as hidden.
                this.LayoutPassDataMonthView.AreDayOfWeekHeadersVisible = this.Scheduler.MonthViewDayOfWeekHeaderVisibility == Portable.Components.UI.Visibility.Visible;
                this.LayoutPassDataMonthView.AreLeadingDaysVisible = this.Scheduler.MonthViewLeadingDayVisibility == Portable.Components.UI.Visibility.Visible;
                this.LayoutPassDataMonthView.AreTrailingDaysVisible = this.Scheduler.MonthViewTrailingDayVisibility == Portable.Components.UI.Visibility.Visible;
                this.LayoutPassDataMonthView.AreWeekNumbersVisible = this.Scheduler.MonthViewWeekNumberVisibility == Portable.Components.UI.Visibility.Visible;
                this.LayoutPassDataMonthView.AreVerticalSeparatorLinesVisible = this.Scheduler.MonthViewVerticalSeparatorVisibility == Portable.Components.UI.Visibility.Visible;
                this.LayoutPassDataMonthView.AreHorizontalSeparatorLinesVisible = this.Scheduler.MonthViewHorizontalSeparatorVisibility == Portable.Components.UI.Visibility.Visible;
                // Combined flag, true when either horizontal or vertical separator lines are
                // shown.
                this.LayoutPassDataMonthView.AreAnySeparatorLinesVisible = this.LayoutPassDataMonthView.AreHorizontalSeparatorLinesVisible
                     || this.LayoutPassDataMonthView.AreVerticalSeparatorLinesVisible;
                SchedulerViewScrollDirection scrollDirection = this.Scheduler.MonthViewScrollDirection;
                // The direction decides whether Bottom or Right ends the visible area when months
                // are counted and built; a direction other than these two leaves both flags false,
                // and that code then falls back to Right.
                this.LayoutPassDataMonthView.IsScrollingHorizontally = scrollDirection == SchedulerViewScrollDirection.Horizontal;
                this.LayoutPassDataMonthView.IsScrollingVertically = scrollDirection == SchedulerViewScrollDirection.Vertical;
                Size monthSize = visualModelMonthView.MonthSize;
                // A MonthSize dimension of -1 means the month is not fixed in that direction; any
                // other value, 0 included, counts as fixed.
                this.LayoutPassDataMonthView.IsMonthSizeFixedVertically = !(monthSize.Height == -1);
                this.LayoutPassDataMonthView.IsMonthSizeFixedHorizontally = !(monthSize.Width == -1);
                // A fixed month height forces every month to be laid out as six weeks, which adds
                // extra trailing days to the visible range further down.
                this.LayoutPassDataMonthView.ForceSixWeekMonth = this.LayoutPassDataMonthView.IsMonthSizeFixedVertically;
                // Captured before the running offset can be snapped back to the month start, so
                // the navigation header check compares the first month's start with the offset the
                // pass actually began at.
                this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass = this.LayoutPassDataMonthView.RunningScrollOffsetResolved;
                #endregion Initialize Layout Pass Data

                // get the month active in the first row or column
                DateTime firstMonth = monthViewMonthInfo.GetMonthContainingScrollOffset(this.LayoutPassDataMonthView.RunningScrollOffsetResolved + 1); //the 1 is so it will always match the month in the row or column, vs. a month above or below it because our offset is on a boundary
                // The first month's metrics supply its start offset here and its leading day count
                // for the visible range below.
                MonthMetrics firstMonthMetrics = monthViewMonthInfo.GetMonthMetrics(firstMonth);
                int firstMonthScrollOffset = firstMonthMetrics.ScrollOffset;

                // If the running offset lands partway into the first month, it is moved back to
                // that month's start so the month is laid out whole. Example: the month starts at
                // 600 and the running offset is 650, so the running offset becomes 600 while
                // ScrollOffsetAtStartOfLayoutPass stays 650.
                if (firstMonthScrollOffset < this.LayoutPassDataMonthView.RunningScrollOffsetResolved)
                    this.LayoutPassDataMonthView.UpdateRunningScrollOffset(firstMonthScrollOffset);

                // Sets FirstVisibleMonth to firstMonth and walks forward to find how many months
                // start before the end of the visible area, which fixes LastVisibleMonth used just
                // below.
                UpdateVisibleMonths(firstMonth, firstMonthScrollOffset, monthViewMonthInfo, visualModelMonthView);

                #region Handle the leading and trailing days
                /* By default, months should display at least their first day of month,
                 * and up to however many "leading" or "trailing" days within the same 7 days only.
                 * If the leading or trailing days aren't visible, then the month should display as much
                 * as possible only within the visible max min date range. For example, if the visible leading days
                 * are not allowed, and the first month in the min max date range starts on a Monday then
                 * it should just display that month starting Monday, and not any days of the week before then.
                 * 
                 * In other words, all these things need to be considered:
                 * We always want to show the first date of the month.
                 * Also want to display the max leading/trailing days possible until we have reached a 7
                 * day distance from it, discounting those that are not in the visible min max date range.
                 */

                if (this.LayoutPassDataMonthView.AreLeadingDaysVisible)
                {
                    // DateTime.AddDays throws ArgumentOutOfRangeException when the result falls
                    // before DateTime.MinValue; in that case the range simply starts at the first
                    // of the month.
                    try
                    {
                        // Steps back by the first month's leading day count. Example: March with
                        // LeadingDayCount 3 in a non-leap year gives 26 February as the first
                        // visible date.
                        this.LayoutPassDataMonthView.FirstVisibleDate = visualModelMonthView.FirstVisibleMonth.AddDays(-1 * firstMonthMetrics.LeadingDayCount);
                    }
                    catch (Exception)
                    {
                        this.LayoutPassDataMonthView.FirstVisibleDate = visualModelMonthView.FirstVisibleMonth;
                    }
                }
                else
                {
                    // Without leading days the range starts at the first of the first visible
                    // month, which is firstMonth.
                    this.LayoutPassDataMonthView.FirstVisibleDate = visualModelMonthView.FirstVisibleMonth;
                }

                //figure out the last date in the last visible month
                DateTime lastMonth = visualModelMonthView.LastVisibleMonth;
                // Metrics of the last visible month give both its length and its trailing and week
                // counts.
                MonthMetrics lastMonthMetrics = monthViewMonthInfo.GetMonthMetrics(lastMonth);
                // TotalDaysInMonth is used as the day number, so this is the month's last calendar
                // day, for example 30 April.
                this.LayoutPassDataMonthView.LastDateInLastVisibleMonth = new DateTime(
                    lastMonth.Year,
                    lastMonth.Month,
                    lastMonthMetrics.TotalDaysInMonth);

                //figure out the last date in the last visible month or the number of trailing days
                if (this.LayoutPassDataMonthView.AreTrailingDaysVisible)
                {
                    int totalTrailingDays = lastMonthMetrics.TrailingDayCount;
                    // Example: the last month spans 5 weeks with TrailingDayCount 2 and six-week
                    // months are forced, so 2 + (6 - 5) * 7 = 9 days follow its last day.
                    if (this.LayoutPassDataMonthView.ForceSixWeekMonth)
                        totalTrailingDays += (6 - lastMonthMetrics.TotalWeeks) * 7; //+7 days for each week that is after the last visible week
                    this.LayoutPassDataMonthView.LastVisibleDate = this.LayoutPassDataMonthView.LastDateInLastVisibleMonth.AddDays(totalTrailingDays);
                }
                else
                {
                    // Without trailing days the range ends on the last day of the last visible
                    // month.
                    this.LayoutPassDataMonthView.LastVisibleDate = this.LayoutPassDataMonthView.LastDateInLastVisibleMonth;
                }

                // Months of the previous layout pass that are still visible; their models are not rebuilt.
                List<DateTime> monthsToRebuild = new List<DateTime>();

                // When optimizations apply, an unchanged visible range ends the pass; otherwise
                // the months shared with the previous pass are collected so their models are not
                // built again.
                if (!visualModelMonthView.BypassLayoutOptimizationsOnNextLayoutPass)
                {
                    // Returning here skips the appointment query, model removal, navigation header
                    // and month building. It also leaves the stored scroll offset and the
                    // appointment and resource versions as they were.
                    if (this.LayoutPassDataMonthView.FirstVisibleDate.Date == visualModelMonthView.LastLayoutFirstVisibleDate &&
                        this.LayoutPassDataMonthView.LastVisibleDate.Date == visualModelMonthView.LastLayoutLastVisibleDate)
                        return;

                    // Walks the previous pass's months one at a time from
                    // LastLayoutFirstVisibleMonth to LastLayoutLastVisibleMonth. Example: the
                    // previous pass showed January to March and this one February to April, so
                    // February and March are kept and only April is built.
                    DateTime dt = visualModelMonthView.LastLayoutFirstVisibleMonth;

                    do
                    {
                        // Months are later matched with List.IndexOf, which uses DateTime equality
                        // on ticks. A kept month therefore has to be the exact same instant in
                        // both passes, not just the same calendar month.
                        if (dt >= firstMonth && dt <= lastMonth)
                            monthsToRebuild.Add(dt);

                        dt = dt.AddMonths(1);
                    } while (dt <= visualModelMonthView.LastLayoutLastVisibleMonth);
                }

                // Written only after the early-return check, so the next pass compares its range
                // against this one.
                visualModelMonthView.LastLayoutFirstVisibleDate = this.LayoutPassDataMonthView.FirstVisibleDate.Date;
                visualModelMonthView.LastLayoutLastVisibleDate = this.LayoutPassDataMonthView.LastVisibleDate.Date;
                visualModelMonthView.LastLayoutFirstVisibleMonth = firstMonth;
                visualModelMonthView.LastLayoutLastVisibleMonth = lastMonth;

                // query the appointments in the current date range only (after computing the leading and trailing days)
                this.QueryAppointmentsInCurrentDateRange();


                // Remove the models that are no longer visible before the new ones are created.
                HideNonVisibleModels(visualModelMonthView, this.SchedulerLayerController, lastLayoutMonthInfoVersion);
                #endregion Handle the leading and trailing days

                // Stored only after HideNonVisibleModels has compared the current appointment font
                // with the previous pass's value; writing it earlier would hide a font change from
                // that check.
                visualModelMonthView.LastLayoutAppointmentFontInfo = SchedulerDefaultThemeInfo.GetMonthViewAppointmentFontInfoResolved(this.Scheduler);
                // Same reason as the font: the removal step has already compared the old day size
                // with the current one.
                visualModelMonthView.LastLayoutDaySize = monthViewMonthInfo.DaySize;

                #region Navigation header
                // Set only when the pass starts at a month boundary after the offset moved. It
                // forces every visible month to be rebuilt and may move the selected date.
                bool firstMonthWasChanged = false;
                // See whether the scroll offset changed since the last layout pass
                bool offsetValueChanged = (visualModelMonthView.LastLayoutScrollOffset != this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass);
                // Written immediately after the comparison, so only a real change of offset
                // between passes counts.
                visualModelMonthView.LastLayoutScrollOffset = this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass;
                // The first month starts at the scroll offset, allowing one unit for rounding
                if (firstMonthScrollOffset == this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass
                     || firstMonthScrollOffset == this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass - 1
                     || firstMonthScrollOffset == this.LayoutPassDataMonthView.ScrollOffsetAtStartOfLayoutPass + 1)
                {
                    // Reached only when the offset differs from the previous pass, so repeating a
                    // layout at the same offset leaves the selection alone.
                    if (offsetValueChanged)
                    {
                        firstMonthWasChanged = true;
                        // FirstVisibleMonth was set by UpdateVisibleMonths to firstMonth earlier
                        // in this pass.
                        DateTime currentMonth = visualModelMonthView.FirstVisibleMonth;
                        // Today comes from the local clock.
                        DateTime now = DateTime.Now;
                        DateTime currentSelectedDate = this.Scheduler.SelectedDate;
                        // Move the selected date into the month that was scrolled to
                        if (currentSelectedDate.Year != currentMonth.Year
                            || currentSelectedDate.Month != currentMonth.Month)
                        {
                            // Example: after scrolling to the month that contains today,
                            // SelectedDate becomes today; after scrolling to any other month it
                            // becomes that month's first day. A selection already inside the
                            // scrolled-to month is kept as it is.
                            if (currentMonth.Year == now.Year && currentMonth.Month == now.Month)
                            {
                                // Select today
                                this.Scheduler.SelectedDate = now.Date;
                            }
                            else
                            {
                                // Select the first date of the visible month
                                this.Scheduler.SelectedDate = visualModelMonthView.FirstVisibleMonth.Date;
                            }
                        }
                    }
                }

                // Uses the same year-month formatter as the per-month name headers, applied to the
                // first visible month.
                string monthFromTemplate = visualModelMonthView.MonthInfo.GetFormattedYearMonth(visualModelMonthView.FirstVisibleMonth);

                // The navigation header is rebuilt on every pass that gets this far, not only when
                // the first month changed; the same resolved font info is given for both font
                // arguments.
                ModelHelpers.CreateAndPositionModelsForNavigationHeader(
                    this.Scheduler,
                    this as VisibilityEngine,
                    this.LayoutPassDataMonthView,
                    monthFromTemplate,
                    SchedulerElementRole.MonthViewNavigationHeaderDateText,
                    SchedulerDefaultThemeInfo.GetMonthViewNavigationHeaderDateFontInfoResolved(this.Scheduler),
                    SchedulerDefaultThemeInfo.GetMonthViewNavigationHeaderDateFontInfoResolved(this.Scheduler),
                    SchedulerDefaultThemeInfo.GetMonthViewNavigationHeaderDateTextBrushResolved(this.Scheduler),
                    visualModelMonthView,
                    spatialEngine);
                #endregion Navigation header

                #region Create models and position them
                // With vertical scrolling months stack downward and building stops once the
                // running offset reaches Bottom; otherwise it stops at Right.
                int endOfVisibleRunningScrollOffset = 0; //this is the visible location in the view, NOT the last visible position implied by RunningScrollOffset

                if (this.LayoutPassDataMonthView.IsScrollingVertically)
                    endOfVisibleRunningScrollOffset = this.LayoutPassDataMonthView.Bottom;
                else
                    endOfVisibleRunningScrollOffset = this.LayoutPassDataMonthView.Right;

                // Create the models for each month
                for (DateTime currentMonth = firstMonth;
                    this.LayoutPassDataMonthView.RunningScrollOffsetResolved < endOfVisibleRunningScrollOffset
                        && currentMonth <= visualModel.MaximumDate;
                    currentMonth = currentMonth.AddMonths(1)) //increment the month we are rendering
                {
                    // Layout data is created for every month the loop visits, because
                    // UpdateRunningScrollOffset reads its metrics even when the month's models are
                    // not rebuilt.
                    MonthViewCurrentMonthLayoutData cmld = MonthViewCurrentMonthLayoutData.Create(currentMonth, visualModelMonthView, this.Scheduler, this.LayoutPassDataMonthView);

                    // Only create models for months that were not laid out in the previous pass, or when the first month changed.
                    if (monthsToRebuild.IndexOf(currentMonth) < 0 || firstMonthWasChanged)
                    {
                        // A month's models are built when it was not laid out in the previous
                        // pass, or when the first month changed, in which case every month is
                        // built.
                        CreateAndPositionModelsForMonth(currentMonth, visualModelMonthView, cmld, spatialEngine as SpatialEngineMonthView);
                    }

                    // Advances the running offset by this month's scroll extent, so the next month
                    // is placed after it and the loop ends once the visible end is passed.
                    this.UpdateRunningScrollOffset(cmld);

                }
                #endregion Create models and position them


                // Recorded at the end of the pass, so the next pass's HideNonVisibleModels removes
                // appointment and indicator models only if the data changed after this point.
                visualModelMonthView.LastLayoutAppointmentsVersion = this.Scheduler.AppointmentsVersion;
                visualModelMonthView.LastLayoutResourcesVersion = this.Scheduler.ResourcesVersion;
            }
            finally
            {
                // Runs on the early return as well as on normal completion.
                this.Scheduler.RefreshSuspended = false;
            }
        }
        /// <summary>
        /// Supplies the month-specific pass data type that CalculateOverride casts its
        /// layoutpassData argument to.
        /// </summary>
        internal override LayoutPassData CreateLayoutPassData(VisualModel visualModel)
        {
            return new LayoutPassDataMonthView(visualModel);
        }
        /// <summary>
        /// Identifies this engine as the month view.
        /// </summary>
        internal override SchedulerViewMode ViewModePublic
        {
            get
            {
                return SchedulerViewMode.MonthView;
            }
        }
        #endregion Internal Methods

        #region Private Methods

        #region 1) Querying And Positioning Models
        /// <summary>
        /// This method queries the dataSource for the appointments in the current date range
        /// It uses the FirstVisibleDate and the LastVisibleDate of the current month and fills the
        /// layout pass data with the queried appointments, keyed by date
        /// </summary>
        private void QueryAppointmentsInCurrentDateRange()
        {
            // A new dictionary on each query drops the previous range's appointments; it stays
            // empty when there is no DataSource, so later lookups find no activity and
            // appointment-bound models are removed.
            this.LayoutPassDataMonthView.Appointments = new Dictionary<string, List<Appointment>>();

            if (this.Scheduler.DataSource != null)
            {
                // Requests the whole visible range, leading and trailing days included, with no
                // resource filter (null), and hands results to ProcessAppointmentQueryResult.
                Scheduler.DataSource.GetAppointmentsInRange(new DateTimeRange(this.LayoutPassDataMonthView.FirstVisibleDate,
                                                                              this.LayoutPassDataMonthView.LastVisibleDate),
                                                                              (IEnumerable<ScheduleResource>)null, ProcessAppointmentQueryResult);
            }
        }

        private void UpdateRunningScrollOffset(MonthViewCurrentMonthLayoutData cmld)
        {
            // Example: a running offset of 600 and a month extent of 310 give 910.
            this.LayoutPassDataMonthView.UpdateRunningScrollOffset(this.LayoutPassDataMonthView.RunningScrollOffsetResolved + cmld.CurrentMonthMetrics.ScrollExtent);
        }

        /// <summary>
        /// Counts months from firstMonth while each starts before the visible end, is not past
        /// MaximumDate and is not after MaxMonth. Example: first month at 0, every extent 300,
        /// visible end 700, so months at 0, 300 and 600 are counted, TotalVisibleMonths is 3 and
        /// LastVisibleMonthScrollOffsetEnd is 900.
        /// </summary>
        private void UpdateVisibleMonths(DateTime firstMonth, int firstMonthScrollOffset, MonthInfo monthInfo, VisualModelMonthView visualModel)
        {
            //initialize these properties
            visualModel.FirstVisibleMonth = firstMonth;
            visualModel.FirstVisibleMonthScrollOffsetStart = firstMonthScrollOffset;

            // Initialised to the first month before the loop, so if the loop never runs these
            // still describe the first month while TotalVisibleMonths stays 0.
            visualModel.LastVisibleMonth = firstMonth;
            visualModel.LastVisibleMonthScrollOffsetEnd = firstMonthScrollOffset + monthInfo.GetMonthMetrics(firstMonth).ScrollExtent;

            //TotalVisibleMonths is initialized to zero, and we will compute as number from first visible month to last
            visualModel.TotalVisibleMonths = 0;

            int runningScrollOffset = firstMonthScrollOffset;

            DateTime currentMonth = firstMonth;

            // Same end-of-view choice as in CalculateOverride, based on the scroll direction.
            int endOfVisibleRunningScrollOffset = 0; //this is the visible location in the view, NOT the last visible position implied by RunningScrollOffset
            if (this.LayoutPassDataMonthView.IsScrollingVertically)
                endOfVisibleRunningScrollOffset = this.LayoutPassDataMonthView.Bottom;
            else
                endOfVisibleRunningScrollOffset = this.LayoutPassDataMonthView.Right;

            // Each iteration counts currentMonth, then moves the running offset to that month's
            // end.
            while (runningScrollOffset < endOfVisibleRunningScrollOffset && currentMonth <= visualModel.MaximumDate)
            {
                visualModel.TotalVisibleMonths++;
                visualModel.LastVisibleMonth = currentMonth;
                visualModel.LastVisibleMonthScrollOffsetEnd = runningScrollOffset + monthInfo.GetMonthMetrics(currentMonth).ScrollExtent;
                runningScrollOffset = visualModel.LastVisibleMonthScrollOffsetEnd;
                currentMonth = currentMonth.AddMonths(1);
                // Checked after advancing, so a month past MaxMonth is never counted.
                if (currentMonth > monthInfo.MaxMonth)
                    break;
            }
        }
        #endregion 1) Querying And Positioning Models

        #region 2) Which Models To Hide
        /// <summary>
        /// Eliminates the invalid and non visible models
        /// </summary>
        /// <param name="visualModelMonthView"></param>
        /// <param name="schedulerLayerController"></param>
        /// <param name="lastLayoutMonthInfoVersion"></param>
        private void HideNonVisibleModels(VisualModelMonthView visualModelMonthView, SchedulerLayerController schedulerLayerController, int lastLayoutMonthInfoVersion)
        {
            // Each layer of the month view is scanned, and each key in it is either kept or handed
            // to RemoveModel.
            foreach (SchedulerLayer layer in visualModelMonthView.SchedulerLayers)
            {
                // Cleaning is suspended while the layer's keys are scanned by index and re-enabled
                // once the scan of that layer ends.
                layer.SuspendCleaning = true;

                // The count is read once, and KeyList and RemovedList are read at the same index i
                // throughout the scan.
                int count = layer.KeyList.Count;
                for (int i = 0; i < count; i++)
                {
                    // Don't need to remove again if it was already removed before
                    if (layer.RemovedList[i])
                    {
                        // An entry already marked removed is skipped rather than removed a second
                        // time.
                        continue;
                    }

                    ModelPath key = layer.KeyList[i];

                    // Paths not tied to a date are never removed by this method.
                    if (key.IsNonDatePath)
                    {
                        continue;
                    }

                    // isVisible starts true, and the else-if chain below clears it at the first
                    // rule the key fails. The later checks in this loop run only while it is still
                    // true.
                    bool isVisible = true;
                    // A changed MonthInfo version invalidates every date-based model, whatever its
                    // kind.
                    if (lastLayoutMonthInfoVersion != visualModelMonthView.MonthInfo.Version)
                    {
                        isVisible = false;
                    }
                    else if (key.IsHorzSeparatorPath && !this.LayoutPassDataMonthView.AreHorizontalSeparatorLinesVisible)
                    {
                        // This rule and the ones after it remove a kind of model whose display
                        // option is now turned off.
                        isVisible = false;
                    }
                    else if (key.IsVertSeparatorPath && !this.LayoutPassDataMonthView.AreVerticalSeparatorLinesVisible)
                    {
                        isVisible = false;
                    }
                    else if (key.IsLeadingDay && !this.LayoutPassDataMonthView.AreLeadingDaysVisible)
                    {
                        isVisible = false;
                    }
                    else if (key.IsTrailingDay && !this.LayoutPassDataMonthView.AreTrailingDaysVisible)
                    {
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.WeekNumber && !this.LayoutPassDataMonthView.AreWeekNumbersVisible)
                    {
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Header && key.Role == SchedulerElementRole.MonthViewDayOfWeekHeader &&
                        !this.LayoutPassDataMonthView.AreDayOfWeekHeadersVisible)
                    {
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Header && key.Role == SchedulerElementRole.MonthViewMonthHeader &&
                        (this.Scheduler.ActivityDayHeadersVisibilityResolved == Portable.Components.UI.Visibility.Collapsed))
                    {
                        // Month name headers go when the activity day headers resolve to
                        // Collapsed.
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Shape && key.Role == SchedulerElementRole.MonthViewMonthHeaderHorizontalSeparator &&
                        (this.Scheduler.MonthViewNameVisibilityResolved == Portable.Components.UI.Visibility.Collapsed))
                    {
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Text && key.Role == SchedulerElementRole.MonthViewDayAppointment &&
                        (this.Scheduler.MonthViewDayContentDisplayMode != MonthViewDayContentDisplayMode.ActivitySubject))
                    {
                        // Appointment subject text is kept only in ActivitySubject display mode.
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Text && key.Role == SchedulerElementRole.MonthViewDayAppointment &&
                        !Utilities.FontInfosAreEqual(SchedulerDefaultThemeInfo.GetMonthViewAppointmentFontInfoResolved(this.Scheduler),
                        visualModelMonthView.LastLayoutAppointmentFontInfo))
                    {
                        // Reached only in ActivitySubject mode; subject text laid out with a
                        // different font than the previous pass is removed.
                        isVisible = false;
                    }
                    else if (key.ModelType == ModelType.Shape && key.Role == SchedulerElementRole.MonthViewActivityIndicator &&
                        (this.Scheduler.MonthViewDayContentDisplayMode != MonthViewDayContentDisplayMode.SquareIndicator))
                    {
                        // Square indicators are kept only in SquareIndicator display mode.
                        isVisible = false;
                    }
                    // Regenerate the appointment models when the appointments or the resources change.
                    else if (this.Scheduler.AppointmentsVersion != visualModelMonthView.LastLayoutAppointmentsVersion ||
                        this.Scheduler.ResourcesVersion != visualModelMonthView.LastLayoutResourcesVersion)
                    {
                        // After an appointment or resource version change only these two
                        // appointment-bound roles are dropped; cells, headers and lines stay.
                        if (key.Role == SchedulerElementRole.MonthViewActivityIndicator ||
                            key.Role == SchedulerElementRole.MonthViewDayAppointment)
                        {
                            isVisible = false;
                        }
                    }

                    if (isVisible)
                    {
                        Appointment appointment = key.AppointmentResolved;

                        // If the path originally held an appointment, then the AppointmentResolved must not be null.
                        if (key.Appointment != null &&
                            key.AppointmentResolved == null)
                        {
                            // A path created with an appointment whose appointment no longer
                            // resolves is removed.
                            isVisible = false;
                        }
                        // Make sure the appointment is bound to the current DataSource
                        else if (appointment != null)
                        {
                            var dataSource = appointment.DataSource;
                            // The casts make this a reference comparison, so an appointment tied
                            // to a different data source instance, or to none, is removed.
                            if (dataSource == null || (object)dataSource != (object)Scheduler.DataSource)
                            {
                                isVisible = false;
                            }
                        }
                    }

                    // When the day size has changed, rebuild anything that has appointments.
                    if (isVisible && key.AppointmentResolved != null
                        && visualModelMonthView.LastLayoutDaySize != visualModelMonthView.MonthInfo.DaySize)
                    {
                        // Appointment-bound models are sized from the day size, so a day size
                        // change removes all of them.
                        isVisible = false;
                    }

                    // Remove the navigation header models when the navigation header is collapsed
                    if (isVisible && Scheduler.NavigationHeaderVisibility == Visibility.Collapsed)
                    {
                        // Only these navigation header roles are affected by the collapsed header;
                        // any other role keeps its result from the checks above.
                        if (key.Role == SchedulerElementRole.NavigationHeader
                            || key.Role == SchedulerElementRole.MonthViewNavigationHeaderDateText
                            || key.Role == SchedulerElementRole.NavigationHeaderBorder
                            || key.Role == SchedulerElementRole.NavigationHeaderNavigateNextButton
                            || key.Role == SchedulerElementRole.NavigationHeaderNavigatePreviousButton
                            )
                        {
                            isVisible = false;
                        }
                    }

                    if (isVisible)
                    {
                        DateTime keyDate;
                        // Day 0 marks a month-level path, whose date is taken as the first of its
                        // month.
                        if (key.Day == 0)
                        {
                            keyDate = new DateTime(key.Year, key.Month, 1);
                        }
                        else
                        {
                            keyDate = new DateTime(key.Year, key.Month, key.Day);
                        }
                        // Leading and trailing paths carry their own calendar date; shifting them
                        // a week moves the date into the month they belong to before the range
                        // checks. Example: a leading 26 February shown before March becomes 5
                        // March.
                        keyDate = this.AdjustModelDateForLeadingAndTrailingDays(key, keyDate);

                        // Anything outside FirstVisibleDate through LastVisibleDate is removed.
                        if (keyDate < this.LayoutPassDataMonthView.FirstVisibleDate)
                        {
                            isVisible = false;
                        }
                        else if (keyDate > this.LayoutPassDataMonthView.LastVisibleDate)
                        {
                            isVisible = false;
                        }
                        // Hide date cells that are out of the date range
                        else if (!key.IsLeadingDay && !key.IsTrailingDay &&
                            (keyDate > this.LayoutPassDataMonthView.LastDateInLastVisibleMonth || keyDate < visualModelMonthView.FirstVisibleMonth))
                        {
                            // Paths that are not leading or trailing must also lie within the
                            // visible months themselves, from FirstVisibleMonth to the last day of
                            // the last visible month.
                            isVisible = false;
                        }
                        else
                        {
                            if (key.IsMonthPath || key.IsWeekPath || key.IsDayOfWeekPath)
                            {
                                // Month, week and day-of-week paths are kept only up to
                                // LastVisibleMonth. Example: a month header keyed 1 May stays
                                // while May is still the last visible month.
                                isVisible = keyDate <= visualModelMonthView.LastVisibleMonth;
                            }
                            else if (key.Role == SchedulerElementRole.MonthViewActivityIndicator ||
                                key.Role == SchedulerElementRole.MonthViewDayAppointment)
                            {
                                // With no appointments anywhere in the range, every
                                // appointment-bound model is removed.
                                if (this.LayoutPassDataMonthView.Appointments != null
                                    && this.LayoutPassDataMonthView.Appointments.Count > 0)
                                {
                                    // Uses the same date key as the lookup in AddTimeSlotModels,
                                    // so both sides agree on which day an appointment belongs to.
                                    string keyDateAsString = Utilities.DictionaryKeyFromDate(keyDate);
                                    if (!this.LayoutPassDataMonthView.Appointments.ContainsKey(keyDateAsString))
                                    {
                                        isVisible = false;
                                    }
                                    else
                                    {
                                        Appointment appointment = key.AppointmentResolved;

                                        if (appointment == null)
                                        {
                                            isVisible = false;
                                        }
                                        else
                                        {
                                            // The appointment must still appear in that day's
                                            // query result, matched with IsSameAs.
                                            if (!GetDoesListContainAppointment(this.LayoutPassDataMonthView.Appointments[keyDateAsString], appointment))
                                            {
                                                isVisible = false;
                                            }
                                        }

                                    }

                                }
                                else
                                {
                                    isVisible = false;
                                }
                            }
                        }
                    }

                    if (!isVisible)
                    {
                        // Removal goes through the layer controller, which receives both the path
                        // and the visual model.
                        schedulerLayerController.RemoveModel(key, visualModelMonthView);
                    }
                }

                // Cleaning resumes only after every key of this layer has been examined.
                layer.SuspendCleaning = false;
            }
        }

        /// <summary>
        /// Leading dates move forward seven days, trailing dates back seven days, and all other
        /// dates are returned unchanged.
        /// </summary>
        private DateTime AdjustModelDateForLeadingAndTrailingDays(ModelPath modelPath, DateTime modelDate)
        {
            if (modelPath.IsLeadingDay)
            {
                return modelDate.AddDays(7);
            }

            if (modelPath.IsTrailingDay)
            {
                return modelDate.AddDays(-7);
            }

            return modelDate;
        }

        /// <summary>
        /// A linear scan that matches by IsSameAs rather than by reference; it returns false for an
        /// empty list.
        /// </summary>
        private bool GetDoesListContainAppointment(List<Appointment> list, Appointment appointment)
        {
            foreach (Appointment liAppointment in list)
            {
                if (liAppointment.IsSameAs(appointment))
                {
                    return true;
                }
            }

            return false;
        }
        #endregion 2) Which Models To Hide

        #region 3) Model Creation For Month
        /// <summary>
        /// This method creates and positions the models for a month
        /// </summary>
        /// <param name="currentMonth">current month for which the model is being created</param>
        /// <param name="visualModelMonthView">visual model of the month view</param>
        /// <param name="cmld">CurrentMonthLayoutData containing month specific data</param>
        /// <param name="spatialEngine">spatial engine providing the sizes of the models</param>
        private void CreateAndPositionModelsForMonth(
            DateTime currentMonth,
            VisualModelMonthView visualModelMonthView,
            MonthViewCurrentMonthLayoutData cmld,
            SpatialEngineMonthView spatialEngine)
        {
            #region Prepare models for the total rows
            // Rows come from cmld: row 0 is the month header row, row 1 the day-of-week row when
            // those headers are shown, and rows from FirstWeekRow on are week rows.
            for (int row = 0; row < cmld.TotalRows; row++)
            {
                //this only applies to the trailing days, if we don't show them, we drop out
                if (!this.LayoutPassDataMonthView.AreTrailingDaysVisible && cmld.CurrentDate > cmld.LastDateToDisplay)
                    break;

                bool isMonthRow = row == 0;
                bool isDayOfWeekRow = this.LayoutPassDataMonthView.AreDayOfWeekHeadersVisible && row == 1;
                bool isFirstWeekRow = row == cmld.FirstWeekRow;
                // Every row from FirstWeekRow onward is a week row; only the first of them also
                // gets the top separator line.
                bool isWeekRow = row >= cmld.FirstWeekRow;

                #region Month header and month header horizontal and vertical separators
                // Horizontal separator lines are added per row before that row's cells.
                AddHorizontalSeparatorLines(isWeekRow, isFirstWeekRow, row, visualModelMonthView, cmld);
                #endregion Month header and month header horizontal and vertical separators

                #region Prepare models for total columns
                // Columns are counted from the culture's resolved first day of the week.
                int firstDayOfWeek = (int)this.Scheduler.DateTimeFormatProvider.FirstDayOfWeekResolved;
                for (int col = 0; col < cmld.TotalCols; col++)
                {
                    bool isWeekNumberCol = this.LayoutPassDataMonthView.AreWeekNumbersVisible && col == 0;
                    // With week numbers shown, column 0 holds them and column c shows the day c -
                    // 1 places after the first day of the week. Example: Monday first with week
                    // numbers on, so column 1 is Monday and column 7 is Sunday.
                    int dayOfWeekOffset = this.LayoutPassDataMonthView.AreWeekNumbersVisible ? col - 1 : col;
                    int dayOfWeek = (int)DayOfWeekIterator.Add(firstDayOfWeek, dayOfWeekOffset);
                    bool isFirstDayOfWeekCol = col == cmld.FirstDayOfWeekCol;
                    bool isDayOfWeekCol = col >= cmld.FirstDayOfWeekCol;

                    // Vertical separator lines are added per cell, before the cell's content.
                    AddVerticalSeparatorLines(isWeekRow, isDayOfWeekCol, isFirstDayOfWeekCol, dayOfWeek, col, visualModelMonthView, cmld);

                    #region Create and initialize months, day of the week, week numbers and day models for rows and column
                    if (isMonthRow)  // Month Row
                    {
                        // Only column 0 creates the month header, which spans every column of the
                        // row.
                        if (col == 0) //only show it in first col
                        {
                            // The month header is shown when it has a height
                            if (cmld.MonthInfo.MonthNameAreaHeight > 0)
                            {
                                // The name is pinned to the top of the row with the height the
                                // spatial engine gives for month name text.
                                GridLayoutItem monthNameModel = GridLayoutItem.CreateForItem(PrepareMonthNameModel(cmld.CurrentMonth, visualModelMonthView, cmld.HeaderLayer));
                                monthNameModel.InGridLocation(row, col, 1, cmld.TotalCols);
                                monthNameModel.VerticalAlignment = VerticalAlignment.Top;
                                monthNameModel.Height = spatialEngine.MonthNameTextHeight;
                                cmld.GridLayout.LayoutItems.Add(monthNameModel);

                                // The separator line shares the same row, pinned to its bottom
                                // above a bottom margin.
                                GridLayoutItem horizontalSep = GridLayoutItem.CreateForItem(
                                    PrepareShapeModelForNameHeaderSeparatorLine(cmld.CurrentMonth, visualModelMonthView, cmld.HeaderLayer));

                                horizontalSep.InGridLocation(row, col, 1, cmld.TotalCols);
                                horizontalSep.WithBottomMargin(spatialEngine.MonthNameSeparatorLineMarginBottom);
                                horizontalSep.Height = spatialEngine.MonthNameSeparatorLineHeight;
                                horizontalSep.VerticalAlignment = VerticalAlignment.Bottom;
                                cmld.GridLayout.LayoutItems.Add(horizontalSep);
                            }
                        }

                        //jump to the next set of columns since we used all of the columns in this row
                        col += cmld.TotalCols;
                    }
                    else if (isDayOfWeekRow) //Day of week Row
                    {
                        // No header is placed above the week number column.
                        if (!isWeekNumberCol) //don't show the header for the week numbers
                        {
                            DayOfWeekHeaderModel headerModel = PrepareDayOfWeekHeaderModel(cmld.CurrentMonth, dayOfWeek, cmld.DayOfWeekNames, visualModelMonthView, cmld.HeaderLayer);
                            cmld.GridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(headerModel).InGridLocation(row, col, 1, 1));
                        }
                    }
                    else if (isWeekNumberCol) //Week Number column
                    {
                        //get size of this cell
                        Rect cellRect = cmld.GridLayout.GetCellRect(row, col);
                        // The week number model is given the size of its grid cell.
                        MonthWeekNumberModel weekNumberModel = PrepareMonthWeekNumberModel(cmld.CurrentMonth, cmld.WeekNumber, visualModelMonthView, cmld.HeaderLayer, cellRect.Width, cellRect.Height);
                        cmld.GridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(weekNumberModel).InGridLocation(row, col, 1, 1));
                        // Only column 0 of a week row reaches this branch, so WeekNumber advances
                        // once per week row.
                        cmld.WeekNumber++;
                    }
                    else if (!isFirstWeekRow || col >= cmld.FirstDayOfMonthCol || this.LayoutPassDataMonthView.AreLeadingDaysVisible)
                    //Day Cell
                    {
                        //Create the timeslot/content cell
                        AddTimeSlotModels(row, col, visualModelMonthView, cmld, spatialEngine);

                        //Increment the date we are on by one day.
                        cmld.CurrentDate = cmld.CurrentDate.AddDays(1);

                        // Ends this row's columns; the check at the top of the row loop then stops
                        // the remaining rows as well.
                        if (!this.LayoutPassDataMonthView.AreTrailingDaysVisible && cmld.CurrentDate > cmld.LastDateToDisplay)
                        {
                            //the this CurrentDate is the next date after the last date to display
                            //so exit the loop
                            break;
                        }
                    }
                    #endregion Create and initialize months, day of the week, week numbers and day models for rows and column
                }
                #endregion Prepare models for total columns
            }
            #endregion Prepare models for the total rows

            // Calculate the rects of the layout items
            cmld.GridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );

            // Position the month according to the scroll direction
            Rect overallGridLayoutRect;
            // Vertically scrolled months sit at MonthTop from the left edge; horizontally scrolled
            // months sit at MonthLeft from the top edge.
            if (cmld.IsScrollingVertically)
            {
                overallGridLayoutRect = new Rect(0, cmld.MonthTop, cmld.GridLayout.Constraint);
            }
            else
            {
                overallGridLayoutRect = new Rect(cmld.MonthLeft, 0, cmld.GridLayout.Constraint);
            }

            // Converts the grid's relative item rects into absolute model positions for this
            // month.
            ProcessGridLayout(cmld.GridLayout, overallGridLayoutRect, visualModelMonthView);

        }
        #endregion 3) Model Creation For Month

        #region 4) Prepare models for individual days

        /// <summary>
        /// This method creates and initializes a timeSlot model of the current date and the placement of its text, 
        /// activities and decorations that may be applicable
        /// </summary>
        /// <param name="row">Row, for positioning the timeSlot model</param>
        /// <param name="col">Col, for positioning the timeSlot model</param>
        /// <param name="visualModelMonthView">visual model of the month view</param>
        /// <param name="cmld">Current Month Layout Data </param>
        /// <param name="spatialEngine">spatial engine providing the sizes of the models</param>
        private void AddTimeSlotModels(int row, int col, VisualModelMonthView visualModelMonthView, MonthViewCurrentMonthLayoutData cmld, SpatialEngineMonthView spatialEngine)
        {
            #region Preparation
            //Initialize the assignable variables
            DateTime currentDate = cmld.CurrentDate.Date;
            // Selection and today are compared by date only, ignoring the time of day.
            DateTime selectedDate = this.Scheduler.SelectedDate.Date;
            bool isSelectedDay = currentDate == selectedDate;
            bool isToday = currentDate == DateTime.Now.Date;
            // Leading and trailing status is only assigned when those days are shown; with them
            // hidden, both flags are false whatever the date.
            bool isLeadingDay = currentDate < cmld.CurrentMonth && this.LayoutPassDataMonthView.AreLeadingDaysVisible;
            bool isTrailingDay = currentDate > cmld.LastDateOfMonth && this.LayoutPassDataMonthView.AreTrailingDaysVisible;

            // Leading and trailing day numbers get their own sizes from the spatial engine.
            Size dayNumberSize = isLeadingDay ? spatialEngine.LeadingDayNumberSize :
                                isTrailingDay ? spatialEngine.TrailingDayNumberSize :
                                spatialEngine.DayNumberSize;


            bool hasActivity = false;
            List<Appointment> appointments = new List<Appointment>();
            // Appointments are looked up only for days of the month itself; leading and trailing
            // days show no activity.
            if (!isLeadingDay && !isTrailingDay)
            {
                // When the date has no entry, TryGetValue sets appointments to null and
                // hasActivity to false. Every later use of appointments is guarded by hasActivity.
                hasActivity = this.LayoutPassDataMonthView.Appointments.TryGetValue(
                    Utilities.DictionaryKeyFromDate(currentDate), out appointments);
            }

            #endregion Preparation

            // The day cell model fills the month grid cell, and the decoration grid built below is
            // placed in the same cell.
            TimeSlotModel modelForTimeSlot = PrepareTimeSlotModel(currentDate, isLeadingDay, isTrailingDay, isSelectedDay, isToday, hasActivity, visualModelMonthView, cmld.ContentLayer);

            cmld.GridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(modelForTimeSlot).InGridLocation(row, col, 1, 1));

            // Create the day number and today models, then the appointment models.
            bool showActivitySubjectIndicators = this.Scheduler.MonthViewDayContentDisplayMode == MonthViewDayContentDisplayMode.ActivitySubject;
            // The two display modes choose between coloured square indicators and rows of subject
            // text under the day number.
            bool showActivityColorIndicators = this.Scheduler.MonthViewDayContentDisplayMode == MonthViewDayContentDisplayMode.SquareIndicator;

            // Number of indicator rows
            int nSubjectRows = 0;
            // Assigned by whichever display-mode branch runs below.
            GridLayout decorLayout = null;

            // Padding around the day number
            Thickness decorPaddingRelative = new Thickness(2, 0, 2, 1), decorPaddingPixelUnits;
            double decorHeight, decorWidth;

            // Square indicators
            Thickness colorIndicatorMarginRelative = new Thickness(1.5, 0, 1.5, 0), colorIndicatorMarginPixelUnits;
            // Each square indicator is 6 units on each side before margins.
            double colorIndicatorAbsoluteHeight = Utilities.ToPixelUnits(6), colorIndicatorAbsoluteWidth = Utilities.ToPixelUnits(6);


            if (showActivityColorIndicators)
            {
                // All decoration sizes below are derived from this cell's rect in the month grid.
                Rect rectForCell = cmld.GridLayout.GetCellRect(row, col);

                // Height of the day number
                double dayNumberHeight = spatialEngine.DayNumberSize.Height;

                // Padding around the day number in pixel units
                decorPaddingPixelUnits = Utilities.ToPixelUnits(decorPaddingRelative);

                // Height of the top row holding the day number
                decorHeight = System.Math.Max(
                        dayNumberHeight + decorPaddingPixelUnits.Top + decorPaddingPixelUnits.Bottom,
                        (rectForCell.Height * 0.65) // at least 65% of the entire cell rect
                    );

                // Width of the padding column on each side of the cell
                decorWidth = Utilities.ToPixelUnits(4);

                // Margin of each indicator in pixel units
                colorIndicatorMarginPixelUnits = Utilities.ToPixelUnits(colorIndicatorMarginRelative);

                // Size of an indicator including its margin
                double scaledColorIndicatorAbsoluteHeight = colorIndicatorAbsoluteHeight + colorIndicatorMarginPixelUnits.Top + colorIndicatorMarginPixelUnits.Bottom;
                // Room one indicator takes across, including its left and right margins.
                double scaledColorIndicatorAbsoluteWidth = colorIndicatorAbsoluteWidth + colorIndicatorMarginPixelUnits.Left + colorIndicatorMarginPixelUnits.Right;

                // Space left for the indicators
                double innerCellDecorHeight = rectForCell.Height - decorHeight;
                // Height left below the day-number row, and width left after two padding columns
                // of 4 units each.
                double innerCellDecorWidth = rectForCell.Width - (2.0 * decorWidth);

                int appointmentSquareIndicatorRowsToDisplay = hasActivity ? appointments.Count : 0;
                // At most three indicators are placed, one per inner column.
                int maxRows = Math.Min(3, appointmentSquareIndicatorRowsToDisplay);
                // Math.Min(1, ...) caps this at 1: it is 1 when one indicator row fits below the
                // day-number row and 0 or less when none does. Example: in a 100-high cell with
                // decorHeight 65, 35 is left, which holds one 6-unit indicator plus margins, so
                // the value is 1.
                int totalNumberOfVerticalizedSquares = Math.Min(1, (int)Math.Floor(innerCellDecorHeight / scaledColorIndicatorAbsoluteHeight));
                int totalNumberOfHorizontalizedSquares = (int)Math.Floor(innerCellDecorWidth / scaledColorIndicatorAbsoluteWidth);
                // Because the previous value is at most 1, this is 1, so the decoration grid here
                // has exactly two rows.
                nSubjectRows = Math.Max(1, totalNumberOfVerticalizedSquares);
                // Padding column, up to three indicator columns (at least one), padding column.
                // Example: 5 appointments give 5 columns and none gives 3.
                int nColumns = Math.Max(1, maxRows) + 2;

                // One row for the day number and the indicator rows below it; one padding column on each side.
                decorLayout = GridLayout.CreateStarGrid(RectUtil.Size(rectForCell), 1 + nSubjectRows, nColumns);

                // The day-number row gets its fixed pixel height; the indicator row takes the rest
                // of the cell.
                decorLayout.RowDefinitions[0].Height = new GridLength(decorHeight, GridUnitType.Pixel);
                // The inner columns get the width of an indicator
                for (int i = 0; i < nColumns; i++)
                {
                    // Only the first and last columns are padding; every column between them is
                    // set to one indicator's width.
                    if (i == 0 || i == nColumns - 1)
                    {
                        // the padding columns keep their star width
                        continue;
                    }
                    decorLayout.ColumnDefinitions[i].Width = new GridLength(scaledColorIndicatorAbsoluteWidth, GridUnitType.Pixel);

                }

                decorLayout.RecalculateGridLayoutItemRectsIfNecessary(true);


                // WRITE OUT TEXT MODEL FOR DATE

                TextModel dayNumberTextModel = PrepareTextModelForDayNumber(currentDate, isLeadingDay, isTrailingDay, isSelectedDay, isToday, visualModelMonthView, cmld.DecoratorLayer);
                // Bottom-aligned so the number sits right above the indicator row.
                dayNumberTextModel.VerticalAlignment = ContentVerticalAlignment.Bottom;
                // the day number spans all columns of the top row
                GridLayoutItem layoutItemForDayNumber = GridLayoutItem.CreateForItem(dayNumberTextModel).InGridLocation(0, 0, 1, nColumns);
                // Centred across all columns of the top row, with the day-number padding as its
                // margin.
                layoutItemForDayNumber.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Center;
                layoutItemForDayNumber.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Bottom;
                layoutItemForDayNumber.Margin = decorPaddingPixelUnits;
                decorLayout.LayoutItems.Add(layoutItemForDayNumber);

                // WRITE OUT THE TODAY HIGHLIGHT MODEL IF REQUIRED

                if (isToday && !isLeadingDay && !isTrailingDay)
                {
                    // The highlight goes into SuperContentLayer, separate from the day number's
                    // DecoratorLayer.
                    ShapeModel todayHighlightModel = PrepareShapeModelForTodayHighlight(currentDate, visualModelMonthView, cmld.SuperContentLayer);
                    todayHighlightModel.VerticalAlignment = ContentVerticalAlignment.Bottom;

                    GridLayoutItem todayShapeLayoutModel = GridLayoutItem.CreateForItem(todayHighlightModel).InGridLocation(0, 0, 1, nColumns);
                    // The side is the day number's width plus 4 units, and width equals height so
                    // the ellipse is a circle.
                    todayShapeLayoutModel.Height = (dayNumberSize.Width + Utilities.ToPixelUnits(4));
                    todayShapeLayoutModel.Width = todayShapeLayoutModel.Height;
                    todayShapeLayoutModel.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Center;
                    todayShapeLayoutModel.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Bottom;
                    todayShapeLayoutModel.Margin = decorPaddingPixelUnits;
                    decorLayout.LayoutItems.Add(todayShapeLayoutModel);
                }

                // WRITE OUT ACTIVITY INDICATORS

                if (hasActivity && totalNumberOfVerticalizedSquares > 0)
                {
                    // indicators start in the first column after the left padding
                    int startingLeftCellToInsertSquareInto = 1;
                    // The last inner column; indicators fill columns 1 through nColumns - 2.
                    int startingRightCellToInsertSquareInto = nColumns - 2;

                    // column of the current indicator; set back to the first column when a row is full
                    int currentLeftCellToInsertSquareInto = startingLeftCellToInsertSquareInto;

                    // row of the current indicator
                    int currentTopCellToInsertSquareInto = 1;

                    foreach (Appointment appointment in appointments)
                    {
                        // Each appointment gets its own indicator model, keyed by the appointment
                        // as well as the date.
                        ShapeModel activityIndicatorModel = PrepareShapeModelForDayActivityIndicator(currentDate, visualModelMonthView, cmld.SuperContentLayer, appointment);
                        activityIndicatorModel.VerticalAlignment = ContentVerticalAlignment.Top;

                        // Indicators start in row 1, just under the day number.
                        GridLayoutItem layoutForActivityIndicator = GridLayoutItem.CreateForItem(activityIndicatorModel).InGridLocation(currentTopCellToInsertSquareInto, currentLeftCellToInsertSquareInto, 1, 1);

                        layoutForActivityIndicator.Height = colorIndicatorAbsoluteHeight;
                        layoutForActivityIndicator.Width = colorIndicatorAbsoluteWidth;
                        layoutForActivityIndicator.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Center;
                        layoutForActivityIndicator.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Top;
                        layoutForActivityIndicator.Margin = colorIndicatorMarginPixelUnits;
                        decorLayout.LayoutItems.Add(layoutForActivityIndicator);

                        currentLeftCellToInsertSquareInto++;

                        // Example: 5 appointments fill columns 1, 2 and 3 of row 1, then the row
                        // wraps to 2, which is not below totalNumberOfVerticalizedSquares (1), so
                        // the loop stops and two appointments get no indicator. With 2
                        // appointments there are 4 columns, both indicators fit, and the same wrap
                        // ends the loop.
                        if (currentLeftCellToInsertSquareInto > startingRightCellToInsertSquareInto)
                        {
                            currentLeftCellToInsertSquareInto = startingLeftCellToInsertSquareInto;
                            currentTopCellToInsertSquareInto++;
                            if (currentTopCellToInsertSquareInto >= totalNumberOfVerticalizedSquares)
                            {
                                // exit when all indicator rows are used
                                break;
                            }
                        }
                    }
                }
            }
            else if (showActivitySubjectIndicators)
            {
                // WRITE OUT THE DAY NUMBER AND ONE ROW OF TEXT PER APPOINTMENT SUBJECT

                Rect rectForCell = cmld.GridLayout.GetCellRect(row, col);
                // The subject layout reserves a top row for the day number plus its padding.
                double dayNumberHeight = spatialEngine.DayNumberSize.Height;
                Thickness decorPaddingRelativeAndroid = new Thickness(4, 2, 4, 2);
                Thickness decorPaddingPixelUnitsAndroid = Utilities.ToPixelUnits(decorPaddingRelativeAndroid);
                // Day-number row height is the number's height plus the converted top and bottom
                // padding.
                double decorHeightAndroid = dayNumberHeight + decorPaddingPixelUnitsAndroid.Top + decorPaddingPixelUnitsAndroid.Bottom;

                Thickness subjectIndicatorMarginRelativeAndroid = new Thickness(1, 1, 1, 1);
                Thickness subjectIndicatorMarginPixelUnitsAndroid = Utilities.ToPixelUnits(subjectIndicatorMarginRelativeAndroid);

                Thickness subjectIndicatorInnerPaddingRelativeAndroid = new Thickness(3, 1, 3, 1);
                Thickness subjectIndicatorInnerPaddingPixelUnitsAndroid = Utilities.ToPixelUnits(subjectIndicatorInnerPaddingRelativeAndroid);

                // One subject's content height is the appointment text height plus its top and
                // bottom margins.
                double subjectIndicatorAbsoluteHeightAndroid = spatialEngine.DayAppointmentSize.Height +
                    subjectIndicatorMarginPixelUnitsAndroid.Top + subjectIndicatorMarginPixelUnitsAndroid.Bottom;

                // A full subject row adds the inner top and bottom padding to that height.
                double subjectIndicatorRelativeHeightAndroid = subjectIndicatorAbsoluteHeightAndroid + subjectIndicatorInnerPaddingPixelUnitsAndroid.Top + subjectIndicatorInnerPaddingPixelUnitsAndroid.Bottom;

                double innerCellAvailableHeight = rectForCell.Height - decorHeightAndroid;
                int appointmentActivitySubjectsToDisplay = hasActivity ? appointments.Count : 0;

                // Example: if the converted values gave a 24-high day-number row in a 100-high
                // cell and 18 per subject row, floor(76 / 18) gives 4 subject rows. A cell too
                // short for even one row gives 0 or less.
                nSubjectRows = (int)Math.Floor(innerCellAvailableHeight / subjectIndicatorRelativeHeightAndroid);

                // The grid gets at least one subject row even when none fits.
                int maxRows = Math.Max(1, nSubjectRows);

                // One column and 1 + maxRows rows, all star-sized except the fixed day-number row.
                decorLayout = GridLayout.CreateStarGrid(RectUtil.Size(rectForCell), 1 + maxRows, 1);
                decorLayout.RowDefinitions[0].Height = new GridLength(decorHeightAndroid, GridUnitType.Pixel);

                decorLayout.RecalculateGridLayoutItemRectsIfNecessary(true);

                TextModel dateTextModel = PrepareTextModelForDayNumber(currentDate, isLeadingDay, isTrailingDay, isSelectedDay, isToday, visualModelMonthView, cmld.DecoratorLayer);
                // The day number sits in row 0 with its own text height.
                decorLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(dateTextModel).InGridLocation(0, 0, 1, 1).WithHeight(dayNumberHeight));

                if (isToday && !isLeadingDay && !isTrailingDay)
                {
                    // The today highlight is centred within row 0, behind or around the day
                    // number.
                    GridLayoutItem todayShapeLayoutItem = GridLayoutItem.CreateForItem(PrepareShapeModelForTodayHighlight(currentDate, visualModelMonthView, cmld.SuperContentLayer)).InGridLocation(0, 0, 1, 1);
                    todayShapeLayoutItem.Height = (dayNumberSize.Width + Utilities.ToPixelUnits(4));
                    todayShapeLayoutItem.Width = todayShapeLayoutItem.Height;
                    todayShapeLayoutItem.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Center;
                    todayShapeLayoutItem.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Center;
                    decorLayout.LayoutItems.Add(todayShapeLayoutItem);
                }

                // Subjects are written only when there are appointments and at least one row fits.
                if (appointmentActivitySubjectsToDisplay > 0 && nSubjectRows > 0)
                {
                    // columnIndex is passed as the row argument of InGridLocation and starts at 1,
                    // just below the day number.
                    int columnIndex = 1;
                    // Example: 6 appointments and 4 rows show the first 4 appointments in the
                    // order of the day's list; the rest are not shown.
                    int rowsToIterate = Math.Min(nSubjectRows, appointmentActivitySubjectsToDisplay);

                    for (int i = 0; i < rowsToIterate; i++)
                    {
                        // The margin thickness becomes the text model's padding, while the layout
                        // item's margins come from the inner-padding thickness.
                        TextModel activityTextModel = PrepareTextModelForActivity(appointments[i], currentDate, visualModelMonthView, cmld.DecoratorLayer, subjectIndicatorMarginPixelUnitsAndroid);

                        decorLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(activityTextModel).InGridLocation(columnIndex, 0, 1, 1).WithMargins(subjectIndicatorInnerPaddingPixelUnitsAndroid).WithHeight(subjectIndicatorAbsoluteHeightAndroid).
                                WithVerticalAlignment(Portable.Components.UI.VerticalAlignment.Center));
                        columnIndex++;
                    }

                }
            }

            // Item rects are computed now that every decoration has been added.
            decorLayout.RecalculateGridLayoutItemRectsIfNecessary(true);
            // The decoration grid is nested in the day's month-grid cell; ProcessGridLayout
            // recurses into it to position its models.
            cmld.GridLayout.LayoutItems.Add(GridLayoutItem.CreateForItem(decorLayout).InGridLocation(row, col, 1, 1));
        }


        private void AddVerticalSeparatorLines(bool isWeekRow, bool isDayOfWeekCol, bool isFirstDayOfWeekCol, int dayOfWeek,
            int col, VisualModelMonthView visualModelMonthView, MonthViewCurrentMonthLayoutData cmld)
        {
            // Vertical lines are drawn only in week rows, in day columns, and only when vertical
            // separators are shown.
            if (this.LayoutPassDataMonthView.AreVerticalSeparatorLinesVisible && isWeekRow && isDayOfWeekCol)
            {
                // Only the first day column adds a left-edge line; every day column adds its
                // right-edge line, so n day columns get n + 1 lines.
                if (isFirstDayOfWeekCol)
                {
                    GridLayoutItem gli = GridLayoutItem.CreateForItem(
                        PrepareShapeModelForSeparatorLine(cmld.CurrentMonth, 0, dayOfWeek, cmld.SeparatorBrush, visualModelMonthView, cmld.SeparatorLineLayer, true));
                    // Each line spans every week row from FirstWeekRow; because this runs for each
                    // week row, the same path and span are requested once per week row.
                    gli.InGridLocation(cmld.FirstWeekRow, col, cmld.TotalWeekRows, 1);
                    gli.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Left;
                    // One unit wide, truncated to a whole number.
                    gli.Width = (int)Utilities.ToPixelUnits(1);
                    cmld.GridLayout.LayoutItems.Add(gli);
                }

                //add 1 to the dayOfWeek so we get the line in the correct position
                GridLayoutItem gli1 = GridLayoutItem.CreateForItem(
                    PrepareShapeModelForSeparatorLine(cmld.CurrentMonth, 0, dayOfWeek + 1, cmld.SeparatorBrush, visualModelMonthView, cmld.SeparatorLineLayer, true));
                // The right line is keyed dayOfWeek + 1 so it differs from the first column's left
                // line. Example: with day values 0 to 6 across the week, the left line is 0 and
                // the right lines are 1 to 7.
                gli1.InGridLocation(cmld.FirstWeekRow, col, cmld.TotalWeekRows, 1);
                gli1.HorizontalAlignment = Portable.Components.UI.HorizontalAlignment.Right;
                gli1.Width = (int)Utilities.ToPixelUnits(1);
                cmld.GridLayout.LayoutItems.Add(gli1);
            }
        }

        private void AddHorizontalSeparatorLines(bool isWeekRow, bool isFirstWeekRow, int row, VisualModelMonthView visualModelMonthView, MonthViewCurrentMonthLayoutData cmld)
        {
            // Horizontal lines appear only in week rows and only when horizontal separators are
            // shown.
            if (this.LayoutPassDataMonthView.AreHorizontalSeparatorLinesVisible)
            {
                //if it is a week row
                if (isWeekRow)
                {
                    // Only the first week row gets a top line keyed by its own row; every week row
                    // gets a bottom line keyed row + 1, so each line has a distinct path.
                    if (isFirstWeekRow)
                    {
                        GridLayoutItem gli = GridLayoutItem.CreateForItem(
                            PrepareShapeModelForSeparatorLine(cmld.CurrentMonth, row, -1, cmld.SeparatorBrush, visualModelMonthView, cmld.SeparatorLineLayer, false));
                        // The line spans only the day-of-week columns, so the week number column
                        // gets no horizontal lines.
                        gli.InGridLocation(row, cmld.FirstDayOfWeekCol, 1, cmld.TotalDayOfWeekCols);
                        gli.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Top;
                        gli.Height = (int)Utilities.ToPixelUnits(1);
                        cmld.GridLayout.LayoutItems.Add(gli);
                    }

                    GridLayoutItem gli1 = GridLayoutItem.CreateForItem(
                        PrepareShapeModelForSeparatorLine(cmld.CurrentMonth, row + 1, -1, cmld.SeparatorBrush, visualModelMonthView, cmld.SeparatorLineLayer, false));
                    gli1.InGridLocation(row, cmld.FirstDayOfWeekCol, 1, cmld.TotalDayOfWeekCols);
                    gli1.VerticalAlignment = Portable.Components.UI.VerticalAlignment.Bottom;
                    gli1.Height = (int)Utilities.ToPixelUnits(1);
                    cmld.GridLayout.LayoutItems.Add(gli1);
                }
            }
        }
        #endregion 4) Prepare models for individual days
        #region Prepare Models

        #region ShapeModels
        /// <summary>
        /// The path identifies a line by month, a column key passed as sbyte (-1 for horizontal
        /// lines) and a row key passed as byte (0 for vertical lines).
        /// </summary>
        private ShapeModel PrepareShapeModelForSeparatorLine(DateTime currentMonth, int weekNumber, int dayOfWeek, Brush fill,
            VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer, bool isVertical)
        {
            // The orientation alone decides the role, which HideNonVisibleModels also uses to drop
            // lines when their direction is switched off.
            SchedulerElementRole role = isVertical ?
                SchedulerElementRole.MonthViewDayVerticalSeparator :
                SchedulerElementRole.MonthViewDayHorizontalSeparator;
            object reuseValue = null;
            ModelPath mp = new ModelPath(ModelType.Shape, role, currentMonth.Year, currentMonth.Month, (sbyte)dayOfWeek, (byte)weekNumber);
            ShapeModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "shape", reuseValue) as ShapeModel;
            model.ShapeType = ShapeType.Rectangle;
            model.Fill = fill;
            model.Role = role;
            model.ReuseValue = reuseValue;

            return model;
        }

        private ShapeModel PrepareShapeModelForTodayHighlight(DateTime currentDate, VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewDayTodayIndicator;
            object reuseValue = null;
            // Keyed by the date and marked as neither leading nor trailing.
            ModelPath mp = new ModelPath(ModelType.Shape, role, currentDate.Year, currentDate.Month, currentDate.Day, false, false);
            ShapeModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "shape", reuseValue) as ShapeModel;
            model.ShapeType = ShapeType.Ellipse;
            model.Fill = SchedulerDefaultThemeInfo.GetMonthViewTodayHighlightBrushResolved(this.Scheduler);
            model.HorizontalAlignment = ContentHorizontalAlignment.Center;
            model.Role = role;
            model.ReuseValue = reuseValue;

            return model;
        }

        private ShapeModel PrepareShapeModelForDayActivityIndicator(DateTime currentDate, VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer, Appointment appointment)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewActivityIndicator;
            object reuseValue = currentDate.Day;
            // An unmodified occurrence is keyed by its recurrence root plus its OriginalStart
            // ticks, so occurrences of one series on different days get distinct paths.
            Appointment appointmentToUse = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath mp = new ModelPath(ModelType.Shape, role, currentDate.Year, currentDate.Month, currentDate.Day, false, false, appointmentToUse, appointment.OriginalStart.Ticks);
            ShapeModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "shape", reuseValue) as ShapeModel;
            model.ShapeType = ShapeType.Rectangle;
            // The appointment's own background brush is used when set; otherwise the theme's
            // indicator brush.
            model.Fill = appointment.BackgroundBrush == null ? SchedulerDefaultThemeInfo.GetMonthViewDayActivityIndicatorBrushResolved(this.Scheduler) : appointment.BackgroundBrush;
            model.HorizontalAlignment = ContentHorizontalAlignment.Center;
            model.VerticalAlignment = ContentVerticalAlignment.Center;
            model.Role = role;
            model.ReuseValue = reuseValue;

            return model;
        }


        private ShapeModel PrepareShapeModelForNameHeaderSeparatorLine(DateTime currentMonth, VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewMonthHeaderHorizontalSeparator;
            object reuseValue = null;
            ModelPath mp = new ModelPath(ModelType.Shape, role, currentMonth.Year, currentMonth.Month);
            ShapeModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "shape", reuseValue) as ShapeModel;
            model.ShapeType = ShapeType.Rectangle;
            model.Fill = SchedulerDefaultThemeInfo.GetMonthViewNameSeparatorLineBrushResolved(this.Scheduler);
            model.Role = role;
            model.ReuseValue = null;

            return model;
        }
        #endregion ShapeModels

        #region TextModels
        private TextModel PrepareTextModelForDayNumber(DateTime currentDate, bool isLeadingDay, bool isTrailingDay, bool isSelectedDay, bool isToday,
            VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            // Role precedence is leading, then trailing, then today, then an ordinary day.
            SchedulerElementRole role = isLeadingDay ? SchedulerElementRole.MonthViewDayLeading :
                                        isTrailingDay ? SchedulerElementRole.MonthViewDayTrailing :
                                        isToday ? SchedulerElementRole.MonthViewDayToday :
                                        SchedulerElementRole.MonthViewDay;

            object reuseValue = currentDate.Day;
            ModelPath mp = new ModelPath(ModelType.Text, role, currentDate.Year, currentDate.Month, currentDate.Day, isLeadingDay, isTrailingDay);
            TextModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "text", reuseValue) as TextModel;
            model.Text = currentDate.Day.ToString();
            model.HorizontalAlignment = ContentHorizontalAlignment.Center;
            model.Background = Brushes.Instance.Transparent;
            model.Role = role;
            model.ReuseValue = reuseValue;
            model.IsSelected = isSelectedDay;

            // Leading and trailing days use their own brush and font even when they are today or
            // selected.
            if (isLeadingDay)
            {
                model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewLeadingDayTextBrushResolved(this.Scheduler);
                model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewLeadingDayFontInfoResolved(this.Scheduler);
            }
            else if (isTrailingDay)
            {
                model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewTrailingDayTextBrushResolved(this.Scheduler);
                model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewTrailingDayFontInfoResolved(this.Scheduler);
            }
            else
            {
                // For in-month days, today's text colour wins over the selected colour.
                if (isToday)
                {
                    model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewTodayTextBrushResolved(this.Scheduler);
                }
                else if (isSelectedDay)
                {
                    model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewSelectedDayTextBrushResolved(this.Scheduler);
                }
                else
                {
                    model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewDayTextBrushResolved(this.Scheduler);
                }

                // All in-month days share one font, whatever their colour.
                model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewDayFontInfoResolved(this.Scheduler);
            }

            return model;
        }

        private TextModel PrepareTextModelForActivity(Appointment appointment, DateTime currentDate,
            VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer, Thickness activityInnerPadding)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewDayAppointment;
            object reuseValue = currentDate.Day;
            Appointment appointmentToUse = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath mp = new ModelPath(ModelType.Text, role, currentDate.Year, currentDate.Month, currentDate.Day, false, false, appointmentToUse, appointment.OriginalStart.Ticks);
            TextModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "text", reuseValue) as TextModel;
            // The model shows the appointment's subject.
            model.Text = appointment.Subject;
            model.HorizontalAlignment = ContentHorizontalAlignment.Left;
            // Padding comes from the given thickness, truncated to whole numbers.
            model.PaddingLeft = (int)activityInnerPadding.Left;
            model.PaddingTop = (int)activityInnerPadding.Top;
            model.PaddingRight = (int)activityInnerPadding.Right;
            model.PaddingBottom = (int)activityInnerPadding.Bottom;
            model.Background = appointment.BackgroundBrush == null
                ? SchedulerDefaultThemeInfo.GetMonthViewDayActivityIndicatorBrushResolved(this.Scheduler) : appointment.BackgroundBrush;

            // The text colour is chosen to contrast with whichever background was picked.
            model.TextBrush = Brushes.Instance.GetContrastingBrush(model.Background);
            model.Role = role;
            model.ReuseValue = reuseValue;
            model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewAppointmentFontInfoResolved(this.Scheduler);
            // Long subjects are clipped at the end with an ellipsis.
            model.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            return model;
        }
        #endregion TextModels

        #region TimeSlotModel
        /// <summary>
        /// This method prepares a TimeSlot (or a DayCell) model for the current date
        /// </summary>
        /// <param name="currentDate">current date for which the model needs to be created</param>
        /// <param name="isLeadingDay">flag whether the current date is a leading day or not</param>
        /// <param name="isTrailingDay">flag whether the current date is a trailing day or not</param>
        /// <param name="isSelectedDay">flag whether the current date is a selected day or not</param>
        /// <param name="isToday">flag whether the current date is a today's date or not</param>
        /// <param name="hasActivity">flag whether the current date has appointments or not</param>
        /// <param name="visualModelMonthView">visual model of the entire month view</param>
        /// <param name="desiredLayer">layer of the parent model to insert this model in.</param>
        /// <returns>a created and initialized TimeSlot model</returns>
        private TimeSlotModel PrepareTimeSlotModel(DateTime currentDate, bool isLeadingDay, bool isTrailingDay, bool isSelectedDay, bool isToday,
            bool hasActivity, VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            // Uses the same role precedence as the day number text.
            SchedulerElementRole role = isLeadingDay ? SchedulerElementRole.MonthViewDayLeading :
                                        isTrailingDay ? SchedulerElementRole.MonthViewDayTrailing :
                                        isToday ? SchedulerElementRole.MonthViewDayToday :
                                        SchedulerElementRole.MonthViewDay;

            object reuseValue = currentDate.Day;
            ModelPath dayCellPath = new ModelPath(ModelType.TimeSlot, role, currentDate.Year, currentDate.Month, currentDate.Day, isLeadingDay, isTrailingDay);
            TimeSlotModel model = PrepareModel(this.Scheduler, visualModelMonthView, dayCellPath, desiredLayer, "timeslot", reuseValue) as TimeSlotModel;
            model.VerticalAlignment = ContentVerticalAlignment.Center;
            model.HorizontalAlignment = ContentHorizontalAlignment.Center;
            // The cell covers the whole calendar day, from its start to its end.
            model.Start = Utilities.StartOfDayFromDate(currentDate);
            model.End = Utilities.EndOfDayFromDate(currentDate);
            model.HasActivity = hasActivity;
            model.IsLeadingDay = isLeadingDay;
            model.IsToday = isToday;
            model.IsTrailingDay = isTrailingDay;
            // Leading and trailing cells are never marked selected.
            model.IsSelected = (isLeadingDay || isTrailingDay) ? false : isSelectedDay;

            model.Role = role;
            model.ReuseValue = reuseValue;

            // Background precedence is leading, trailing, selected, then ordinary; today has no
            // background of its own here.
            if (isLeadingDay)
            {
                model.Background = SchedulerDefaultThemeInfo.GetMonthViewLeadingDayBackgroundBrushResolved(this.Scheduler);
            }
            else if (isTrailingDay)
            {
                model.Background = SchedulerDefaultThemeInfo.GetMonthViewTrailingDayBackgroundBrushResolved(this.Scheduler);
            }
            else if (isSelectedDay)
            {
                model.Background = SchedulerDefaultThemeInfo.GetMonthViewSelectedDayBackgroundBrushResolved(this.Scheduler);
            }
            else
            {
                model.Background = SchedulerDefaultThemeInfo.GetMonthViewDayBackgroundBrushResolved(this.Scheduler);
            }

            return model;
        }
        #endregion TimeSlotModel

        #region MonthWeekNumberModel
        /// <summary>
        /// This method prepares a week number model for the current week
        /// </summary>
        /// <param name="currentMonth">month the week belongs to</param>
        /// <param name="weekNumber">number of the week</param>
        /// <param name="visualModelMonthView">visual model of the month view</param>
        /// <param name="desiredLayer">layer to insert this model in</param>
        /// <param name="availableWidth">width of the cell</param>
        /// <param name="availableHeight">height of the cell</param>
        /// <returns>a created and initialized week number model</returns>
        private MonthWeekNumberModel PrepareMonthWeekNumberModel(DateTime currentMonth, int weekNumber,
            VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer, double availableWidth, double availableHeight)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewWeekHeader;
            object reuseValue = weekNumber;
            // Keyed by month and week number, so each week row of a month has its own model.
            ModelPath mp = new ModelPath(ModelType.WeekNumber, role, currentMonth.Year, currentMonth.Month, (byte)weekNumber);
            MonthWeekNumberModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "monthweeknumber", reuseValue) as MonthWeekNumberModel;
            model.Text = weekNumber.ToString();
            model.VerticalAlignment = ContentVerticalAlignment.Center;
            model.HorizontalAlignment = ContentHorizontalAlignment.Left;
            model.Background = SchedulerDefaultThemeInfo.GetMonthViewWeekNumberBackgroundBrushResolved(this.Scheduler);
            model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewWeekNumberTextBrushResolved(this.Scheduler);

            model.Role = role;
            model.ReuseValue = reuseValue;
            model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewWeekNumberFontInfoResolved(this.Scheduler);

            return model;
        }
        #endregion MonthWeekNumberModel

        #region DayOfWeekHeaderModel
        private DayOfWeekHeaderModel PrepareDayOfWeekHeaderModel(DateTime currentMonth, int dayOfWeek, string[] dayOfWeekNames,
            VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewDayOfWeekHeader;
            object reuseValue = dayOfWeek;
            // Keyed by month and day of the week, so every month has its own set of day-of-week
            // headers.
            ModelPath mp = new ModelPath(ModelType.Header, role, currentMonth.Year, currentMonth.Month, (sbyte)dayOfWeek);
            DayOfWeekHeaderModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "dayofweekheader", reuseValue) as DayOfWeekHeaderModel;
            // dayOfWeek indexes dayOfWeekNames directly, so the array needs an entry for every
            // value used; ToUpper uses the current culture.
            model.Text = dayOfWeekNames[dayOfWeek].ToUpper();
            model.HorizontalAlignment = ContentHorizontalAlignment.Center;
            model.Background = SchedulerDefaultThemeInfo.GetMonthViewDayOfWeekHeaderBackgroundBrushResolved(this.Scheduler);
            model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewDayOfWeekHeaderTextBrushResolved(this.Scheduler);
            model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewDayOfWeekHeaderFontInfoResolved(this.Scheduler);

            model.Role = role;
            model.ReuseValue = reuseValue;

            return model;
        }
        #endregion DayOfWeekHeaderModel

        #region MonthNameModel
        /// <summary>
        /// This method prepares the month name model for the given currentMonth
        /// </summary>
        /// <param name="currentMonth">month whose name is shown</param>
        /// <param name="visualModelMonthView">visual model of the month view</param>
        /// <param name="desiredLayer">layer to insert this model in</param>
        /// <returns>a created and initialized month name model</returns>
        private MonthNameModel PrepareMonthNameModel(DateTime currentMonth, VisualModelMonthView visualModelMonthView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.MonthViewMonthHeader;
            object reuseValue = null;
            ModelPath mp = new ModelPath(ModelType.Header, role, currentMonth.Year, currentMonth.Month);
            MonthNameModel model = PrepareModel(this.Scheduler, visualModelMonthView, mp, desiredLayer, "monthname", reuseValue) as MonthNameModel;
            // Uses the same year-month formatter as the navigation header text.
            model.Text = visualModelMonthView.MonthInfo.GetFormattedYearMonth(currentMonth);
            model.FontInfo = SchedulerDefaultThemeInfo.GetMonthViewNameFontInfoResolved(this.Scheduler);
            model.HorizontalAlignment = ContentHorizontalAlignment.Left;
            model.VerticalAlignment = ContentVerticalAlignment.Top;
            // The theme margin is applied as the model's padding, truncated to whole numbers.
            Thickness margin = SchedulerDefaultThemeInfo.GetMonthViewNameMarginResolved(this.Scheduler);
            model.PaddingLeft = (int)margin.Left;
            model.PaddingTop = (int)margin.Top;
            model.PaddingRight = (int)margin.Right;
            model.PaddingBottom = (int)margin.Bottom;
            model.Background = SchedulerDefaultThemeInfo.GetMonthViewNameBackgroundBrushResolved(this.Scheduler);
            model.TextBrush = SchedulerDefaultThemeInfo.GetMonthViewNameTextBrushResolved(this.Scheduler);

            model.Role = role;
            model.ReuseValue = reuseValue;

            return model;
        }
        #endregion MonthNameModel

        #endregion Prepare Models

        #region ProcessLayout
        /// <summary>
        /// This method tranforms the GridLayoutItemRect for each model descendant inside the layout into a position 
        /// depending on the control's scrolling mode(Horizontal vs Vertical). It also relativizes the GridLayoutItemRect in the 
        /// overallGridLayoutRect. This method is recursive
        /// </summary>
        /// <param name="gridLayout">layout whose item rects were just calculated</param>
        /// <param name="overallGridLayoutRect">The rect of the grid layout relative to which the items are positioned</param>
        /// <param name="visualModelMonthView">visual model of the month view</param>
        private void ProcessGridLayout(GridLayout gridLayout, Rect overallGridLayoutRect, VisualModelMonthView visualModelMonthView)
        {
            // Each item's rect is relative to its own grid, so the parent grid's origin is added
            // to it.
            foreach (GridLayoutItem item in gridLayout.LayoutItems)
            {
                Rect itemLayoutRect = item.LayoutRect;
                double itemLeft = itemLayoutRect.Left + overallGridLayoutRect.Left;
                // Example: a month at top 600 with a day cell at (50, 40) gives the nested grid an
                // origin of (50, 640); a day number at (0, 10) inside it ends up at (50, 650).
                double itemTop = itemLayoutRect.Top + overallGridLayoutRect.Top;
                // A nested grid recurses with its absolute origin and its own item size, and its
                // items are offset from there.
                if (item.Item is GridLayout)
                {
                    // Child grid layouts are positioned at the item's location with the size of the item's rect
                    ProcessGridLayout( item.Item as GridLayout, new Rect( itemLeft, itemTop, RectUtil.Size( itemLayoutRect ) ), visualModelMonthView );
                }
                else
                {
                    ModelBase model = item.Item as ModelBase;
                    // Leaf models get their absolute position and their unchanged item width and
                    // height.
                    PositionModel(model, Scheduler, visualModelMonthView, itemLeft, itemTop, itemLayoutRect.Width, itemLayoutRect.Height);
                }
            }
        }
        #endregion ProcessLayout
        #endregion Private Methods
    }
}
