/*
 * Lays out the agenda view for one layout pass. It starts from the current vertical scroll offset
 * and finds the agenda day there, then collects the following days until the pass's bottom edge or
 * the end of the agenda range. It records that span on the visual model and asks the data source
 * for appointments in it. Next it removes models that no longer apply. For each visible day it
 * then positions a day header and a five-row grid block per appointment. CalculateOverride drives
 * the pass and keeps the pass data in a property that the helper methods read, so they only work
 * during CalculateOverride. When no day lies at the scroll offset, a centred no-events message is
 * shown instead.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;
using Infragistics.Layout;


namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Agenda-mode visibility engine: writes the VisualModelAgendaView, creating, positioning and
    /// removing models, while the spatial engine only supplies sizes such as margins, row heights
    /// and column widths.
    /// </summary>
    internal class VisibilityEngineAgendaView : VisibilityEngine
    {
        internal VisibilityEngineAgendaView(Scheduler scheduler) : base(scheduler)
        {
        }

        /// <summary>
        /// Order matters here. The visible days must be computed before they are copied to the
        /// LastLayout fields and before the appointment query reads FirstVisibleDay and
        /// LastVisibleDay. Stale models are removed before new ones are positioned.
        /// RunningScrollOffsetY is advanced day by day so that each day is placed directly below
        /// the previous one.
        /// </summary>
        internal override void CalculateOverride(VisualModel visualModel, SpatialEngine spatialEngine, LayoutPassData layoutpassData, bool forceRefresh)
        {
            // The Visibility/Visual Navigation Engine is responsible for determining what model should be visible
            // and where they should be positioned that Scheduler should display on the next repaint.
            // Note: It is important to note the VisibilityEngine/VisualNavigationEngine WRITES Scheduler's VisualModel.
            //
            // The Visibility Engine is supposed to force all changes in the state of the
            // Scheduler (via Scheduler.VisualModel) at this time.  Spatial Engine is not
            // allowed to modify the VisualModel.

            // Get the things we need out of the method parameters
            
            var agendaViewModel = visualModel as VisualModelAgendaView;
            // Kept in a property because CreateAndPositionModelsForDay, HideNonVisibleModels,
            // QueryAppointmentsInCurrentDateRange and UpdateVisibleDays all read this pass's
            // scroll offset, bottom edge, appointment dictionary and AreAnyDatesVisible flag from
            // it.
            LayoutPassDataAgendaView = layoutpassData as LayoutPassDataAgendaView;
            var agendaInfo = agendaViewModel.AgendaInfo;
            // store the version of the agenda info before we layout so 
            // we know if the version i will store is different
            var llasiv = agendaViewModel.LastLayoutAgendaInfoVersion;
            // The new version is written now, but the old one is passed to HideNonVisibleModels
            // below. When the two differ, every date-bound model fails that check and is removed,
            // so the whole visible range is rebuilt from the changed agenda info.
            agendaViewModel.LastLayoutAgendaInfoVersion = agendaInfo.Version;

            try
            {
                // Refreshes stay suspended while models are written; the finally block clears the
                // flag again even if layout throws, so the scheduler cannot be left suspended.
                this.Scheduler.RefreshSuspended = true;

                // get the day at our scroll offset and ensure
                // that the scroll offset is on the start of an item
                var firstDayMaybe = agendaInfo.GetDayContainingScrollOffset(LayoutPassDataAgendaView.RunningScrollOffsetY);
                var firstDay = System.DateTime.Now;

                List<System.DateTime> visibleDays = null;
                int firstDayScrollOffset;

                // No value means no agenda day covers the scroll offset. AreAnyDatesVisible then
                // becomes false, which drives the message path below and makes
                // HideNonVisibleModels drop every date model except the message.
                if (firstDayMaybe.HasValue)
                {
                    LayoutPassDataAgendaView.AreAnyDatesVisible = true;
                    firstDay = firstDayMaybe.Value;
                    firstDayScrollOffset = agendaInfo.GetScrollOffsetOfDay(firstDay);

                    // if the scroll offset that we found is less than then
                    // the current offset, reset it
                    if (firstDayScrollOffset < LayoutPassDataAgendaView.RunningScrollOffsetY) {
                        // Snaps the running offset back to the top of the day. Example: scrolled
                        // to 130 inside a day that starts at 100, the offset becomes 100, so that
                        // day's header is laid out from its own top and partly sits above the
                        // viewport.
                        LayoutPassDataAgendaView.RunningScrollOffsetY = firstDayScrollOffset;
                    }

                    // Besides returning the days, this sets FirstVisibleDay, LastVisibleDay,
                    // TotalVisibleDays and the scroll-offset bounds on the model. The snapshot and
                    // the query that follow read those values.
                    visibleDays = UpdateVisibleDays(firstDay, firstDayScrollOffset, agendaInfo, agendaViewModel );
                }
                else
                {
                    LayoutPassDataAgendaView.AreAnyDatesVisible = false;
                }
                

                var lastLayoutVisibleDates = new List<DateTime>();
                
                if (LayoutPassDataAgendaView.AreAnyDatesVisible)
                {
                    // Keeps a copy of this layout's visible range on the model, separate from the
                    // live FirstVisibleDay and LastVisibleDay fields.
                    agendaViewModel.LastLayoutFirstVisibleDay = agendaViewModel.FirstVisibleDay;
                    agendaViewModel.LastLayoutLastVisibleDay = agendaViewModel.LastVisibleDay;
                    agendaViewModel.LastLayoutVisibleDays.Clear();
                    agendaViewModel.LastLayoutVisibleDays.AddRange(visibleDays);
                }
                else
                {
                    // DateTime.MinValue and an empty list mark that the last layout showed no
                    // dates.
                    agendaViewModel.LastLayoutFirstVisibleDay = DateTime.MinValue;
                    agendaViewModel.LastLayoutLastVisibleDay = DateTime.MinValue;
                    agendaViewModel.LastLayoutVisibleDays.Clear();
                }

                // Next, we tell the data source about the visible dates.
                if (LayoutPassDataAgendaView.AreAnyDatesVisible)
                {
                    // Replaces the pass's appointment dictionary; CreateAndPositionModelsForDay
                    // looks appointments up there by date key, so this call has to come before the
                    // per-day loop.
                    QueryAppointmentsInCurrentDateRange(agendaViewModel);
                }

                // hide non-visible models
                this.HideNonVisibleModels(agendaViewModel, SchedulerLayerController, llasiv);

                // visibleDays is null only when no day lies at the scroll offset, and that case
                // shows the no-events message.
                if (visibleDays != null)
                {
                    // Create x number of models for each day in which there are events to show.
                    // The layout should start on the visible day and keep looking forward until
                    // the spot are all filled.

                    // for each day that we just retrieved consult the events and create models
                    foreach (DateTime currentDay in visibleDays)
                    {
                        // The metrics supply both the day's scroll extent, used to advance the
                        // offset, and the cap on how many appointments the day may draw.
                        AgendaDayMetrics dayMetrics = agendaInfo.GetDayMetrics(currentDay);

                        if (!lastLayoutVisibleDates.Contains(currentDay))
                        {
                            // Positions the day's models at the current RunningScrollOffsetY,
                            // which is the top of this day.
                            this.CreateAndPositionModelsForDay(currentDay, dayMetrics, agendaViewModel, spatialEngine as SpatialEngineAgendaView);
                        }

                        // Advances by the day's extent even when the day drew nothing, so each day
                        // keeps its reserved space. Example: a day at 100 with extent 250 puts the
                        // next day's top at 350.
                        LayoutPassDataAgendaView.RunningScrollOffsetY += dayMetrics.ScrollExtent;
                    }
                }
                else
                {
                    // Reached only when no day lies at the scroll offset; HideNonVisibleModels
                    // keeps the message model in that case and reuses it.
                    DisplayNoEventsMessage(agendaViewModel);
                }
            }
            finally
            {
                this.Scheduler.RefreshSuspended = false;
            }
        }

        /// <summary>
        /// Gives the base engine the agenda-specific pass data that CalculateOverride casts back at
        /// the start of each pass.
        /// </summary>
        internal override LayoutPassData CreateLayoutPassData(VisualModel visualModel)
        {
            return new LayoutPassDataAgendaView(visualModel);
        }

        internal override SchedulerViewMode ViewModePublic { get { return SchedulerViewMode.AgendaView; } }
        /// <summary>
        /// Current pass data, replaced at the start of every CalculateOverride.
        /// </summary>
        private LayoutPassDataAgendaView LayoutPassDataAgendaView { get; set; }


        /// <summary>
        /// Creates and positions models for a day.
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="dayMetrics"></param>
        /// <param name="visualModel"></param>
        /// <param name="spatialEngine"></param>
        private void CreateAndPositionModelsForDay(DateTime currentDay, AgendaDayMetrics dayMetrics, VisualModelAgendaView visualModel, SpatialEngineAgendaView spatialEngine)
        {
            // get our agenda info
            int scrollAreaWidth = (int)visualModel.ScrollAreaActualVisibleWidth;
            // The truncated width set just above is shared by the day header, its separator and
            // the appointment grid, so all of them line up on the same right edge.
            var agendaInfo = visualModel.AgendaInfo;

            // get the appointments for the date
            List<Appointment> appointments;
            // A day with no dictionary entry draws nothing, not even its header; the caller still
            // advances the offset by the day's extent.
            if (!this.LayoutPassDataAgendaView.Appointments.TryGetValue(Utilities.DictionaryKeyFromDate(currentDay), out appointments))
                return;

            // determine how much to give to the appointments based on what we will accommodate
            int apptsCountToPosition = Math.Min(appointments.Count, dayMetrics.TotalAppointments);
            // The count is capped by the day's metrics so the day never draws more rows than its
            // extent reserves. Example: 7 appointments, TotalAppointments 5 and AppointmentHeight
            // 40 give 5 positioned appointments in a 200-pixel grid.
            int apptsHeight = apptsCountToPosition * agendaInfo.AppointmentHeight;

            // first create and layout the header
            if ( agendaInfo.DayHeaderHeight > 0 )
            {
                // The header sits at the top of the day, before the grid offset computed below.
                int runningOffsetY = this.LayoutPassDataAgendaView.RunningScrollOffsetY;
                var headerModel = this.PrepareAgendaDayHeaderModel(currentDay, visualModel, visualModel.HeaderLayer, spatialEngine);
                PositionModel( headerModel, this.Scheduler, visualModel, 0, runningOffsetY, scrollAreaWidth, agendaInfo.DayHeaderHeight);
                runningOffsetY += agendaInfo.DayHeaderHeight;

                // Day header separators take a null appointment, so their model path depends only
                // on role and date.
                var hsep = PrepareShapeModelForHorizontalSeparator(currentDay, null, false, visualModel, visualModel.HeaderDecoratorLayer,
                    SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderSeparatorLineBrushResolved(this.Scheduler), 
                    SchedulerElementRole.AgendaDayHeaderHorizontalSeparator);

                int hsepHeight = spatialEngine.DayHeaderSeparatorLineHeight;
                // Moving up by the separator height puts the line inside the header's bottom edge.
                // Example: header at 100 with height 30 and a 1-pixel line: the line is drawn at
                // 129.
                runningOffsetY -= hsepHeight;
                PositionModel(hsep, this.Scheduler, visualModel, 0, runningOffsetY, scrollAreaWidth, hsepHeight);
            }

            // set up our layout
            int i = this.LayoutPassDataAgendaView.RunningScrollOffsetY + agendaInfo.DayHeaderHeight;
            // Every appointment takes five rows: top margin, first text row, second text row,
            // bottom margin and the separator line.
            int ROWS_PER_APPT = 5;
            int numRows = ROWS_PER_APPT * apptsCountToPosition;
            // Three columns: times on the left, the colour bar in the middle, and subject and
            // location on the right.
            int COLUMNS_PER_APPT = 3;
            // The grid is sized to the scroll area width and the total appointment height. The
            // item rectangles it computes are relative to its own origin, so the vertical offset
            // of the day is added when the items are positioned.
            GridLayout layout = GridLayout.CreateStarGrid(new Infragistics.Portable.Size(scrollAreaWidth, apptsHeight), numRows, COLUMNS_PER_APPT);

            // initialize the col metrics
            // CONSIDER: we could make the strings to show fixed width... since they will always be the same width. 
            // scroll area, etc. are flexible.  Leaning TOWARD not doing this because then the col won't be sized well if 
            // the text is localized in different languages.
            layout.ColumnDefinitions[ 0 ].Width = new GridLength((double)spatialEngine.TimeAreaWidth, GridUnitType.Pixel);
            // Only columns 0 and 1 get fixed pixel widths; column 2 keeps the width that
            // CreateStarGrid gave it, so the subject and location column takes the remaining
            // space.
            layout.ColumnDefinitions[ 1 ].Width = new GridLength(Utilities.ToPixelUnits(4.0), GridUnitType.Pixel);

            // initialize the row metrics
            for (int row = 0; row < numRows; row += ROWS_PER_APPT)
            {
                // Row heights repeat in a fixed pattern for each block of five rows, one block per
                // appointment.
                layout.RowDefinitions[ row + 0 ].Height = new GridLength((double)spatialEngine.AppointmentMargin.Top, GridUnitType.Pixel);
                layout.RowDefinitions[ row + 1 ].Height = new GridLength((double)spatialEngine.AppointmentRow1Height, GridUnitType.Pixel);
                layout.RowDefinitions[ row + 2 ].Height = new GridLength((double)spatialEngine.AppointmentRow2Height, GridUnitType.Pixel);
                layout.RowDefinitions[ row + 3 ].Height = new GridLength((double)spatialEngine.AppointmentMargin.Bottom, GridUnitType.Pixel);
                layout.RowDefinitions[ row + 4 ].Height = new GridLength((double)spatialEngine.AppointmentSeparatorLineHeight, GridUnitType.Pixel);
            }

            // create the models for the appts and slot them into the grid
            for (int i2 = 0; i2 < apptsCountToPosition; i2++)
            {
                Appointment appointment = appointments[ i2 ];
                // True when the appointment starts or ends on another date. Example: Monday 22:00
                // to Tuesday 02:00 is drawn on both days, and this is true on each of them.
                bool appointmentSpansDays = appointment.Start.Date != currentDay.Date || appointment.End.Date != currentDay.Date;
                bool isAppointmentSelected = appointment.IsSameAs(this.Scheduler.SelectedAppointment);
                // A selected appointment is highlighted only on the day equal to SelectedDate, so
                // an appointment spanning several days shows the highlight once.
                if (isAppointmentSelected)
                {
                    if (currentDay.Date != Scheduler.SelectedDate.Date)
                        isAppointmentSelected = false;
                }

                // create the models
                var apptShape = this.PrepareShapeModelForApptArea(currentDay, appointment, isAppointmentSelected, visualModel, visualModel.ContentLayer);
                var apptStartTimeText = this.PrepareAgendaApptStartTimeModel(currentDay, appointment, isAppointmentSelected, appointmentSpansDays, visualModel, visualModel.DecoratorLayer, spatialEngine);
                var apptEndTimeText = this.PrepareAgendaApptEndTimeModel(currentDay, appointment, isAppointmentSelected, appointmentSpansDays, visualModel, visualModel.DecoratorLayer, spatialEngine);
                var apptSubjectText = this.PrepareAgendaApptSubjectModel(currentDay, appointment, isAppointmentSelected, visualModel, visualModel.DecoratorLayer, spatialEngine);
                var apptLocationText = this.PrepareAgendaApptLocationModel(currentDay, appointment, isAppointmentSelected, visualModel, visualModel.DecoratorLayer, spatialEngine);
                var apptColorBar = this.PrepareShapeModelForColorBar(currentDay, appointment, isAppointmentSelected, visualModel, visualModel.HeaderDecoratorLayer);
                var apptSep = this.PrepareShapeModelForHorizontalSeparator(currentDay, appointment, isAppointmentSelected, visualModel, visualModel.HeaderDecoratorLayer,
                    SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSeparatorLineBrushResolved(this.Scheduler),
                    SchedulerElementRole.AgendaApptHorizontalSeparator);

                // Add the models to the layout... these get layout when we call Recalculate below
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptShape).InGridLocation(i2 * ROWS_PER_APPT + 0, 0, ROWS_PER_APPT, COLUMNS_PER_APPT));
                // The area shape added above covers the whole five-row, three-column block. The
                // start time goes in the first text row of column 0, and the end time goes in the
                // row under it.
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptStartTimeText).InGridLocation(i2 * ROWS_PER_APPT + 1, 0, 1, 1));
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptEndTimeText).InGridLocation(i2 * ROWS_PER_APPT + 2, 0, 1, 1));

                // Subject and location fill the two text rows of the star column.
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptSubjectText).InGridLocation(i2 * ROWS_PER_APPT + 1, 2, 1, 1));
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptLocationText).InGridLocation(i2 * ROWS_PER_APPT + 2, 2, 1, 1));

                // The colour bar covers both text rows in the narrow middle column, and the
                // separator covers the last row across all three columns.
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptColorBar).InGridLocation(i2 * ROWS_PER_APPT + 1, 1, 2, 1));
                layout.LayoutItems.Add(GridLayoutItem.CreateForItem(apptSep).InGridLocation(i2 * ROWS_PER_APPT + 4, 0, 1, 3));
            }

            // do the grid layout
            layout.RecalculateGridLayoutItemRectsIfNecessary( true );

            // Each laid-out item is positioned in scroll coordinates: the grid-relative top plus
            // i, which is the day's top offset plus the day header height.
            foreach (var item in layout.LayoutItems)
            {
                var rect = item.LayoutRect;
                double pctLeft = rect.Left;
                double pctTop = rect.Top + i;

                // Every item added above is a model, so this cast yields the model that
                // PrepareModel returned.
                ModelBase item1 = item.Item as ModelBase;
                this.PositionModel(item1, this.Scheduler, visualModel, pctLeft, pctTop, rect.Width, rect.Height);
            }
           
        }

        /// <summary>
        /// Centres the no-events message in the available scroll area.
        /// </summary>
        private void DisplayNoEventsMessage(VisualModelAgendaView visualModel)
        {
            // Today's date only serves as the date part of the message model's path.
            var txt = PrepareTextModelForNoEventsMessage(System.DateTime.Now.Date, visualModel, visualModel.ContentLayer);

            // Five extra wide characters are measured along with the text, so the width reserved
            // for the message is larger than the text itself.
            var msgWidthHeight = this.Scheduler.NativeView.MeasureString(txt.Text + "WWWWW", SchedulerDefaultThemeInfo.GetAgendaViewMessageFontInfoResolved(this.Scheduler), SchedulerElementRole.AgendaViewMessage);
            // Worked example: available width 400 and measured width 120 give (400 - 125) / 2 =
            // 137; available height 300 and measured height 20 give (300 - 20) / 2 = 140. Both use
            // integer division.
            int msgWidth = (int)visualModel.ScrollAreaAvailableWidth - ((int)(msgWidthHeight.Width) + 5);
            int msgHeight = (int)visualModel.ScrollAreaAvailableHeight - (int)msgWidthHeight.Height;

            msgWidth /= 2;
            msgHeight /= 2;

            PositionModel(txt, this.Scheduler, visualModel, msgWidth, msgHeight, msgWidthHeight.Width, msgWidthHeight.Height);
        }

        /// <summary>
        /// Hides non visible models
        /// </summary>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="schedulerLayerController"></param>
        /// <param name="lastLayoutAgendaInfoVersion"></param>
        private void HideNonVisibleModels(VisualModelAgendaView visualModelAgendaView, SchedulerLayerController schedulerLayerController, int lastLayoutAgendaInfoVersion)
        {
            // Each model is checked in turn and removed through the layer controller if it fails
            // any check. Within a layer, a model is kept only if it passes every check.
            foreach (SchedulerLayer layer in visualModelAgendaView.SchedulerLayers)
            {
                // Cleaning is suspended while the loop walks KeyList and RemovedList by index with
                // a count taken up front. It is turned back on once the layer has been checked.
                layer.SuspendCleaning = true;

                int modelCount = layer.KeyList.Count;
                for (int i = 0; i < modelCount; i++)
                {
                    // Entries already flagged as removed are skipped.
                    if (layer.RemovedList[i])
                        continue;

                    ModelPath path = layer.KeyList[i];
                    // Models whose path carries no date are never removed here.
                    if (path.IsNonDatePath)
                        continue;

                    bool modelIsValid = true;
                    // With no dates visible, every date model except the no-events message is
                    // removed. With dates visible, the message itself is removed.
                    if (!this.LayoutPassDataAgendaView.AreAnyDatesVisible)
                    {
                        if (path.Role == SchedulerElementRole.AgendaViewMessage)
                            continue;

                        modelIsValid = false;
                    }
                    else if (path.Role == SchedulerElementRole.AgendaViewMessage)
                    {
                        modelIsValid = false;
                    }

                    if (modelIsValid)
                    {
                        // Any change in agenda info version since the previous layout invalidates
                        // every remaining date model.
                        if (lastLayoutAgendaInfoVersion != visualModelAgendaView.AgendaInfo.Version)
                        {
                            modelIsValid = false;
                        }
                    }

                    if (modelIsValid)
                    {
                        // The path refers to an appointment that no longer resolves, so its model
                        // is removed.
                        if (path.Appointment != null && path.AppointmentResolved == null)
                        {
                            modelIsValid = false;
                        }
                        else
                        {
                            Appointment appt = path.AppointmentResolved;
                            if (appt != null)
                            {
                                // Models of appointments that have no data source, or belong to a
                                // data source the scheduler no longer uses, are removed.
                                if (appt.DataSource == null || appt.DataSource != this.Scheduler.DataSource)
                                {
                                    modelIsValid = false;
                                }
                                else if (appt.IsOccurrence && appt.IsVariance)
                                {
                                    // A modified occurrence whose start moved is removed once.
                                    // Storing the new start on the path means the next pass
                                    // compares against it and keeps the model.
                                    if (appt.Start != path.LastStartDate)
                                    {
                                        modelIsValid = false;
                                        path.LastStartDate = appt.Start;
                                    }
                                }
                            }
                        }
                    }

                    if (modelIsValid)
                    {
                        System.DateTime pathDate = new System.DateTime(path.Year, path.Month, path.Day);
                        // Day headers and their separators are removed when headers are turned off
                        // (height 0) or when the agenda no longer contains that date.
                        if (path.Role == SchedulerElementRole.AgendaViewDayHeader ||
                            path.Role == SchedulerElementRole.AgendaDayHeaderHorizontalSeparator)
                        {
                            if (visualModelAgendaView.AgendaInfo.DayHeaderHeight == 0)
                            {
                                modelIsValid = false;
                            }
                            else if (!visualModelAgendaView.AgendaInfo.ContainsDate(pathDate))
                            {
                                modelIsValid = false;
                            }
                        }
                    }

                    if ( modelIsValid )
                    {
                        DateTime pathDate = new System.DateTime(path.Year, path.Month, path.Day);
                        // Any model dated before the first or after the last visible day is
                        // removed; models inside the range stay and are repositioned.
                        if (pathDate < visualModelAgendaView.FirstVisibleDay)
                        {
                            modelIsValid = false;
                        }
                        else if (pathDate > visualModelAgendaView.LastVisibleDay)
                        {
                            modelIsValid = false;
                        }
                    }


                    if (!modelIsValid)
                    {
                        schedulerLayerController.RemoveModel(path, visualModelAgendaView);
                    }
                }

                layer.SuspendCleaning = false;
            }
        }

        /// <summary>
        /// Prepares an agenda day header model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="spatialEngine"></param>
        /// <returns></returns>
        private AgendaDayHeaderModel PrepareAgendaDayHeaderModel(DateTime currentDay, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, SpatialEngineAgendaView spatialEngine)
        {
            // The header path holds only type, role and date, so each date has one header model;
            // the date itself is stored as its reuse value.
            SchedulerElementRole role = SchedulerElementRole.AgendaViewDayHeader;
            object reuseValue = currentDay;
            ModelPath path = new ModelPath(ModelType.Header, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false);

            // The model is identified by this path, which is the same key HideNonVisibleModels
            // uses to remove it.
            AgendaDayHeaderModel theAgendaDayHeaderModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "agendadayheader", reuseValue) as AgendaDayHeaderModel;
            theAgendaDayHeaderModel.Text = visualModelAgendaView.AgendaInfo.FormatDayOfWeekAndAndDate(currentDay);
            theAgendaDayHeaderModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderFontInfoResolved(this.Scheduler);
            theAgendaDayHeaderModel.HorizontalAlignment = ContentHorizontalAlignment.Left;
            // The spatial engine's margins are truncated to whole pixels and applied as padding.
            theAgendaDayHeaderModel.PaddingLeft = (int)spatialEngine.DayHeaderMargin.Left;
            theAgendaDayHeaderModel.PaddingRight = (int)spatialEngine.DayHeaderMargin.Right;
            theAgendaDayHeaderModel.PaddingTop = (int)spatialEngine.DayHeaderMargin.Top;
            theAgendaDayHeaderModel.PaddingBottom = (int)spatialEngine.DayHeaderMargin.Bottom;
            theAgendaDayHeaderModel.Background = SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderBackgroundBrushResolved(this.Scheduler);
            theAgendaDayHeaderModel.TextBrush = SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderTextBrushResolved(this.Scheduler);
            theAgendaDayHeaderModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            theAgendaDayHeaderModel.Role = role;
            theAgendaDayHeaderModel.ReuseValue = reuseValue;
            return theAgendaDayHeaderModel;

        }

        /// <summary>
        /// Prepares an agenda appointment end time model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="appointmentSpansDays"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="spatialEngine"></param>
        /// <returns></returns>
        private AgendaApptEndTimeModel PrepareAgendaApptEndTimeModel(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, bool appointmentSpansDays, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, SpatialEngineAgendaView spatialEngine)
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptEndTime;
            object reuseValue = null;
            // An occurrence that was never modified is keyed by its recurrence root plus its
            // original start ticks, so each occurrence still gets its own path while sharing the
            // root.
            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath path = new ModelPath(ModelType.Time, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);

            AgendaApptEndTimeModel theAgendaApptEndTimeModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "agendaapptendtime", reuseValue) as AgendaApptEndTimeModel;

            // All-day appointments show no end time; the start time column shows the all-day label
            // instead.
            if (appointment.IsAllDay)
            {
                theAgendaApptEndTimeModel.Text = "";
            }
            else
            {
                if ( appointmentSpansDays )
                {
                    // For an appointment spanning days, the end time is shown only on the date of
                    // the adjusted end. The other days of the span leave this row blank.
                    var adjust = appointment.Start;
                    adjust = DateUtils.AdjustEndForRangeComparison(adjust.Date, appointment.End);

                    if (adjust.Date == currentDay.Date)
                    {
                       theAgendaApptEndTimeModel.Text = visualModelAgendaView.AgendaInfo.FormatShortTime(appointment.End);
                    }
                    else
                    {
                        theAgendaApptEndTimeModel.Text = "";
                    }
                }
                else
                {
                    // For a single-day appointment, the end time is always shown.
                    theAgendaApptEndTimeModel.Text = visualModelAgendaView.AgendaInfo.FormatShortTime(appointment.End);
                }                
            }  

            theAgendaApptEndTimeModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeFontInfoResolved(this.Scheduler);
            theAgendaApptEndTimeModel.HorizontalAlignment = ContentHorizontalAlignment.Right;
            // The right padding keeps the right-aligned time a fixed gap away from the colour bar
            // column.
            theAgendaApptEndTimeModel.PaddingRight = spatialEngine.ColorBarHorzSpacing;
            theAgendaApptEndTimeModel.IsSelected = isAppointmentSelected;
            theAgendaApptEndTimeModel.Background = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeSelectedBackgroundBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeBackgroundBrushResolved(this.Scheduler);
            theAgendaApptEndTimeModel.TextBrush = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeSelectedTextBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeTextBrushResolved(this.Scheduler);
            theAgendaApptEndTimeModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            theAgendaApptEndTimeModel.Role = role;
            theAgendaApptEndTimeModel.ReuseValue = reuseValue;
            return theAgendaApptEndTimeModel;

        }

        /// <summary>
        /// Prepares an agenda appointment location model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="spatialEngine"></param>
        /// <returns></returns>
        private AgendaApptLocationModel PrepareAgendaApptLocationModel(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, SpatialEngineAgendaView spatialEngine)  
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptLocation;
            object reuseValue = null;
            // Uses the same root-and-ticks keying as the other appointment models, so all of an
            // occurrence's models share date and appointment identity.
            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath path = new ModelPath(ModelType.Text, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);

            AgendaApptLocationModel theAgendaApptLocationModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "agendaapptlocation", reuseValue) as AgendaApptLocationModel;
            // The location takes the second text row in the grid block.
            theAgendaApptLocationModel.Text = appointment.Location;
            theAgendaApptLocationModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationFontInfoResolved(this.Scheduler);
            theAgendaApptLocationModel.HorizontalAlignment = ContentHorizontalAlignment.Left;
            theAgendaApptLocationModel.PaddingLeft = spatialEngine.ColorBarHorzSpacing;
            theAgendaApptLocationModel.PaddingRight = (int)Utilities.ToPixelUnits(6.0);
            theAgendaApptLocationModel.IsSelected = isAppointmentSelected;
            theAgendaApptLocationModel.Background = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationSelectedBackgroundBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationBackgroundBrushResolved(this.Scheduler);
            theAgendaApptLocationModel.TextBrush = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationSelectedTextBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationTextBrushResolved(this.Scheduler);
            theAgendaApptLocationModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            theAgendaApptLocationModel.Role = role;
            theAgendaApptLocationModel.ReuseValue = reuseValue;
            return theAgendaApptLocationModel;

        }

        /// <summary>
        /// Prepares an agenda appointment start time model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="appointmentSpansDays"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="spatialEngine"></param>
        /// <returns></returns>
        private AgendaApptStartTimeModel PrepareAgendaApptStartTimeModel(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, bool appointmentSpansDays, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, SpatialEngineAgendaView spatialEngine)  
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptStartTime;
            object reuseValue = null;
            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath path = new ModelPath(ModelType.Time, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);

            AgendaApptStartTimeModel theAgendaApptStartTimeModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "agendaapptstarttime", reuseValue) as AgendaApptStartTimeModel;

            // All-day appointments show the localized all-day label in place of a start time.
            if (appointment.IsAllDay)
            {
                theAgendaApptStartTimeModel.Text = Scheduler.GetString("LIT_AgendaStartTime_AllDay");
            }
            else
            {
                if ( appointmentSpansDays ) 
                {
                   // Example for Monday 22:00 to Wednesday 02:00: Monday shows the start time;
                   // Tuesday's adjusted end is not Tuesday, so it shows the all-day label;
                   // Wednesday shows the localized ends label, with the end time in the row below.
                   if ( appointment.Start.Date == currentDay.Date )
                   {
                      theAgendaApptStartTimeModel.Text = visualModelAgendaView.AgendaInfo.FormatShortTime(appointment.Start);
                   }
                   else
                   {
                       var adjust = appointment.Start;
                       adjust = DateUtils.AdjustEndForRangeComparison(adjust.Date, appointment.End);

                       if (adjust.Date != currentDay.Date)
                           theAgendaApptStartTimeModel.Text = Scheduler.GetString("LIT_AgendaStartTime_AllDay");
                       else
                           theAgendaApptStartTimeModel.Text = Scheduler.GetString("LIT_AgendaStartTime_Ends");
                   }
                }
                else
                {
                    // For a single-day appointment, the start time is always shown.
                    theAgendaApptStartTimeModel.Text = visualModelAgendaView.AgendaInfo.FormatShortTime(appointment.Start);
                }                
            }  

            theAgendaApptStartTimeModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeFontInfoResolved(this.Scheduler);
            theAgendaApptStartTimeModel.HorizontalAlignment = ContentHorizontalAlignment.Right;
            theAgendaApptStartTimeModel.PaddingRight = spatialEngine.ColorBarHorzSpacing;
            theAgendaApptStartTimeModel.IsSelected = isAppointmentSelected;
            theAgendaApptStartTimeModel.Background = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeSelectedBackgroundBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeBackgroundBrushResolved(this.Scheduler);
            theAgendaApptStartTimeModel.TextBrush = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeSelectedTextBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeTextBrushResolved(this.Scheduler);
            theAgendaApptStartTimeModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            theAgendaApptStartTimeModel.Role = role;
            theAgendaApptStartTimeModel.ReuseValue = reuseValue;
            return theAgendaApptStartTimeModel;

        }

        /// <summary>
        /// Prepares an agenda subject model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="spatialEngine"></param>
        /// <returns></returns>
        private AgendaApptSubjectModel PrepareAgendaApptSubjectModel(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, SpatialEngineAgendaView spatialEngine)
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptSubject;
            object reuseValue = null;
            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            // Keyed by the same appointment identity and date as the time models, but with its own
            // role, so each model has a distinct path.
            ModelPath path = new ModelPath(ModelType.Time, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);

            AgendaApptSubjectModel theAgendaApptSubjectModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "agendaapptsubject", reuseValue) as AgendaApptSubjectModel;
            // The subject takes the first text row of the star column, beside the start time.
            theAgendaApptSubjectModel.Text = appointment.Subject;
            theAgendaApptSubjectModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectFontInfoResolved(this.Scheduler);
            theAgendaApptSubjectModel.HorizontalAlignment = ContentHorizontalAlignment.Left;
            theAgendaApptSubjectModel.IsSelected = isAppointmentSelected;
            theAgendaApptSubjectModel.Background = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectSelectedBackgroundBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectBackgroundBrushResolved(this.Scheduler);
            theAgendaApptSubjectModel.TextBrush = isAppointmentSelected ? SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectSelectedTextBrushResolved(this.Scheduler) : SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectTextBrushResolved(this.Scheduler);
            theAgendaApptSubjectModel.PaddingLeft = spatialEngine.ColorBarHorzSpacing;
            theAgendaApptSubjectModel.PaddingRight = (int)Utilities.ToPixelUnits(6.0);
            theAgendaApptSubjectModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            theAgendaApptSubjectModel.Role = role;
            theAgendaApptSubjectModel.ReuseValue = reuseValue;
            return theAgendaApptSubjectModel;
        }

        /// <summary>
        /// Prepares a shape model for an appointment area model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <returns></returns>
        private ShapeModel PrepareShapeModelForApptArea(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptArea;
            object reuseValue = null;

            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath path = new ModelPath(ModelType.Area, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);

            ShapeModel theShapeModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "shape", reuseValue) as ShapeModel;
            theShapeModel.ShapeType = ShapeType.Rectangle;
            // When selected, the area uses the subject background brush, so the whole block looks
            // highlighted; otherwise it is transparent.
            theShapeModel.Fill =
            isAppointmentSelected ?
                SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectBackgroundBrushResolved(this.Scheduler) :
                Brushes.Instance.Transparent;

            theShapeModel.Role = role;
            theShapeModel.IsSelected = isAppointmentSelected;
            theShapeModel.ReuseValue = reuseValue;
            return theShapeModel;
        }

        /// <summary>
        /// Prepares a shape model for an appointment color bar model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <returns></returns>
        private ShapeModel PrepareShapeModelForColorBar(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaApptColorBar;
            object reuseValue = null;

            Appointment useAppt = appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            ModelPath path = new ModelPath(ModelType.Shape, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, appointment.OriginalStart.Ticks);
            ShapeModel theShapeModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "shape", reuseValue) as ShapeModel;
            theShapeModel.ShapeType = ShapeType.Rectangle;
            // An appointment without its own background brush falls back to the themed month-view
            // activity indicator brush.
            theShapeModel.Fill = appointment.BackgroundBrush == null ? SchedulerDefaultThemeInfo.GetMonthViewDayActivityIndicatorBrushResolved(this.Scheduler) : appointment.BackgroundBrush;
            theShapeModel.IsSelected = isAppointmentSelected;
            theShapeModel.Role = role;
            theShapeModel.ReuseValue = reuseValue;
            return theShapeModel;
        }

        /// <summary>
        /// Prepares a shape model for an appointment horizontal separator model
        /// </summary>
        /// <param name="currentDay"></param>
        /// <param name="appointment"></param>
        /// <param name="isAppointmentSelected"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <param name="brush"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        private ShapeModel PrepareShapeModelForHorizontalSeparator(DateTime currentDay, Appointment appointment, bool isAppointmentSelected, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer, Infragistics.Portable.Graphics.Media.Brush brush, SchedulerElementRole role)
        {
            const object reuseValue = null;

            // With a null appointment (the day header separator), both the appointment and the
            // ticks in the path are empty, so the path depends only on role and date.
            Appointment useAppt = appointment == null ? null : appointment.IsNonModifiedOccurrence ? (Appointment)appointment.RecurrenceRoot : appointment;
            var useTicks = appointment == null ? 0 : appointment.OriginalStart.Ticks;

            ModelPath path = new ModelPath(ModelType.Shape, role, currentDay.Year, currentDay.Month, currentDay.Day, false, false, useAppt, useTicks);

            ShapeModel theShapeModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "shape", reuseValue) as ShapeModel;
            theShapeModel.ShapeType = ShapeType.Rectangle;
            theShapeModel.IsSelected = isAppointmentSelected;
            // The caller passes the brush and role, so one method builds both day header
            // separators and appointment separators.
            theShapeModel.Fill = brush;
            theShapeModel.Role = role;
            theShapeModel.ReuseValue = reuseValue;
            return theShapeModel;

        }
        
        /// <summary>
        /// Prepares a text model with a message to tell the user we have no events
        /// in the selected date ranges to show.
        /// </summary>
        /// <param name="currentDate"></param>
        /// <param name="visualModelAgendaView"></param>
        /// <param name="desiredLayer"></param>
        /// <returns></returns>
        private TextModel PrepareTextModelForNoEventsMessage(DateTime currentDate, VisualModelAgendaView visualModelAgendaView, SchedulerLayer desiredLayer)
        {
            SchedulerElementRole role = SchedulerElementRole.AgendaViewMessage;
            object reuseValue = null;

            // The path carries no appointment, so there is one message model per date.
            ModelPath path = new ModelPath(ModelType.Text, role, currentDate.Year, currentDate.Month, currentDate.Day, false, false);

            TextModel theTextModel = PrepareModel(this.Scheduler, visualModelAgendaView, path, desiredLayer, "text", reuseValue) as TextModel;

            // The message text comes from the scheduler's localized strings.
            theTextModel.Text = this.Scheduler.GetString("LIT_AgendaNoEventsMessage");
            theTextModel.HorizontalAlignment = ContentHorizontalAlignment.Center;
            theTextModel.VerticalAlignment = ContentVerticalAlignment.Center;
            theTextModel.Background = Brushes.Instance.Transparent;
            theTextModel.Role = role;
            theTextModel.ReuseValue = reuseValue;
            theTextModel.TextBrush = SchedulerDefaultThemeInfo.GetAgendaViewMessageTextBrushResolved(this.Scheduler);
            theTextModel.FontInfo = SchedulerDefaultThemeInfo.GetAgendaViewMessageFontInfoResolved(this.Scheduler);
            theTextModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis;

            return theTextModel;
        }
        
        /// <summary>
        /// Calls the DataSource to get the cached appointments that are visible.
        /// </summary>
        /// <param name="visualModel"></param>
        private void QueryAppointmentsInCurrentDateRange(VisualModelAgendaView visualModel)
        {
            // A fresh dictionary each query means appointments from the previous pass are never
            // reused; without a data source it stays empty and every day draws nothing.
            this.LayoutPassDataAgendaView.Appointments = new Dictionary<string, List<Appointment>>();

            if (this.Scheduler.DataSource != null)
            {
                // We need to use the range from the first to last visible day, not the original date range.
                var dt = visualModel.FirstVisibleDay;
                var lastDate = visualModel.LastVisibleDay;
                // The query runs from the start of the first visible day to the end of the last
                // one. Results are delivered to ProcessAppointmentQueryResult.
                var start = Utilities.StartOfDayFromDate(dt);
                var end = Utilities.EndOfDayFromDate(lastDate);
                this.Scheduler.DataSource.GetAppointmentsInRange(new Infragistics.Core.DateTimeRange(start, end), null, this.ProcessAppointmentQueryResult);
            }
        }

        /// <summary>
        /// Walks the days from firstDay, adding each one whose top lies above the pass's bottom
        /// edge and which is not past the end of the agenda range. Example: a first day at 100 with
        /// extent 250, a second with extent 300, and bottom 500: the days cover 100–350 and
        /// 350–650, and the third starts at 650, so two days are visible.
        /// </summary>
        private List<DateTime> UpdateVisibleDays(DateTime firstDay, int firstDayScrollOffset, AgendaInfo agendaInfo, VisualModelAgendaView visualModel)
        {
            // The last-day fields are set to the first day beforehand, so they are filled even if
            // the loop adds no day.
            visualModel.FirstVisibleDay = firstDay;
            visualModel.FirstVisibleDayScrollOffsetStart = firstDayScrollOffset;
            visualModel.LastVisibleDay = firstDay;
            visualModel.LastVisibleDayScrollOffsetEnd =  firstDayScrollOffset + agendaInfo.GetDayMetrics(firstDay).ScrollExtent;

            // Reset here and counted up by the loop, so it matches the number of days in the
            // returned list.
            visualModel.TotalVisibleDays = 0;
            int runningScrollOffsetY = firstDayScrollOffset;
            int maxY = this.LayoutPassDataAgendaView.Bottom;

            List<DateTime> visibleDates = new List<DateTime>();
            foreach (var currentDay in agendaInfo.Days(firstDay))
            {
                // A day that starts above the bottom edge is included even if it runs past it; the
                // first day starting at or below the edge ends the walk.
                if (runningScrollOffsetY >= maxY)
                    break;

                // We only want to show the days up to the end of the agenda date range.
                if (currentDay > visualModel.AgendaDateRange.End)
                    break;

                visualModel.TotalVisibleDays += 1;
                visualModel.LastVisibleDay = currentDay;
                // Each day's end offset becomes the next day's start, so the days stack without
                // gaps.
                visualModel.LastVisibleDayScrollOffsetEnd = runningScrollOffsetY + agendaInfo.GetDayMetrics(currentDay).ScrollExtent;
                runningScrollOffsetY = visualModel.LastVisibleDayScrollOffsetEnd;
                visibleDates.Add(currentDay);
            }

            return visibleDates;
        }
    }
}
