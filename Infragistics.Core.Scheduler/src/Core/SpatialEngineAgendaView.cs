/*
 * Computes the agenda view's layout metrics: the date range, the day-header height, the width of
 * the time column, the appointment row heights and the scroll content height. Pixel spacing values
 * are scaled once in the constructor, and everything else is resolved again on each layout
 * invalidation. Every input (range, spacing, margins, fonts, scope) is compared with a cached copy
 * in a _curr field, so text is measured again only when its font or header settings change. The
 * agenda info is asked to recompute its metrics only when some cached value actually differed. The
 * results are exposed through the internal properties at the end of the class.
 */
using System;
using System.Text;

using Infragistics;
using Infragistics.Core;
using Infragistics.Portable;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;


namespace Infragistics.Scheduler.Core
{
	#region SpatialEngineAgendaView Class

	internal class SpatialEngineAgendaView : SpatialEngine
	{
		#region Private/Internal Members

        
        /// <summary>
        /// Last resolved inputs. Each invalidation compares the newly resolved value against these,
        /// and a difference triggers remeasuring or notifying the agenda info.
        /// </summary>
        private DateTimeRange _currAgendaViewDateRange;
        private FontInfo _currDayHeaderFontInfo;
        private FontInfo _currStartTimeFontInfo;
        private FontInfo _currEndTimeFontInfo;
        private FontInfo _currSubjectFontInfo;
        private FontInfo _currLocationFontInfo;
        /// <summary>
        /// Pixel sizes measured with the cached fonts; each keeps its value until its matching font
        /// or header setting changes.
        /// </summary>
        private int _currDayHeaderHeight = 0;
        private int _currStartTimeHeight = 0;
        private int _currStartTimeWidth = 0;
        private int _currEndTimeHeight = 0;
        private int _currEndTimeWidth = 0;
        private int _currSubjectHeight = 0;
        private int _currLocationHeight = 0;

        private int _currInterDaySpacing = 0;
        private Thickness _currAppointmentMargin;
        private Thickness _currDayHeaderMargin;
        private AgendaViewAppointmentScope _currAgendaAppointmentScope;
        /// <summary>
        /// Design units. The constructor passes each one through Utilities.ToPixelUnits and
        /// truncates the result to int.
        /// </summary>
        internal const int AGENDA_APPOINTMENT_SEPARATORLINE_HEIGHT = 1;
        internal const int AGENDA_DAYHEADER_SEPARATORLINE_HEIGHT = 2;
        internal const int AGENDA_ROW_VERTICAL_SPACING = 3;
        internal const int AGENDA_COLORBAR_HORZ_SPACING = 8;

        #endregion //Private/Internal Members

		#region Constructor

        internal SpatialEngineAgendaView(Scheduler scheduler)
            : base(scheduler)
        {
            // These must be set before InvalidateLayoutDataOverride runs, because the day-header
            // height, the time-area width and the row heights all add them in.
            this.AppointmentSeparatorLineHeight = (int )Utilities.ToPixelUnits((double)SpatialEngineAgendaView.AGENDA_APPOINTMENT_SEPARATORLINE_HEIGHT);
            this.DayHeaderSeparatorLineHeight = (int)Utilities.ToPixelUnits((double)SpatialEngineAgendaView.AGENDA_DAYHEADER_SEPARATORLINE_HEIGHT);
            this.AppointmentRowVerticalPadding = (int)Utilities.ToPixelUnits((double)SpatialEngineAgendaView.AGENDA_ROW_VERTICAL_SPACING);
            this.ColorBarHorzSpacing = (int)Utilities.ToPixelUnits((double)SpatialEngineAgendaView.AGENDA_COLORBAR_HORZ_SPACING);
        }

		#endregion //Constructor

        #region Overrides

        #region InvalidateLayoutDataOverride

        /// <summary>
        /// visualModel is cast without a null check, so it has to be a VisualModelAgendaView. The
        /// method updates the cached fields in place, and the order matters: the row heights and
        /// the group height read metrics refreshed earlier in the same call.
        /// </summary>
        internal override void InvalidateLayoutDataOverride(VisualModel visualModel)
        {
            VisualModelAgendaView vmAV = visualModel as VisualModelAgendaView;
            AgendaInfo agendaInfo = vmAV.AgendaInfo;
            bool metricsPropertiesChanged = false;
            var nativeView = this.Scheduler.NativeView;

            // DateRange
            // resolve the DateRange value
            DateTimeRange value = this.Scheduler.AgendaViewDateRangeResolved;
            // A new range goes both to the visual model and to the agenda info, independent of the
            // metrics flag set below.
            if (value != _currAgendaViewDateRange)
            {
                _currAgendaViewDateRange = value;
                vmAV.AgendaDateRange = value;
                agendaInfo.OnDateRangeChanged(value);
            }

            // IntereDaySpacing
            if (this.Scheduler.AgendaViewInterDaySpacing != _currInterDaySpacing)
            {
                _currInterDaySpacing = this.Scheduler.AgendaViewInterDaySpacing;
                metricsPropertiesChanged = true;
            }

            // AppointmentMargin
            Thickness tmpThickness = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentMarginResolved(this.Scheduler);
            if (tmpThickness != _currAppointmentMargin)
            {
                _currAppointmentMargin = tmpThickness;
                metricsPropertiesChanged = true;
            }

            // Day Header

            // Resolve the day header font info
            FontInfo value_dayHeaderFontInfo = SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderFontInfoResolved(this.Scheduler);

            AgendaViewAppointmentScope tmpScope = this.Scheduler.AgendaViewAppointmentScope;

            // Day Header Margin
            Thickness newDayHeaderMargin = SchedulerDefaultThemeInfo.GetAgendaViewDayHeaderMarginResolved(this.Scheduler);

            // && binds tighter than ||, so a change of scope alone counts only while the month and
            // agenda views are shown together; a change of font or margin always counts.
            if ((value_dayHeaderFontInfo != _currDayHeaderFontInfo) ||
                tmpScope != _currAgendaAppointmentScope && this.Scheduler.IsDisplayingMonthViewAndAgendaView ||
                (newDayHeaderMargin != _currDayHeaderMargin))
            {                
                // The header gets a measured height when the scope is the selected date only, or
                // when the agenda is not shown together with the month view; otherwise its height
                // is 0. Example: text height 20, margins 4 and 4, separator 2 gives 30.
                if ((tmpScope == AgendaViewAppointmentScope.OnlyAppointmentsForSelectedDate) || (!this.Scheduler.IsDisplayingMonthViewAndAgendaView))
                {                    
                    // A sample header formatted from the model's MinimumDate is measured, and its
                    // height is used for every day header.
                    string tmpTextMetrics = agendaInfo.FormatDayOfWeekAndAndDate(visualModel.MinimumDate);
                    Size tmpSizeMetrics = nativeView.MeasureString(tmpTextMetrics, value_dayHeaderFontInfo, SchedulerElementRole.AgendaViewDayHeader, 0);
                    _currDayHeaderMargin = newDayHeaderMargin;
                    this._currDayHeaderHeight = (int )tmpSizeMetrics.Height + (int )newDayHeaderMargin.Top + (int )newDayHeaderMargin.Bottom + this.DayHeaderSeparatorLineHeight;
                }
                else
                {
                    this._currDayHeaderHeight = 0;
                }
                _currDayHeaderFontInfo = value_dayHeaderFontInfo;
                _currAgendaAppointmentScope = tmpScope;
                _currDayHeaderMargin = newDayHeaderMargin;                    
                metricsPropertiesChanged = true;
            }

            // Start/End Times
            string allDayText = this.Scheduler.GetString("LIT_AgendaStartTime_AllDay");
            // The current time serves only as sample text; just its measured size is used.
            string timeText = agendaInfo.FormatShortTime(DateTime.Now); 
                                    
            // Start Time
            FontInfo tmpFontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentStartTimeFontInfoResolved(this.Scheduler);              
            if (tmpFontInfo != _currStartTimeFontInfo)
            {
                Size tmpTimeSize = nativeView.MeasureString(timeText, tmpFontInfo, SchedulerElementRole.AgendaApptStartTime, 0);
                Size tmpAllDaySize = nativeView.MeasureString(allDayText, tmpFontInfo, SchedulerElementRole.AgendaApptStartTime, 0);
                _currStartTimeHeight = (int)tmpTimeSize.Height;
                // The column is as wide as the wider of the all-day label and a sample time, e.g.
                // widths of 52 and 40 give 52.
                _currStartTimeWidth = Math.Max((int)tmpAllDaySize.Width, (int)tmpTimeSize.Width);
                _currStartTimeFontInfo = tmpFontInfo;
                metricsPropertiesChanged = true;
            }
            
            // End Time
            tmpFontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentEndTimeFontInfoResolved(this.Scheduler);             
            if (tmpFontInfo != _currEndTimeFontInfo)
            {
                Size tmpTimeSize = nativeView.MeasureString(timeText, tmpFontInfo, SchedulerElementRole.AgendaApptEndTime, 0);
                Size tmpAllDaySize = nativeView.MeasureString(allDayText, tmpFontInfo, SchedulerElementRole.AgendaApptEndTime, 0);
                _currEndTimeHeight = (int)tmpTimeSize.Height;
                _currEndTimeWidth = Math.Max((int)tmpAllDaySize.Width, (int)tmpTimeSize.Width);
                _currEndTimeFontInfo = tmpFontInfo;
                metricsPropertiesChanged = true;
            }

            // Recomputed on every call: the wider time column, plus the colour-bar spacing, plus
            // 25 units in pixels. For example, 52 + 8 + 25 = 85 when a unit equals a pixel.
            this.TimeAreaWidth = Math.Max(_currStartTimeWidth, _currEndTimeWidth) + this.ColorBarHorzSpacing + (int)Utilities.ToPixelUnits(25.0);
            
            // Appt Content
            
            // Subject
            tmpFontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentSubjectFontInfoResolved(this.Scheduler);
            if (tmpFontInfo != _currSubjectFontInfo)
            {
                // Only the height of the sample word matters here, so its content is irrelevant.
                Size tmpHeightMetrics = nativeView.MeasureString("Subject", tmpFontInfo, SchedulerElementRole.AgendaApptSubject, 0);
                _currSubjectHeight = (int)tmpHeightMetrics.Height;
                _currSubjectFontInfo = tmpFontInfo;
                metricsPropertiesChanged = true;
            }

            // Location
            tmpFontInfo = SchedulerDefaultThemeInfo.GetAgendaViewAppointmentLocationFontInfoResolved(this.Scheduler);
            if (tmpFontInfo != _currLocationFontInfo)
            {
                Size tmpHeightMetrics = nativeView.MeasureString("Location", tmpFontInfo, SchedulerElementRole.AgendaApptLocation, 0);
                _currLocationHeight = (int)tmpHeightMetrics.Height;
                _currLocationFontInfo = tmpFontInfo;
                metricsPropertiesChanged = true;
            }
            
            // Row heights
            this.AppointmentRow1Height = Math.Max(_currStartTimeHeight, _currSubjectHeight) + (this.AppointmentRowVerticalPadding * 2);
            this.AppointmentRow2Height = Math.Max(_currEndTimeHeight, _currLocationHeight) + (this.AppointmentRowVerticalPadding * 2);
            
            this.AppointmentMargin = _currAppointmentMargin;

            // AppointmentAreaHeight
            int tmpGroupHeight = this.AppointmentRow1Height + this.AppointmentRow2Height + (int)this.AppointmentMargin.Top + (int)this.AppointmentMargin.Bottom + this.AppointmentSeparatorLineHeight;

            // The agenda info is notified only when a cached input differed. Every path that can
            // change the header height or the group height sets this flag, so a skipped call
            // leaves nothing stale.
            if (metricsPropertiesChanged)
            {
                agendaInfo.OnMetricsRelatedPropertiesChanged(_currDayHeaderHeight, tmpGroupHeight, _currInterDaySpacing);
            }

            // With no content extent, the scroll content fills the available height; otherwise it
            // equals the summed extent of all days.
            if (agendaInfo.TotalScrollExtentAllDays==0)
                    vmAV.ScrollAreaContentHeight = (int)vmAV.ScrollAreaAvailableHeight;
                else
                    vmAV.ScrollAreaContentHeight = agendaInfo.TotalScrollExtentAllDays;
        }

        #endregion //InvalidateLayoutDataOverride

        #region IsNavigationHeaderSuppported

        internal override bool IsNavigationHeaderSuppported
        {
            get
            {
                return false;
            }
        }

        #endregion //IsNavigationHeaderSuppported

        #region ViewModeInternal

        internal override SchedulerViewMode ViewModePublic
        {
            get 
            { 
                return SchedulerViewMode.AgendaView; 
            }
        }

        #endregion //ViewModeInternal

        #endregion //Overrides

		#region Internal Properties

        internal Thickness AppointmentMargin { get; private set; }

        internal int AppointmentRow1Height { get; private set; }

        internal int AppointmentRow2Height { get; private set; }

        internal int AppointmentRowVerticalPadding { get; private set; }

        internal int AppointmentSeparatorLineHeight { get; private set; }

        internal int ColorBarHorzSpacing { get; private set; }

        /// <summary>
        /// Reads the cached margin, which is updated only inside the day-header branch of
        /// InvalidateLayoutDataOverride.
        /// </summary>
        internal Thickness DayHeaderMargin
        {
            get { return _currDayHeaderMargin; }
        }

        internal int DayHeaderSeparatorLineHeight { get; private set; }

        internal int TimeAreaWidth { get; private set; }        

        #endregion //Internal Properties
    }

	#endregion //SpatialEngineAgendaView Class
}
