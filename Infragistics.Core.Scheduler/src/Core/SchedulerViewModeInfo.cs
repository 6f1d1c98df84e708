/*
 * Holds everything one scheduler view mode needs: its visual model, visibility and spatial
 * engines, scrolling and paging flags, background brush, and a GridLayout that divides the view
 * into containing areas. SetLayoutGrid must run before areas are added. Until a grid is set,
 * AddContainingArea returns false and the size and recalculation methods do nothing. Each area is
 * wrapped in a ContainingAreaInfo, added both as a grid item and to a dictionary keyed by area
 * type, and its rectangle is read from the grid after recalculation. The scroll area's rectangle
 * is cached and cleared whenever the grid is recalculated or replaced.
 */
using System.Collections.Generic;
using Infragistics.Layout;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal class SchedulerViewModeInfo
    {
		#region --members--

		/// <summary>
		/// Replaced with a new, empty dictionary by SetLayoutGrid, so areas registered for an
		/// earlier grid are forgotten.
		/// </summary>
		private Dictionary<ContainingArea, ContainingAreaInfo> _containingAreaInfoDict;

		private GridLayout _layoutGrid;

		/// <summary>
		/// Lazily filled by ScrollAreaRect; null means it has to be looked up again from the grid.
		/// </summary>
		private Rect _scrollAreaRect;

		private Brush _backgroundBrush;

		#endregion 

		#region --constructors--

		internal SchedulerViewModeInfo(SchedulerViewModeManager viewModeManager, SchedulerViewMode viewModePublic, VisualModel visualModel, VisibilityEngine visibilityEngine, SpatialEngine spatialEngine, ScrollDirectionInternal scrollDirection, bool isVerticalPagingEnabled, bool isHorizontalPagingEnabled, bool suppressPlatformViewportUpdatesOnResize, Brush backgroundBrush)
		{
			this.ViewModeManager = viewModeManager;
			this.ViewModePublic = viewModePublic;
			this.VisualModel = visualModel;
			this.VisibilityEngine = visibilityEngine;
			this.SpatialEngine = spatialEngine;
			this.ScrollDirection = scrollDirection;
			this.IsVerticalPagingEnabled = isVerticalPagingEnabled;
			this.IsHorizontalPagingEnabled = isHorizontalPagingEnabled;
			this.SuppressPlatformViewportUpdatesOnResize = suppressPlatformViewportUpdatesOnResize;
			_backgroundBrush = backgroundBrush;
			this.IsInitialScrollPositionSet = false;
		}

		#endregion 

        #region --properties & events--

		internal Brush BackgroundBrush
		{
			get { return _backgroundBrush; }
			set
			{
				// The native view is told about the brush only when the value actually changes,
				// and it receives this mode's internal view mode.
				if (value != _backgroundBrush)
				{
					_backgroundBrush = value;
					this.ViewModeManager.Scheduler.NativeViewResolved.OnBackgroundBrushChanged(this.ViewModeInternal);
				}
			}
		}

		/// <summary>
		/// Yields one entry per grid item, cast as ContainingAreaInfo, in the grid's item order;
		/// with no grid it yields nothing.
		/// </summary>
		internal IEnumerable<ContainingAreaInfo> ContainingAreas
		{
			get
			{
				if (null == _layoutGrid)
				{
					yield break;
				}

				foreach (GridLayoutItem layoutItem in _layoutGrid.LayoutItems)
				{
					yield return layoutItem.Item as ContainingAreaInfo;
				}
			}
		}

		internal bool IsHorizontalPagingEnabled { get; set; }

		internal bool IsInitialScrollPositionSet { get; set; }

		internal bool IsInitialVisibilityEngineCalculationComplete { get; set; }

		internal bool IsVerticalPagingEnabled { get; set; }

		internal ILayoutEngine LayoutEngine { get; set; }

		internal Rect ScrollAreaRect
		{
			get
			{
				// Cached after the first lookup until RecalculateGridLayout or SetLayoutGrid
				// clears it. If no scroll area exists, GetRectForArea gives Rect.Empty and that
				// value is cached.
				if (null == _scrollAreaRect)
				{
					_scrollAreaRect = GetRectForArea(ContainingArea.ScrollArea);
				}

				return _scrollAreaRect;
			}
		}

		internal ScrollDirectionInternal ScrollDirection { get; set; }

		internal SpatialEngine SpatialEngine { get; private set; }

		internal bool SuppressPlatformViewportUpdatesOnResize { get; private set; }

		internal ViewModeInternal ViewModeInternal { get { return SchedulerViewModeManager.ViewModeInternalFromViewModePublic(this.ViewModePublic); } }

		internal SchedulerViewModeManager ViewModeManager { get; private set; }

		internal SchedulerViewMode ViewModePublic { get; set; }

		internal VisualModel VisualModel { get; private set; }

		internal VisibilityEngine VisibilityEngine { get; private set; }

		#endregion 

		#region --methods--

		/// <summary>
		/// Row, column and spans are grid cells. For example, DW view's navigation header uses row
		/// 0, column 0, one row and two columns, so it spans the full width.
		/// </summary>
		internal bool AddContainingArea(ContainingArea containingAreaType, int gridRow, int gridCol, int gridRowSpan, int gridColSpan)
		{
			if (null == _layoutGrid)
			{
				return false;
			}

			ContainingAreaInfo containingAreaInfo = new ContainingAreaInfo(containingAreaType);
			containingAreaInfo.GridLayoutItem = GridLayoutItem.CreateForItem(containingAreaInfo).InGridLocation(gridRow, gridCol, gridRowSpan, gridColSpan);

			_layoutGrid.LayoutItems.Add(containingAreaInfo.GridLayoutItem);
			// Area types must be unique per grid, because Dictionary.Add throws ArgumentException
			// when the same key is added twice.
			_containingAreaInfoDict.Add(containingAreaType, containingAreaInfo);

			// The grid is recalculated after every addition, so each area's rect is current right
			// after it is added.
			this.RecalculateGridLayout();

			return true;
		}

		internal Rect GetRectForArea(ContainingArea containingAreaType)
		{
			ContainingAreaInfo containingAreaInfo = null;

			// Unknown area types return Rect.Empty rather than throwing.
			if (_containingAreaInfoDict.TryGetValue(containingAreaType, out containingAreaInfo))
			{
				return containingAreaInfo.Rect;
			}

			return Rect.Empty;
		}

		internal void RecalculateGridLayout()
		{
			if (null == _layoutGrid)
			{
				return;
			}

			_layoutGrid.RecalculateGridLayoutItemRectsIfNecessary(true);
			// Clearing the cache makes the next ScrollAreaRect read pick up the rectangle that was
			// just recalculated.
			_scrollAreaRect = null;
		}

		internal void OnOverallSizeChanged(Size newSize)
		{
			if (null == _layoutGrid)
			{
				return;
			}

			_layoutGrid.Constraint = newSize;
			this.RecalculateGridLayout();
		}

		/// <summary>
		/// A value of -1 (the default) means that dimension is left unchanged. Callers must pass an
		/// area that was added, because the dictionary indexer throws KeyNotFoundException
		/// otherwise.
		/// </summary>
		internal void OnContainingAreaDesiredSizeChanged(ContainingArea containingAreaType, int newDesiredWidth = -1, int newDesiredHeight = -1)
		{
			if (null == _layoutGrid)
			{
				return;
			}

			bool changesMade = false;
			GridLayoutItem gridLayoutItem = _containingAreaInfoDict[containingAreaType].GridLayoutItem;

			if (newDesiredHeight > -1)
			{
				// A new height is applied only when the item's row is Auto and the value differs.
				// For example, in DW view the column header area sits in Auto row 1, so moving it
				// from 30 to 40 sets its height and triggers a recalculation.
				if (_layoutGrid.RowDefinitions[gridLayoutItem.GridRowNormalized].Height.IsAuto && gridLayoutItem.Height != newDesiredHeight)
				{
					gridLayoutItem.Height = newDesiredHeight;
					changesMade = true;
				}
			}

			if (newDesiredWidth > -1)
			{
				if (_layoutGrid.ColumnDefinitions[gridLayoutItem.GridColumnNormalized].Width.IsAuto && gridLayoutItem.Width != newDesiredWidth)
				{
					gridLayoutItem.Width = newDesiredWidth;
					changesMade = true;
				}
			}

			if (changesMade)
			{
				this.RecalculateGridLayout();
				// The grid is recalculated and the native layout invalidated only when at least
				// one dimension changed, so repeated identical sizes cost nothing.
				this.ViewModeManager.Scheduler.NativeView.InvalidateOverallLayout();
			}
		}

		/// <summary>
		/// Any earlier grid, its area dictionary and the cached scroll rect are all replaced at
		/// once.
		/// </summary>
		internal void SetLayoutGrid(GridLayout layoutGrid)
		{
			_layoutGrid = layoutGrid;
			_containingAreaInfoDict = new Dictionary<ContainingArea, ContainingAreaInfo>();
			_scrollAreaRect = null;
		}

		/// <summary>
		/// Does the same work as OnOverallSizeChanged: the new size becomes the grid's constraint
		/// and the areas are laid out again.
		/// </summary>
		internal void SetLayoutGridSize(Size newSize)
		{
			if (null == _layoutGrid)
			{
				return;
			}

			_layoutGrid.Constraint = newSize;
			this.RecalculateGridLayout();
		}

		#endregion 
    }
}
