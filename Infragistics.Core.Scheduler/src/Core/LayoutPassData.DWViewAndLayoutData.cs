/*
 * Holds the state of one layout pass and builds the star grids that place cells for a month in the
 * month view and for the time slot, activity and column header areas of the day/week view.
 * LayoutPassDataDWView ties its layer fields to the visual model's layers when it is built. The
 * Create methods then read it and write to it. DWViewTimeSlotAreaLayoutData.Create writes
 * VisibleTimeSlotCount, ActivityAreaWidth and ActivityAreaHeight into the shared
 * LayoutPassDataDWView, so it has to run before DWViewCurrentPageLayoutData.Create, which sizes
 * the activity grid from those values. MonthViewCurrentMonthLayoutData.Create works out one
 * month's position, size, row and column counts and displayed date range from
 * LayoutPassDataMonthView.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Media;
namespace Infragistics.Scheduler.Core {
	internal class LayoutPassDataDWView : LayoutPassData {
		/// <summary>
		/// Scroll offsets as they stood when this layout pass began.
		/// </summary>
		internal int ScrollOffsetXAtStartOfLayoutPass;
		internal int ScrollOffsetYAtStartOfLayoutPass;
		internal bool AreAnyTimeSlotsVisible;
		internal bool AreAnyActivityPagesVisible;
		/// <summary>
		/// Supplies TimeSlotHeight and TimeSlotDescriptorAreaWidth, which
		/// DWViewTimeSlotAreaLayoutData.Create copies into this object.
		/// </summary>
		internal TimeSlotInfo TimeSlotInfo;
		internal DWActivityAreaInfo ActivityAreaInfo;
		/// <summary>
		/// Supplies the header row count, activity column count, grouping mode and day header
		/// visibility that DWViewCurrentPageLayoutData.Create uses to shape the activity and column
		/// header grids.
		/// </summary>
		internal DWActivityColumnSetManager ActivityColumnSetManager;
		internal DWActivityPageManager ActivityPageManager;
		/// <summary>
		/// Width comes from the visual model's ScrollAreaAvailableWidth, truncated to int. Height
		/// is set equal to TimeSlotDescriptorAreaHeight, so activity grid rows line up with time
		/// slot descriptor rows.
		/// </summary>
		internal int ActivityAreaWidth;
		internal int ActivityAreaHeight;
		/// <summary>
		/// Must be set before DWViewCurrentPageLayoutData.Create runs, because it becomes the
		/// height of the column header grid.
		/// </summary>
		internal int ColumnHeaderAreaHeight;
		internal int ActivityAreaHeaderRowCount;
		internal int TimeSlotDescriptorAreaHeight;
		internal int TimeSlotDescriptorAreaWidth;
		internal int TimeSlotHeight;
		/// <summary>
		/// Assigned together with VisibleTimeSlotCount in DWViewTimeSlotAreaLayoutData.Create. The
		/// count is the row count of both the descriptor grid and the activity grid.
		/// </summary>
		internal List<TimeSlot> VisibleTimeSlots;
		internal int VisibleTimeSlotCount;
		internal int FirstVisibleTimeSlotOffsetAdjustment;
		internal SchedulerLayer ActivityHeaderAreaContentLayer;
		internal SchedulerLayer TimeSlotDescriptorAreaContentLayer;
		internal SchedulerLayer TopLeftCornerAreaLayer;
		internal SchedulerLayer SeparatorLineLayer;
		internal SchedulerLayer ActivityLayer;
		internal SchedulerLayer ActivityTextLayer;
		internal SchedulerLayer TimeSlotLayerNonWorking;
		internal SchedulerLayer TimeSlotLayerWorking;
		internal SchedulerLayer TimeSlotLayerSelected;
		internal Brush MajorVerticalSeparatorBrush;
		internal Brush MinorVerticalSeparatorBrush;
		internal Brush MajorHorizontalSeparatorBrush;
		internal Brush MinorHorizontalSeparatorBrush;
		// The layout pass uses these booleans, because it needs to consider
		// the visibility of the separator lines in a group coordinate
		// system, and see whether or not they're visible in that coordinage
		// system.
		//
		// The VisualModel class has similar booleans that determine whether
		// or not to actually paint the separators, but it doesn't consider
		// whether the separators would appear in a group coordinate system.
		//
		// To be explicit, the layout pass uses these booleans in a group
		// coordinate system, whereas the VisualModel class uses them in a
		// separator coordinate system.
		internal bool AreMajorHorizontalSeparatorsVisible;
		internal bool AreMinorHorizontalSeparatorsVisible;
		internal bool AreMajorVerticalSeparatorsVisible;
		internal bool AreMinorVerticalSeparatorsVisible;
		internal NavigationTextMeasureInfo NavigationTextMeasureInfo;
		/// <summary>
		/// Each layer field gets a layer of the visual model, and some fields share one: both
		/// header-area content fields point to HeaderLayer, so models added through either field
		/// land in the same layer. The brushes, visibility flags and sizes keep their defaults
		/// until the pass fills them.
		/// </summary>
		internal LayoutPassDataDWView( VisualModel visualModel )
			: base( visualModel ) {
				this.ActivityHeaderAreaContentLayer = visualModel.HeaderLayer;
				this.TimeSlotDescriptorAreaContentLayer = visualModel.HeaderLayer;
				this.TopLeftCornerAreaLayer = visualModel.HeaderDecoratorLayer;
				
				this.TimeSlotLayerNonWorking = visualModel.SubContentLayer;
				this.TimeSlotLayerWorking = visualModel.ContentLayer;
				this.TimeSlotLayerSelected = visualModel.SuperContentLayer;

				this.SeparatorLineLayer = visualModel.DecoratorLayer;
				this.ActivityLayer = visualModel.FixedLayer;
				this.ActivityTextLayer = visualModel.SubHeaderLayer;
		}
	}
	/// <summary>
	/// Layout state for drawing one month in the month view, filled only by Create.
	/// </summary>
	internal class MonthViewCurrentMonthLayoutData {
		internal DateTime CurrentMonth;
		internal bool IsScrollingVertically;
		internal bool IsScrollingHorizontally;
		internal SchedulerLayer HeaderLayer;
		internal SchedulerLayer SubContentLayer;
		internal SchedulerLayer ContentLayer;
		internal SchedulerLayer SuperContentLayer;
		internal SchedulerLayer DecoratorLayer;
		internal MonthInfo MonthInfo;
		internal MonthMetrics CurrentMonthMetrics;
		internal string[] DayOfWeekNames;
		internal int MonthLeft;
		internal int MonthTop;
		internal int MonthWidth;
		internal int MonthHeight;
		internal int TotalRows;
		internal int TotalCols;
		internal int WeekNumber;
		internal int FirstWeekRow;
		internal int FirstDayOfMonthCol;
		internal int FirstDayOfWeekCol;
		internal int TotalDayOfWeekCols;
		internal int TotalWeekRows;
		internal DateTime FirstDateToDisplay;
		internal DateTime CurrentDate;
		internal DateTime LastDateOfMonth;
		internal DateTime LastDateToDisplay;
		internal Infragistics.Layout.GridLayout GridLayout;
		internal Brush SeparatorBrush;
		internal SchedulerLayer SeparatorLineLayer;
		/// <summary>
		/// Copies the layers, MonthInfo and the scrolling and visibility options from the visual
		/// model and the pass data. It then computes the month's rectangle, grid shape and date
		/// range, and builds a GridLayout with pixel-sized header rows and column.
		/// </summary>
		internal static MonthViewCurrentMonthLayoutData Create( 
			DateTime currentMonth, 
			VisualModelMonthView visualModelMonthView, 
			Scheduler scheduler,
			LayoutPassDataMonthView layoutPassData )
		{
			MonthViewCurrentMonthLayoutData currentMonthLayoutData = new MonthViewCurrentMonthLayoutData();
			currentMonthLayoutData.CurrentMonth = currentMonth;
			currentMonthLayoutData.IsScrollingVertically = layoutPassData.IsScrollingVertically;
			currentMonthLayoutData.IsScrollingHorizontally = layoutPassData.IsScrollingHorizontally;

			currentMonthLayoutData.HeaderLayer = visualModelMonthView.HeaderLayer;
			currentMonthLayoutData.ContentLayer = visualModelMonthView.ContentLayer;
			currentMonthLayoutData.SubContentLayer = visualModelMonthView.SubContentLayer;
			currentMonthLayoutData.SuperContentLayer = visualModelMonthView.SuperContentLayer;
			currentMonthLayoutData.DecoratorLayer = visualModelMonthView.DecoratorLayer;
			currentMonthLayoutData.MonthInfo = visualModelMonthView.MonthInfo;
			currentMonthLayoutData.CurrentMonthMetrics = currentMonthLayoutData.MonthInfo.GetMonthMetrics( currentMonth );
			currentMonthLayoutData.DayOfWeekNames = currentMonthLayoutData.MonthInfo.GetDayNames( visualModelMonthView.DayOfWeekFormat );

			currentMonthLayoutData.MonthLeft = 0;
			currentMonthLayoutData.MonthTop = 0;
			currentMonthLayoutData.MonthWidth = 0;
			currentMonthLayoutData.MonthHeight = 0;
			var msz = visualModelMonthView.MonthSize;			
			// When scrolling vertically, months stack downward. Left is 0, top is the running Y
			// offset, and width is the visual model's month width. An unfixed height is name area
			// + WeekHeight × TotalWeeks, plus the day-of-week header if shown. Example: 30 + 20 ×
			// 5 + 18 = 148. This uses the month's own TotalWeeks, not the forced count of six.
			if ( currentMonthLayoutData.IsScrollingVertically ) {
				currentMonthLayoutData.MonthLeft = 0;
				currentMonthLayoutData.MonthTop = layoutPassData.RunningScrollOffsetY;
				currentMonthLayoutData.MonthWidth = (int)visualModelMonthView.MonthSize.Width;
				if ( layoutPassData.IsMonthSizeFixedVertically ) {
					currentMonthLayoutData.MonthHeight = (int)msz.Height;
				} else {
					currentMonthLayoutData.MonthHeight =
						currentMonthLayoutData.MonthInfo.MonthNameAreaHeight +
						currentMonthLayoutData.MonthInfo.WeekHeight * currentMonthLayoutData.CurrentMonthMetrics.TotalWeeks;
					if ( layoutPassData.AreDayOfWeekHeadersVisible ) {
						currentMonthLayoutData.MonthHeight += currentMonthLayoutData.MonthInfo.DayOfWeekHeaderHeight;
					}
				}
			} else {
				// When not scrolling vertically, months sit side by side at the running X offset.
				// An unfixed width is one MonthInfo.WeekWidth, and height follows the same rule as
				// the vertical case.
				currentMonthLayoutData.MonthLeft = layoutPassData.RunningScrollOffsetX;
				currentMonthLayoutData.MonthTop = 0;
				if ( layoutPassData.IsMonthSizeFixedHorizontally ) {
					currentMonthLayoutData.MonthWidth = (int)msz.Width;
				} else {
					currentMonthLayoutData.MonthWidth = currentMonthLayoutData.MonthInfo.WeekWidth;
				}

				if ( layoutPassData.IsMonthSizeFixedVertically ) {
					currentMonthLayoutData.MonthHeight = (int)msz.Height;
				} else {
					currentMonthLayoutData.MonthHeight =
						currentMonthLayoutData.MonthInfo.MonthNameAreaHeight + 
						currentMonthLayoutData.MonthInfo.WeekHeight * currentMonthLayoutData.CurrentMonthMetrics.TotalWeeks;
					if ( layoutPassData.AreDayOfWeekHeadersVisible ) {
						currentMonthLayoutData.MonthHeight += currentMonthLayoutData.MonthInfo.DayOfWeekHeaderHeight;
					}
				}
			}

			// Rows are the month name row, the week rows and an optional day-of-week header row.
			// Example: a 5-week month forced to six weeks with headers shown gives 1 + 6 + 1 = 8
			// rows, with week rows starting at row 2. Columns are the 7 days plus a leading
			// week-number column when week numbers are shown.
			int totalWeeks = layoutPassData.ForceSixWeekMonth ? 6 : currentMonthLayoutData.CurrentMonthMetrics.TotalWeeks;
			currentMonthLayoutData.TotalRows = 1 + totalWeeks + ( layoutPassData.AreDayOfWeekHeadersVisible ? 1 : 0 );
			currentMonthLayoutData.TotalCols = layoutPassData.AreWeekNumbersVisible ? 8 : 7;
			// Left at 0 when week numbers are hidden.
			currentMonthLayoutData.WeekNumber = layoutPassData.AreWeekNumbersVisible ? currentMonthLayoutData.MonthInfo.GetWeekNumberOfFirstWeekInMonth( currentMonth ) : 0;
			currentMonthLayoutData.FirstWeekRow = layoutPassData.AreDayOfWeekHeadersVisible ? 2 : 1;
			// The column of the 1st of the month is the number of leading days, shifted right by
			// the week-number column. Example: 2 leading days gives column 2, or column 3 with
			// week numbers.
			currentMonthLayoutData.FirstDayOfMonthCol = currentMonthLayoutData.CurrentMonthMetrics.LeadingDayCount;
			if ( layoutPassData.AreWeekNumbersVisible ) {
				currentMonthLayoutData.FirstDayOfMonthCol++;
			}
			currentMonthLayoutData.FirstDayOfWeekCol = layoutPassData.AreWeekNumbersVisible ? 1 : 0;
			// Always 7: either 8 − 1 or 7 − 0.
			currentMonthLayoutData.TotalDayOfWeekCols = currentMonthLayoutData.TotalCols - currentMonthLayoutData.FirstDayOfWeekCol;
			currentMonthLayoutData.TotalWeekRows = totalWeeks;

			// DateTime.AddDays throws ArgumentOutOfRangeException if the result falls before
			// DateTime.MinValue, for example for January of year 1. In that case the range starts
			// at the month itself.
			try {
				currentMonthLayoutData.FirstDateToDisplay = layoutPassData.AreLeadingDaysVisible ? currentMonth.AddDays( (-1) * currentMonthLayoutData.CurrentMonthMetrics.LeadingDayCount ) : currentMonth;
			} catch ( Exception ) {
				currentMonthLayoutData.FirstDateToDisplay = currentMonth;
			}
			currentMonthLayoutData.CurrentDate = currentMonthLayoutData.FirstDateToDisplay;
			// Built from TotalDaysInMonth, so the metrics must give a valid day count for this
			// year and month.
			currentMonthLayoutData.LastDateOfMonth = new DateTime( currentMonth.Year, currentMonth.Month, currentMonthLayoutData.CurrentMonthMetrics.TotalDaysInMonth );
			// With six weeks forced, each missing week adds 7 trailing days. Example: a 5-week
			// month with 3 trailing days ends 3 + 7 = 10 days after the last of the month. With
			// trailing days hidden, the range stops at the month's last day.
			if ( layoutPassData.AreTrailingDaysVisible ) {
				int trailingDaysCount = currentMonthLayoutData.CurrentMonthMetrics.TrailingDayCount;
				if ( layoutPassData.ForceSixWeekMonth ) {
					trailingDaysCount += ( 6 - currentMonthLayoutData.CurrentMonthMetrics.TotalWeeks ) * 7;
				}
				currentMonthLayoutData.LastDateToDisplay = currentMonthLayoutData.LastDateOfMonth.AddDays( trailingDaysCount );
			} else {
				currentMonthLayoutData.LastDateToDisplay = currentMonthLayoutData.LastDateOfMonth;
			}

			// The grid starts with all cells star-sized over the month rectangle. Row 0 is then
			// fixed to the month name height, column 0 to the week-number width, and row 1 to the
			// header height when those parts are shown.
			currentMonthLayoutData.GridLayout = Infragistics.Layout.GridLayout.CreateStarGrid( 
				new Infragistics.Portable.Size( currentMonthLayoutData.MonthWidth, currentMonthLayoutData.MonthHeight ), 
				currentMonthLayoutData.TotalRows, 
				currentMonthLayoutData.TotalCols );
			currentMonthLayoutData.GridLayout.RowDefinitions[ 0 ].Height = new Infragistics.Layout.GridLength( 
				currentMonthLayoutData.MonthInfo.MonthNameAreaHeight, 
				Infragistics.Layout.GridUnitType.Pixel );
			if ( layoutPassData.AreWeekNumbersVisible ) {
				currentMonthLayoutData.GridLayout.ColumnDefinitions[ 0 ].Width = new Infragistics.Layout.GridLength( 
					currentMonthLayoutData.MonthInfo.WeekNumberWidth,
					Infragistics.Layout.GridUnitType.Pixel );
			}
			if ( layoutPassData.AreDayOfWeekHeadersVisible ) {
				currentMonthLayoutData.GridLayout.RowDefinitions[ 1 ].Height = new Infragistics.Layout.GridLength(
					currentMonthLayoutData.MonthInfo.DayOfWeekHeaderHeight,
					Infragistics.Layout.GridUnitType.Pixel );
			}
			// With a fixed height, every week row gets WeekHeight pixels, so any leftover height
			// is not stretched across the week rows.
			if ( layoutPassData.IsMonthSizeFixedVertically ) {
				for ( int j = currentMonthLayoutData.FirstWeekRow; j < currentMonthLayoutData.TotalRows; j++ ) {
					currentMonthLayoutData.GridLayout.RowDefinitions[ j ].Height = new Infragistics.Layout.GridLength( 
						currentMonthLayoutData.MonthInfo.WeekHeight,
						Infragistics.Layout.GridUnitType.Pixel );
				}
			}
			// Must come after all row and column overrides so the item rectangles reflect them.
			currentMonthLayoutData.GridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );

			// Separator lines for the month use a brush resolved from the theme and are drawn on
			// HeaderDecoratorLayer.
			currentMonthLayoutData.SeparatorBrush = SchedulerDefaultThemeInfo.GetMonthViewSeparatorLineBrushResolved( scheduler );
			currentMonthLayoutData.SeparatorLineLayer = visualModelMonthView.HeaderDecoratorLayer;
			
			return currentMonthLayoutData;
		}
	}
	internal class DWViewTimeSlotAreaLayoutData {
		internal Infragistics.Layout.GridLayout TimeSlotDescriptorAreaGridLayout;
		internal int TimeSlotDescriptorAreaGridRows;
		internal int TimeSlotDescriptorAreaGridCols;
		/// <summary>
		/// Also writes the visible slots and the sizes derived from them into layoutPassData. It
		/// then builds a one-column grid with one row per slot. Example: 48 slots × 20 px gives a
		/// descriptor height of 960, and the activity area gets the same height. An empty list
		/// gives zero rows and zero height.
		/// </summary>
		internal static DWViewTimeSlotAreaLayoutData Create(
			List<TimeSlot> visibleTimeSlots,
			VisualModelDWView visualModelDWView,
			LayoutPassDataDWView layoutPassData )
		{
			DWViewTimeSlotAreaLayoutData timeSlotAreaLayoutData = new DWViewTimeSlotAreaLayoutData();

			layoutPassData.VisibleTimeSlots = visibleTimeSlots;
			layoutPassData.VisibleTimeSlotCount = visibleTimeSlots.Count;

			timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridRows = layoutPassData.VisibleTimeSlotCount;
			timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridCols = 1;
			layoutPassData.TimeSlotHeight = layoutPassData.TimeSlotInfo.TimeSlotHeight;
			layoutPassData.TimeSlotDescriptorAreaHeight = layoutPassData.VisibleTimeSlotCount * layoutPassData.TimeSlotHeight;
			layoutPassData.TimeSlotDescriptorAreaWidth = layoutPassData.TimeSlotInfo.TimeSlotDescriptorAreaWidth;
			layoutPassData.ActivityAreaWidth = (int)visualModelDWView.ScrollAreaAvailableWidth;
			layoutPassData.ActivityAreaHeight = layoutPassData.TimeSlotDescriptorAreaHeight;
			timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridLayout = Infragistics.Layout.GridLayout.CreateStarGrid( 
				new Infragistics.Portable.Size( layoutPassData.TimeSlotDescriptorAreaWidth, layoutPassData.TimeSlotDescriptorAreaHeight ),
				timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridRows,
				timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridCols );
			timeSlotAreaLayoutData.TimeSlotDescriptorAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );


			return timeSlotAreaLayoutData;
		}
	}
	internal class DWViewCurrentPageLayoutData {
		internal Infragistics.Layout.GridLayout ActivityAreaGridLayout;
		internal int ActivityAreaGridRowCount;
		internal int ActivityAreaGridColCount;
		internal Infragistics.Layout.GridLayout ColumnHeaderAreaGridLayout;
		internal int ColumnHeaderAreaGridRowCount;
		internal int ColumnHeaderAreaGridColCount;
		internal DWActivityPage CurrentActivityPage;
		/// <summary>
		/// The activity grid has one row per visible time slot and one column per activity column.
		/// It is sized from values written by DWViewTimeSlotAreaLayoutData.Create. The header grid
		/// uses the same column count and width, so header cells line up over the activity columns.
		/// </summary>
		internal static DWViewCurrentPageLayoutData Create(
			DWActivityPage currentActivityPage, 
			DWViewTimeSlotAreaLayoutData timeSlotLayoutData,
			VisualModelDWView visualModelDWView,
			Scheduler scheduler,
			LayoutPassDataDWView layoutPassData, 
			SpatialEngineDWView spatialEngine)
		{
			DWViewCurrentPageLayoutData currentPageLayoutData = new DWViewCurrentPageLayoutData();

			currentPageLayoutData.CurrentActivityPage = currentActivityPage;
			layoutPassData.ActivityAreaHeaderRowCount = layoutPassData.ActivityColumnSetManager.TotalActivityHeaderRows;

			DWActivityColumnSetManager columnSetManager = layoutPassData.ActivityColumnSetManager;

			currentPageLayoutData.ActivityAreaGridRowCount = layoutPassData.VisibleTimeSlotCount;
			currentPageLayoutData.ActivityAreaGridColCount = columnSetManager.TotalActivityColumns;
			currentPageLayoutData.ActivityAreaGridLayout = Infragistics.Layout.GridLayout.CreateStarGrid( 
				new Infragistics.Portable.Size( layoutPassData.ActivityAreaWidth, layoutPassData.ActivityAreaHeight ),
				currentPageLayoutData.ActivityAreaGridRowCount,
				currentPageLayoutData.ActivityAreaGridColCount );
			currentPageLayoutData.ActivityAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );

			currentPageLayoutData.ColumnHeaderAreaGridRowCount = layoutPassData.ActivityAreaHeaderRowCount;
			currentPageLayoutData.ColumnHeaderAreaGridColCount = columnSetManager.TotalActivityColumns;
			currentPageLayoutData.ColumnHeaderAreaGridLayout = Infragistics.Layout.GridLayout.CreateStarGrid( 
				new Infragistics.Portable.Size( layoutPassData.ActivityAreaWidth, layoutPassData.ColumnHeaderAreaHeight ),
				currentPageLayoutData.ColumnHeaderAreaGridRowCount,
				currentPageLayoutData.ColumnHeaderAreaGridColCount );
			// Row 0 takes GetHeaderRow0Height. The exception is ResourcesWithinDate grouping with
			// day headers collapsed, where row 0 takes the row-1 height instead. Row 1 is fixed
			// only when it exists and its height is positive; otherwise it and any later rows stay
			// star-sized.
			if ( currentPageLayoutData.ColumnHeaderAreaGridRowCount > 0 ) {
				int headerRow0Height = spatialEngine.GetHeaderRow0Height();
				if ( columnSetManager.ActivityGroupingModeResolved == ActivityGroupingMode.ResourcesWithinDate
					&& columnSetManager.ActivityDayHeadersVisibilityResolved == Infragistics.Portable.Components.UI.Visibility.Collapsed )
				{
					headerRow0Height = spatialEngine.GetHeaderRow1Height();
				}
				currentPageLayoutData.ColumnHeaderAreaGridLayout.RowDefinitions[ 0 ].Height = new Infragistics.Layout.GridLength( 
					headerRow0Height,
					Infragistics.Layout.GridUnitType.Pixel );
				if ( currentPageLayoutData.ColumnHeaderAreaGridRowCount > 1 ) {
					int headerRow1Height = spatialEngine.GetHeaderRow1Height();
					if ( headerRow1Height > 0 ) {
						currentPageLayoutData.ColumnHeaderAreaGridLayout.RowDefinitions[ 1 ].Height = new Infragistics.Layout.GridLength( 
							headerRow1Height,
							Infragistics.Layout.GridUnitType.Pixel );
					}
				}
			}
			// Runs even when there are no header rows, so the grid's rectangles are always
			// computed.
			currentPageLayoutData.ColumnHeaderAreaGridLayout.RecalculateGridLayoutItemRectsIfNecessary( true );
			
			return currentPageLayoutData;
		}
	}
}
