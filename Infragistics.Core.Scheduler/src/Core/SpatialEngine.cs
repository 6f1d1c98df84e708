/*
 * Base for the per-view spatial engines. InvalidateLayoutData resets the scroll area's content
 * extents for the view's scroll direction and tells the visual model when the scheduler's data
 * source object changes. For views that support a navigation header, it re-measures the header
 * text and button and, on a relevant change, reports the new desired header height to the
 * view-mode info. It then calls the subclass override. The cached measurements feed
 * NavigationHeaderHeight and the other navigation header properties.
 */
using System;
using System.Linq;
using Infragistics.Scheduler.DataSource;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using Infragistics.Layout;

namespace Infragistics.Scheduler.Core {
	internal abstract class SpatialEngine {
		ScheduleDataSource _currDataSource;
		Visibility _currNavigationHeaderVisibility;
		int _currNavigationHeaderTextHeight;
		int _currNavigationHeaderNavigationButtonWidth;
		int _currNavigationHeaderNavigationButtonHeight;

		internal SpatialEngine( Scheduler scheduler ) {
			Scheduler = scheduler;

			// Padding of 10 on every side and a margin of 5 at top and bottom, converted to pixel
			// units.
			NavigationHeaderPadding = Utilities.ToPixelUnits( new Thickness( 10.0, 10.0, 10.0, 10.0 ) );
			NavigationHeaderMargin = Utilities.ToPixelUnits( new Thickness( 0.0, 5.0, 0.0, 5.0 ) );
			NavigationHeaderNavigationButtonNextText = " > ";
			NavigationHeaderNavigationButtonPreviousText = " < ";
		}

		internal void InvalidateLayoutData( VisualModel visualModel ) {

			ScrollDirectionInternal scrollDirection = this.Scheduler.ViewModeManager.GetViewModeInfo( this.ViewModePublic ).ScrollDirection;
			// Both: the content extents equal the available size. None: height is 0 and width is
			// the available width. Any other direction: height is the available height and width
			// is 0.
			if ( scrollDirection == ScrollDirectionInternal.Both ) {
				visualModel.ScrollAreaContentHeight = (int)visualModel.ScrollAreaAvailableHeight;
				visualModel.ScrollAreaContentWidth = (int)visualModel.ScrollAreaAvailableWidth;
			} else if ( scrollDirection == ScrollDirectionInternal.None ) {
				visualModel.ScrollAreaContentHeight = 0;
				visualModel.ScrollAreaContentWidth = (int)visualModel.ScrollAreaAvailableWidth;
			} else {
				visualModel.ScrollAreaContentHeight = (int)visualModel.ScrollAreaAvailableHeight;
				visualModel.ScrollAreaContentWidth = 0;
			}
			// This is a reference comparison against a cache that starts null, so the first call
			// with a non-null data source notifies the visual model. A data source that stays null
			// never does.
			if ( Scheduler.DataSource != _currDataSource ) {
				_currDataSource = Scheduler.DataSource;
				visualModel.OnDataSourceChanged( _currDataSource );
			}

			if ( IsNavigationHeaderSuppported ) {
				var natView = Scheduler.NativeView;
				bool changeDetected = false;
				Visibility currNavigationHeaderVisibility = Scheduler.NavigationHeaderVisibility;
				if ( currNavigationHeaderVisibility != _currNavigationHeaderVisibility ) {
					_currNavigationHeaderVisibility = currNavigationHeaderVisibility;
					changeDetected = true;
				}
				int currNavigationHeaderTextHeight = 0;
				// A fixed sample date string is measured, so the header text height does not
				// depend on the date shown. View modes other than DWView and MonthView leave it at
				// 0.
				if ( ViewModeInternal == ViewModeInternal.DWView ) {
					currNavigationHeaderTextHeight = (int)natView.MeasureString(
						"January 1, 1900",
						SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved( Scheduler, false ),
						SchedulerElementRole.DayWeekNavigationHeaderDateText, 0 ).Height;
				} else if ( ViewModeInternal == ViewModeInternal.MonthView ) {
					currNavigationHeaderTextHeight = (int)natView.MeasureString(
						"January 1, 1900",
						SchedulerDefaultThemeInfo.GetMonthViewNavigationHeaderDateFontInfoResolved( Scheduler ),
						SchedulerElementRole.MonthViewNavigationHeaderDateText, 0 ).Height;
				}
				if ( currNavigationHeaderTextHeight != _currNavigationHeaderTextHeight ) {
					_currNavigationHeaderTextHeight = currNavigationHeaderTextHeight;
					changeDetected = true;
				}
				int currNavigationHeaderNavigationButtonWidth = 0;
				int currNavigationHeaderNavigationButtonHeight = 0;
				Infragistics.Portable.Size navigationButtonSize = Infragistics.Portable.Size.Empty;
				if ( ViewModeInternal == ViewModeInternal.DWView ) {
					navigationButtonSize = natView.MeasureString(
						NavigationHeaderNavigationButtonNextText,
						SchedulerDefaultThemeInfo.GetDayViewNavigationHeaderDateFontInfoResolved( Scheduler, true ),
						SchedulerElementRole.DayWeekNavigationHeaderDateText, 0 );
				} else if ( ViewModeInternal == ViewModeInternal.MonthView ) {
					navigationButtonSize = natView.MeasureString(
						NavigationHeaderNavigationButtonNextText,
						SchedulerDefaultThemeInfo.GetMonthViewNavigationHeaderDateFontInfoResolved( Scheduler ),
						SchedulerElementRole.MonthViewNavigationHeaderDateText, 0 );
				}

				currNavigationHeaderNavigationButtonWidth = (int)navigationButtonSize.Width;
				currNavigationHeaderNavigationButtonHeight = (int)navigationButtonSize.Height;

				// A width change only updates the cache and does not set changeDetected, because
				// NavigationHeaderHeight depends only on the text and button heights.
				if ( currNavigationHeaderNavigationButtonWidth != _currNavigationHeaderNavigationButtonWidth ) {
					_currNavigationHeaderNavigationButtonWidth = currNavigationHeaderNavigationButtonWidth;
				}
				if ( currNavigationHeaderNavigationButtonHeight != _currNavigationHeaderNavigationButtonHeight ) {
					_currNavigationHeaderNavigationButtonHeight = currNavigationHeaderNavigationButtonHeight;
					changeDetected = true;
				}
				if ( changeDetected ) {
					// A visible header asks for vertical padding + max(text height, button
					// height). Example: 20 + max(16, 18) = 38. Any other visibility asks for 0.
					int desiredSize = (_currNavigationHeaderVisibility == Visibility.Visible ? NavigationHeaderHeight : 0);
					this.ViewModeInfo.OnContainingAreaDesiredSizeChanged(
						ContainingArea.NavigationHeader,
						-1,
						desiredSize );
				}
			}

			// Runs after the base updates so the subclass sees the new extents and header size.
			InvalidateLayoutDataOverride( visualModel );
		}
		internal abstract void InvalidateLayoutDataOverride( VisualModel visualModel );

		internal Thickness NavigationHeaderPadding {
			get;
			private set;
		}
		/// <summary>
		/// Each side is truncated to int before summing, so 10.6 + 10.6 gives 20, not 21.
		/// </summary>
		internal int NavigationHeaderPaddingHorizontal {
			get {
				return (int)NavigationHeaderPadding.Left + (int)NavigationHeaderPadding.Right;
			}
		}
		internal int NavigationHeaderPaddingVertical {
			get {
				return (int)NavigationHeaderPadding.Top + (int)NavigationHeaderPadding.Bottom;
			}
		}

		internal Thickness NavigationHeaderMargin {
			get;
			private set;
		}

		internal int NavigationHeaderTextHeight {
			get {
				return _currNavigationHeaderTextHeight;
			}
		}

		internal int NavigationHeaderNavigationButtonWidth {
			get {
				return _currNavigationHeaderNavigationButtonWidth;
			}
		}

		internal int NavigationHeaderHeight {
			get {
				return this.NavigationHeaderPaddingVertical + Math.Max( _currNavigationHeaderTextHeight, _currNavigationHeaderNavigationButtonHeight );
			}
		}


		internal string NavigationHeaderNavigationButtonNextText {
			get;
			private set;
		}
		internal string NavigationHeaderNavigationButtonPreviousText {
			get;
			private set;
		}

		internal Scheduler Scheduler {
			get;
			private set;
		}

		internal abstract SchedulerViewMode ViewModePublic {
			get;
		}
		/// <summary>
		/// Worked out from ViewModePublic on every access.
		/// </summary>
		internal ViewModeInternal ViewModeInternal {
			get {
				return SchedulerViewModeManager.ViewModeInternalFromViewModePublic( this.ViewModePublic );
			}
		}
		internal SchedulerViewModeInfo ViewModeInfo {
			get {
				return this.Scheduler.ViewModeManager.GetViewModeInfo( this.ViewModeInternal );
			}
		}
		internal abstract bool IsNavigationHeaderSuppported {
			get;
		}
	}
}
