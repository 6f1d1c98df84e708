/*
 * Keeps the month-view layout metrics up to date. On each invalidation pass it compares the
 * scheduler's current settings and resolved theme fonts and margins with the values cached from
 * the previous pass, and it re-measures only the text whose inputs changed. It then derives the
 * month extent and the day-cell size from a star grid. When anything differs, it pushes the
 * combined metrics to the month info in one call. Finally it picks the day-of-week label format
 * that fits the header width and sets the scroll content extent along the scroll axis.
 */
using System;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Infragistics.Core;
using Infragistics.Portable.Graphics;
using Infragistics.Layout;

namespace Infragistics.Scheduler.Core
{
    internal class SpatialEngineMonthView : SpatialEngine
    {
        /// <summary>
        /// Each _curr field holds the value seen on the previous invalidation pass, so a mismatch
        /// with the scheduler's current value is what marks the layout as needing new metrics.
        /// </summary>
        Visibility _currDayOfWeekHeaderVisibility;
        Visibility _currVerticalSeparatorVisibility;
        Visibility _currHorizontalSeparatorVisibility;
        Visibility _currWeekNumberVisibility;
        Visibility _currMonthNameVisibility;
        SchedulerViewScrollDirection _currScrollDirection;
        MonthViewScrollMode _currScrollMode;
        DateTime _currMinimumDate;
        DateTime _currMaximumDate;
        int _currInterMonthSpacing;
        MonthViewDayContentDisplayMode _currDayContentDisplayMode;

        FontInfo _currMonthNameFontInfo;
        FontInfo _currWeekNumberFontInfo;

        FontInfo _currDayAppointmentFontInfo;

        FontInfo _currDayNumberFontInfo;
        FontInfo _currLeadingDayNumberFontInfo;
        FontInfo _currTrailingDayNumberFontInfo;

        /// <summary>
        /// These are design-unit sizes. The constructor converts them to pixels once through
        /// Utilities.ToPixelUnits and stores the results in the MonthNameSeparatorLine properties.
        /// </summary>
        internal const int MONTHVIEW_NAME_SEPARATORLINE_HEIGHT = 2;
        internal const int MONTHVIEW_NAME_SEPARATORLINE_MARGIN_TOP = 12;
        internal const int MONTHVIEW_NAME_SEPARATORLINE_MARGIN_BOTTOM = 10;
        // month extent used where the month size leaves it open (-1)
        internal const double DEFAULT_MONTHWIDTH_BEST_EFFORT = 400;
        internal const double DEFAULT_MONTHHEIGHT_BEST_EFFORT = 400;
        /// <summary>
        /// The month-name area height is the measured text height plus the separator block. It is 0
        /// when the month name is hidden.
        /// </summary>
        int _currMonthNameAreaHeight;
        int _currMonthNameTextHeight;
        int _currMonthNameSeparatorHeight;
        Thickness _currMonthNameMargin;

        FontInfo _currDayOfWeekHeaderFontInfo;
        Size _currDayOfWeekHeaderSizeShortest;
        Size _currDayOfWeekHeaderSizeAbbreviated;
        Size _currDayOfWeekHeaderSizeFull;
        int _currDayOfWeekHeaderHeight;
        Thickness _currDayOfWeekHeaderMargin;

        /// <summary>
        /// This is the day-cell size from the last CalculateDaySize call. Day height and month
        /// width are derived from it when metrics are pushed.
        /// </summary>
        Size _currDaySize;
        Size _currDayNumberSize;
        Size _currLeadingDayNumberSize;
        Size _currTrailingDayNumberSize;
        Size _currDayOfWeekHeaderSize;
        Size _currWeekNumberSize;

        /// <summary>
        /// This is measured only in ActivitySubject display mode and is Size.Empty otherwise.
        /// </summary>
        Size _currDayAppointmentSize;

        /// <summary>
        /// The separator metrics are fixed for the engine's lifetime because they are converted
        /// only here.
        /// </summary>
        internal SpatialEngineMonthView( Scheduler scheduler )
            : base( scheduler )
        {
            this.MonthNameSeparatorLineHeight = (int)Utilities.ToPixelUnits( MONTHVIEW_NAME_SEPARATORLINE_HEIGHT );
            this.MonthNameSeparatorLineMarginTop = (int)Utilities.ToPixelUnits( MONTHVIEW_NAME_SEPARATORLINE_MARGIN_TOP );
            this.MonthNameSeparatorLineMarginBottom = (int)Utilities.ToPixelUnits( MONTHVIEW_NAME_SEPARATORLINE_MARGIN_BOTTOM );
        }

        /// <summary>
        /// Runs the checks in a fixed order. The month-name, day-of-week and week-number sizes must
        /// be refreshed before CalculateDaySize, because the grid's fixed rows and column use them.
        /// The model's MonthSize is written last so the next pass can compare against it.
        /// </summary>
        internal override void InvalidateLayoutDataOverride( VisualModel visualModel )
        {
            var monthInfo = visualModel.MonthInfo;
            var layoutInvalidated = false;
            var scheduler = this.Scheduler;
            var nativeView = scheduler.NativeView;

            var modelMonthView = visualModel as VisualModelMonthView;

            if ( this.Scheduler.MonthViewScrollDirection != _currScrollDirection )
            {
                _currScrollDirection = this.Scheduler.MonthViewScrollDirection;
                layoutInvalidated = true;
            }

            if ( this.Scheduler.MonthViewScrollMode != _currScrollMode )
            {
                _currScrollMode = this.Scheduler.MonthViewScrollMode;
                layoutInvalidated = true;
            }

            if ( this.Scheduler.MonthViewVerticalSeparatorVisibility != _currVerticalSeparatorVisibility )
            {
                _currVerticalSeparatorVisibility = this.Scheduler.MonthViewVerticalSeparatorVisibility;
                layoutInvalidated = true;
            }

            if ( this.Scheduler.MonthViewHorizontalSeparatorVisibility != _currHorizontalSeparatorVisibility )
            {
                _currHorizontalSeparatorVisibility = this.Scheduler.MonthViewHorizontalSeparatorVisibility;
                layoutInvalidated = true;
            }

            if ( this.Scheduler.MonthViewInterMonthSpacing != _currInterMonthSpacing )
            {
                _currInterMonthSpacing = this.Scheduler.MonthViewInterMonthSpacing;
                layoutInvalidated = true;
            }

            {
                // A change of date range updates the model and notifies the month info, but it
                // does not by itself mark the layout invalidated.
                var minMaxDates = this.Scheduler.MinMaxDateResolved;
                var currMinimumDate = minMaxDates.Start;
                var currMaximumDate = minMaxDates.End;

                if ( currMaximumDate != _currMaximumDate || currMinimumDate != _currMinimumDate )
                {
                    _currMaximumDate = currMaximumDate;
                    _currMinimumDate = currMinimumDate;
                    visualModel.MinimumDate = _currMinimumDate;
                    visualModel.MaximumDate = _currMaximumDate;
                    monthInfo.OnDateRangeChanged( new DateTimeRange( _currMinimumDate, _currMaximumDate ) );
                }
            }

            {
                var monthViewNameFontInfo = SchedulerDefaultThemeInfo.GetMonthViewNameFontInfoResolved( this.Scheduler );
                var currMonthNameMargin = SchedulerDefaultThemeInfo.GetMonthViewNameMarginResolved( this.Scheduler );
                var currMonthNameVisibility = this.Scheduler.MonthViewNameVisibilityResolved;

                if ( monthViewNameFontInfo != _currMonthNameFontInfo || currMonthNameMargin != _currMonthNameMargin || currMonthNameVisibility != _currMonthNameVisibility )
                {
                    _currMonthNameFontInfo = monthViewNameFontInfo;
                    _currMonthNameVisibility = currMonthNameVisibility;
                    _currMonthNameMargin = currMonthNameMargin;
                    if ( currMonthNameVisibility == Visibility.Visible )
                    {
                        // Measures the year-month text of the minimum date. For example, text 20
                        // high with top and bottom margins of 4 gives a text height of 28. With a
                        // 1:1 pixel conversion the separator adds 2 + 12 + 10 = 24, for an area
                        // height of 52.
                        string formattedYearMonth = monthInfo.GetFormattedYearMonth( visualModel.MinimumDate );
                        var ms = nativeView.MeasureString( formattedYearMonth, monthViewNameFontInfo, SchedulerElementRole.MonthViewMonthHeader, 0 );
                        _currMonthNameTextHeight = (int)ms.Height + (int)currMonthNameMargin.Top + (int)currMonthNameMargin.Bottom;

                        _currMonthNameSeparatorHeight = this.MonthNameSeparatorLineHeight
                            + this.MonthNameSeparatorLineMarginTop
                            + this.MonthNameSeparatorLineMarginBottom;

                        _currMonthNameAreaHeight = _currMonthNameTextHeight + _currMonthNameSeparatorHeight;
                    }
                    else
                    {
                        _currMonthNameAreaHeight = 0;
                    }
                    layoutInvalidated = true;
                }
            }

            {
                var monthViewDayOfWeekHeaderFontInfo = SchedulerDefaultThemeInfo.GetMonthViewDayOfWeekHeaderFontInfoResolved( this.Scheduler );
                var monthViewDayOfWeekHeaderMargin = SchedulerDefaultThemeInfo.GetMonthViewDayOfWeekHeaderMarginResolved( this.Scheduler );
                var currDayOfWeekHeaderVisibility = this.Scheduler.MonthViewDayOfWeekHeaderVisibility;
                if ( monthViewDayOfWeekHeaderFontInfo != _currDayOfWeekHeaderFontInfo
                    || monthViewDayOfWeekHeaderMargin != _currDayOfWeekHeaderMargin
                    || currDayOfWeekHeaderVisibility != _currDayOfWeekHeaderVisibility )
                {
                    _currDayOfWeekHeaderFontInfo = monthViewDayOfWeekHeaderFontInfo;
                    _currDayOfWeekHeaderMargin = monthViewDayOfWeekHeaderMargin;
                    _currDayOfWeekHeaderVisibility = currDayOfWeekHeaderVisibility;

                    if ( currDayOfWeekHeaderVisibility == Visibility.Visible )
                    {
                        // Measures the longest day name in each of the three formats, padded with
                        // two spaces. The three widths are later compared with the header cell
                        // width to choose the format. The header height comes from the full-format
                        // measurement plus margins.
                        _currDayOfWeekHeaderSizeShortest = nativeView.MeasureString( monthInfo.GetLongestDayName( DayOfWeekFormat.Shortest ) + "  ", monthViewDayOfWeekHeaderFontInfo, SchedulerElementRole.MonthViewDayOfWeekHeader, 0 );
                        _currDayOfWeekHeaderSizeAbbreviated = nativeView.MeasureString( monthInfo.GetLongestDayName( DayOfWeekFormat.Abbreviated ) + "  ", monthViewDayOfWeekHeaderFontInfo, SchedulerElementRole.MonthViewDayOfWeekHeader, 0 );
                        _currDayOfWeekHeaderSizeFull = nativeView.MeasureString( monthInfo.GetLongestDayName( DayOfWeekFormat.Full ) + "  ", monthViewDayOfWeekHeaderFontInfo, SchedulerElementRole.MonthViewDayOfWeekHeader, 0 );

                        _currDayOfWeekHeaderHeight = (int)_currDayOfWeekHeaderSizeFull.Height + (int)monthViewDayOfWeekHeaderMargin.Top + (int)monthViewDayOfWeekHeaderMargin.Bottom;
                    }
                    else
                    {
                        _currDayOfWeekHeaderHeight = 0;
                    }
                    layoutInvalidated = true;
                }
            }

            {
                var monthViewWeekNumberFontInfo = SchedulerDefaultThemeInfo.GetMonthViewWeekNumberFontInfoResolved( this.Scheduler );
                var currWeekNumberVisibility = this.Scheduler.MonthViewWeekNumberVisibility;

                if ( monthViewWeekNumberFontInfo != _currWeekNumberFontInfo || currWeekNumberVisibility != _currWeekNumberVisibility )
                {
                    _currWeekNumberFontInfo = monthViewWeekNumberFontInfo;
                    _currWeekNumberVisibility = currWeekNumberVisibility;
                    if ( currWeekNumberVisibility == Visibility.Visible )
                    {
                        // Week numbers never exceed 53, so this padded two-digit sample sets the
                        // week-number column width. When the column is hidden the width is 0 and
                        // adds nothing to the month width.
                        _currWeekNumberSize = nativeView.MeasureString( " 53 ", monthViewWeekNumberFontInfo, SchedulerElementRole.MonthViewWeekHeader, 0 );
                    }
                    else
                    {
                        _currWeekNumberSize = new Size( 0, 0 );
                    }

                    layoutInvalidated = true;
                }
            }

            {
                var monthViewDayNumberFontInfo = SchedulerDefaultThemeInfo.GetMonthViewDayFontInfoResolved( this.Scheduler );
                if ( monthViewDayNumberFontInfo != _currDayNumberFontInfo )
                {
                    // "31" is used as the widest day number for sizing the day-number text. The
                    // leading and trailing variants below repeat this check with their own fonts
                    // and roles.
                    _currDayNumberSize = nativeView.MeasureString( "31", monthViewDayNumberFontInfo, SchedulerElementRole.MonthViewDay, 0 );
                    _currDayNumberFontInfo = monthViewDayNumberFontInfo;
                    layoutInvalidated = true;
                }
            }
            {
                var monthViewLeadingDayNumberFontInfo = SchedulerDefaultThemeInfo.GetMonthViewLeadingDayFontInfoResolved( this.Scheduler );
                if ( monthViewLeadingDayNumberFontInfo != _currLeadingDayNumberFontInfo )
                {
                    _currLeadingDayNumberSize = nativeView.MeasureString( "31", monthViewLeadingDayNumberFontInfo, SchedulerElementRole.MonthViewDayLeading, 0 );
                    _currLeadingDayNumberFontInfo = monthViewLeadingDayNumberFontInfo;
                    layoutInvalidated = true;
                }
            }

            {
                var monthViewTrailingDayNumberFontInfo = SchedulerDefaultThemeInfo.GetMonthViewTrailingDayFontInfoResolved( this.Scheduler );
                if ( monthViewTrailingDayNumberFontInfo != _currTrailingDayNumberFontInfo )
                {
                    _currTrailingDayNumberSize = nativeView.MeasureString( "31", monthViewTrailingDayNumberFontInfo, SchedulerElementRole.MonthViewDayTrailing, 0 );
                    _currTrailingDayNumberFontInfo = monthViewTrailingDayNumberFontInfo;
                    layoutInvalidated = true;
                }
            }

            {
                var monthViewAppointmentFontInfo = SchedulerDefaultThemeInfo.GetMonthViewAppointmentFontInfoResolved( this.Scheduler );
                var currDayContentDisplayMode = this.Scheduler.MonthViewDayContentDisplayMode;
                if ( monthViewAppointmentFontInfo != _currDayAppointmentFontInfo || currDayContentDisplayMode != _currDayContentDisplayMode )
                {
                    if ( currDayContentDisplayMode == MonthViewDayContentDisplayMode.ActivitySubject )
                    {
                        // The sample pairs a capital with a descender so the measured height spans
                        // a full text line for appointment subjects.
                        _currDayAppointmentSize = nativeView.MeasureString( "Wy", monthViewAppointmentFontInfo, SchedulerElementRole.MonthViewDayAppointment, 0 );
                    }
                    else
                    {
                        _currDayAppointmentSize = Size.Empty;
                    }
                    _currDayAppointmentFontInfo = monthViewAppointmentFontInfo;
                    _currDayContentDisplayMode = currDayContentDisplayMode;
                    layoutInvalidated = true;
                }
            }

#region Recalculation of Metrics / Spacing

            // The height may come back as -1, meaning unbounded. CalculateDaySize then falls back
            // to the best-effort default.
            var monthSize = CalculateMonthSize( _currScrollMode, _currScrollDirection, modelMonthView );

            // The model's MonthSize still holds the previous pass's value here, because it is only
            // overwritten at the end of this method.
            if ( monthSize != modelMonthView.MonthSize )
            {
                layoutInvalidated = true;
            }

            var sizeInfo = CalculateDaySize( visualModel, monthSize );

            if ( sizeInfo.DaySize != _currDaySize )
            {
                _currDaySize = sizeInfo.DaySize;
                layoutInvalidated = true;
            }
            if ( sizeInfo.DayOfWeekHeaderSize != _currDayOfWeekHeaderSize )
            {
                _currDayOfWeekHeaderSize = sizeInfo.DayOfWeekHeaderSize;
                layoutInvalidated = true;
            }

            // Month width is seven day widths plus the week-number column. For example, day width
            // 50 and week-number width 24 give 374. Paged mode always gets zero spacing between
            // months.
            if ( layoutInvalidated )
            {
                var dayHeight = (int)_currDaySize.Height;
                var monthWidth = ( (int)_currDaySize.Width * 7 ) + (int)_currWeekNumberSize.Width;
                var monthHeight = monthSize.Height;
                var interMonthSpacing = _currScrollMode == MonthViewScrollMode.Paged ? 0 : _currInterMonthSpacing;

                monthInfo.OnMetricsRelatedPropertiesChanged(
                    _currMonthNameAreaHeight,
                    _currDayOfWeekHeaderHeight,
                    dayHeight,
                    monthWidth,
                    (int)_currWeekNumberSize.Width,
                    _currScrollDirection, interMonthSpacing, _currDaySize, (int)monthHeight, (int)monthSize.Width
                    );
            }
#endregion

            {
                // Picks the richest format whose padded longest name fits the header cell. For
                // example, with a cell 60 wide, a full width of 90 and an abbreviated width of 40,
                // the result is Abbreviated.
                var width = (int)_currDayOfWeekHeaderSize.Width;
                if ( _currDayOfWeekHeaderSizeFull.Width <= width )
                {
                    modelMonthView.DayOfWeekFormat = DayOfWeekFormat.Full;
                }
                else if ( _currDayOfWeekHeaderSizeAbbreviated.Width <= width )
                {
                    modelMonthView.DayOfWeekFormat = DayOfWeekFormat.Abbreviated;
                }
                else
                {
                    modelMonthView.DayOfWeekFormat = DayOfWeekFormat.Shortest;
                }
            }

            // The total extent across all months goes on the scrolling axis only. The other axis's
            // content size is left untouched.
            if ( _currScrollDirection == SchedulerViewScrollDirection.Vertical )
            {
                visualModel.ScrollAreaContentHeight = monthInfo.TotalScrollExtentAllMonths;
            }
            else
            {
                visualModel.ScrollAreaContentWidth = monthInfo.TotalScrollExtentAllMonths;
            }
            modelMonthView.MonthSize = monthSize;
        }

        /// <summary>
        /// Pairs the day-cell size with the day-of-week header cell size so CalculateDaySize can
        /// return both.
        /// </summary>
        struct SizeInfo
        {
            internal Size DaySize;
            internal Size DayOfWeekHeaderSize;
            internal SizeInfo( Size daySize, Size dayOfWeekHeaderSize )
            {
                this.DaySize = daySize; this.DayOfWeekHeaderSize = dayOfWeekHeaderSize;
            }
        }
        /// <summary>
        /// Builds a star grid over the month. Row 0 is fixed to the month-name height, row 1 is
        /// fixed to the header height when the header shows, and column 0 is fixed to the
        /// week-number width when week numbers show. The size of cell (2,1) is taken as the day
        /// size. With the header and week numbers both visible, the grid is 8 rows by 8 columns.
        /// </summary>
        private SizeInfo CalculateDaySize( VisualModel visualModel, Size monthSize )
        {
            var dayOfWeekHeaderVisible = this.Scheduler.MonthViewDayOfWeekHeaderVisibility == Visibility.Visible;
            var weekNumberVisible = this.Scheduler.MonthViewWeekNumberVisibility == Visibility.Visible;

            int width = 0;
            int height = 0;

            int numDayRows = 1 + ( dayOfWeekHeaderVisible ? 7 : 6 );
            int numDayCols = 7 + ( weekNumberVisible ? 1 : 0 );

            GridLayout gridLayout;

            // -1 marks an extent left open by CalculateMonthSize. In that case the grid is laid
            // out against 400 instead.
            var isWidthSpecified = monthSize.Width != -1d;
            var isHeightSpecifed = monthSize.Height != -1;

            var availableSize = new Size( isWidthSpecified ? monthSize.Width : DEFAULT_MONTHWIDTH_BEST_EFFORT, isHeightSpecifed ? monthSize.Height : DEFAULT_MONTHHEIGHT_BEST_EFFORT );

            if ( this.Scheduler.MonthViewScrollDirection == SchedulerViewScrollDirection.Vertical )
            {
                var actualScrollAreaSize = availableSize;
                gridLayout = GridLayout.CreateStarGrid( actualScrollAreaSize, numDayRows, numDayCols );
                gridLayout.RowDefinitions[ 0 ].Height = new Infragistics.Layout.GridLength( _currMonthNameAreaHeight, GridUnitType.Pixel );
                if ( dayOfWeekHeaderVisible )
                {
                    gridLayout.RowDefinitions[ 1 ].Height = new Infragistics.Layout.GridLength( _currDayOfWeekHeaderHeight, GridUnitType.Pixel );
                }
                if ( weekNumberVisible )
                {
                    gridLayout.ColumnDefinitions[ 0 ].Width = new Infragistics.Layout.GridLength( _currWeekNumberSize.Width, GridUnitType.Pixel );
                }
                gridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );

                width = (int)gridLayout.GetCellRect( 2, 1 ).Width;
                // With an open height the day cells are made square. For example, a 400-wide month
                // split over 7 equal star columns gives days of about 57 by 57.
                height = isHeightSpecifed ? (int)gridLayout.GetCellRect( 2, 1 ).Height : width;
            }
            else
            {
                var actualScrollAreaSize = availableSize;

                gridLayout = GridLayout.CreateStarGrid( actualScrollAreaSize, numDayRows, numDayCols );
                gridLayout.RowDefinitions[ 0 ].Height = new Infragistics.Layout.GridLength( _currMonthNameAreaHeight, GridUnitType.Pixel );
                if ( dayOfWeekHeaderVisible )
                {
                    gridLayout.RowDefinitions[ 1 ].Height = new Infragistics.Layout.GridLength( _currDayOfWeekHeaderHeight, GridUnitType.Pixel );
                }
                if ( weekNumberVisible )
                {
                    gridLayout.ColumnDefinitions[ 0 ].Width = new Infragistics.Layout.GridLength( _currWeekNumberSize.Width, GridUnitType.Pixel );
                }

                gridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );

                height = (int)gridLayout.GetCellRect( 2, 1 ).Height;
                // In horizontal scrolling the height drives the size, and width mirrors height
                // unless a width was given.
                width = isWidthSpecified ? (int)gridLayout.GetCellRect( 2, 1 ).Width : height;
            }

            var dayCell = new Size( width, height );

            Size headerCell;
            if ( dayOfWeekHeaderVisible )
            {
                // The header cell shares the day width and takes row 1's height. It is zero-sized
                // when the header is hidden.
                headerCell = new Size( width, gridLayout.GetCellRect( 1, 1 ).Height );
            }
            else
            {
                headerCell = new Size( 0, 0 );
            }
            return new SizeInfo( dayCell, headerCell );
        }

        /// <summary>
        /// Returns the extent a single month may use. The Paged and QuarterView modes take
        /// precedence over the scroll direction.
        /// </summary>
        private Size CalculateMonthSize( MonthViewScrollMode scrollMode, SchedulerViewScrollDirection scrollDirection, VisualModelMonthView visualModel )
        {
            if ( scrollMode == MonthViewScrollMode.Paged
                || scrollMode == MonthViewScrollMode.QuarterView )
            {
                // we limit ourselves to the viewportextent
                return new Size( visualModel.ScrollAreaAvailableWidth, visualModel.ScrollAreaAvailableHeight );
            }

            if ( scrollDirection == SchedulerViewScrollDirection.Vertical )
            {
                // we fill the the viewportextent width, and allow the height to grow as needed
                return new Size( visualModel.ScrollAreaAvailableWidth, -1 );
            }
            else
            {
                // we fill the the viewportextent width and height
                return new Size( visualModel.ScrollAreaAvailableWidth, visualModel.ScrollAreaAvailableHeight );
            }
        }

        /// <summary>
        /// These read-only properties expose the cached measurements from the last invalidation
        /// pass.
        /// </summary>
        internal Size DayAppointmentSize { get { return _currDayAppointmentSize; } }

        internal Size DayNumberSize { get { return _currDayNumberSize; } }

        internal Size LeadingDayNumberSize { get { return _currLeadingDayNumberSize; } }

        internal int MonthNameTextHeight { get { return _currMonthNameTextHeight; } }

        internal int MonthNameSeparatorHeight { get { return _currMonthNameSeparatorHeight; } }

        /// <summary>
        /// Set once in the constructor from the converted separator constants.
        /// </summary>
        internal int MonthNameSeparatorLineHeight { get; private set; }

        internal int MonthNameSeparatorLineMarginTop { get; private set; }

        internal int MonthNameSeparatorLineMarginBottom { get; private set; }

        internal Size TrailingDayNumberSize { get { return _currTrailingDayNumberSize; } }


        /// <summary>
        /// Month view always supports the navigation header.
        /// </summary>
        internal override bool IsNavigationHeaderSuppported
        {
            get { return true; }
        }
        internal override SchedulerViewMode ViewModePublic
        {
            get
            {
                return SchedulerViewMode.MonthView;
            }
        }
    }
}
