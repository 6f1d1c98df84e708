using Infragistics.Scheduler.Core;
using Infragistics.Portable.Runtime;
using Android.Graphics;
using Android.Views;
using Infragistics.Scheduler;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Represents the scheduler view control.
    /// </summary>
	public partial class SchedulerView : RelativeLayout, INativeSchedulerView
	{
        #region Internal Header/Footer Properties

        /// <summary>
        /// Lazily created map from each view mode to its containing-area panels; entries are added
        /// by CreateContainingAreaPanelsForViewMode and removed together with that mode's scrolling
        /// view.
        /// </summary>
        internal Dictionary<ViewModeInternal, Dictionary<ContainingArea, SchedulerContainingAreaPanel>> ContainingAreaPanels
        {
            get 
            {
                if (_containingAreaPanels == null)
                    _containingAreaPanels = new Dictionary<ViewModeInternal, Dictionary<ContainingArea, SchedulerContainingAreaPanel>>();
                return _containingAreaPanels; 
            }
        }
        /// <summary>
        /// Set only by Dispose(true); the INativeSchedulerView callbacks and MeasureString check it
        /// and return early, so a disposed view does no further work.
        /// </summary>
        internal bool IsDisposed { get; private set; }

        /// <summary>
        /// Lazily created map from each view mode to the plain View that paints that mode's
        /// background brush behind its scrolling view.
        /// </summary>
        private Dictionary<ViewModeInternal, View> BackgroundViews
        {
            get
            {
                if (_backgroundViews == null)
                    _backgroundViews = new Dictionary<ViewModeInternal, View>();
                return _backgroundViews;
            }
        }

        #endregion // Internal Header/Footer Properties

        #region Private Fields

        private Dictionary<ViewModeInternal, View> _backgroundViews = null;
        /// <summary>
        /// Null until the first CreateScrollingViews, which also creates _delayedScrollInfos, so
        /// the two dictionaries are either both null or both allocated.
        /// </summary>
        private Dictionary<ViewModeInternal, SchedulerScrollingView> _scrollingViews = null;
        private Dictionary<ViewModeInternal, Dictionary<ContainingArea, SchedulerContainingAreaPanel>> _containingAreaPanels = null;
        /// <summary>
        /// One Rect per mode, in the order ViewModeInfos enumerates; rebuilt by
        /// UpdateScrollingViewRects and read by position in OnMeasure, OnLayout and
        /// OnScrollViewportChanged, so that order must match the order of the ViewModes list.
        /// </summary>
        private Rect[] _scrollingViewRects = null;
        /// <summary>
        /// Full slot rectangle of each mode before the scroll-area offset is applied, indexed the
        /// same way as _scrollingViewRects; used only to lay out background views.
        /// </summary>
        private Rect[] _backgroundViewRects = null;
        private Dictionary<ViewModeInternal, SchedulerView.DelayedScrollInfo> _delayedScrollInfos = null;
        /// <summary>
        /// The count, width, height and orientation fields hold the values from the last measure;
        /// OnMeasure compares them to decide whether the overall size changed. Width and height
        /// start at -1, so the first measure always counts as a change.
        /// </summary>
        private int _currViewModeCount = 0;
        private int _currWidth = -1;
        private int _currHeight = -1;
        private SchedulerViewSplitOrientation _currViewSplitOrientation;
        private SplitterView _splitterView = null;

        /// <summary>
        /// Set only while more than one mode is shown; it stays null until then, which is why
        /// OnLayout checks it.
        /// </summary>
        private Rect _splitterViewRect = null;

        private DeviceOrientationChangeListener _deviceOrientationChangeListener = null;
        /// <summary>
        /// While true and the split orientation mode is Auto, UpdateScrollingViewRects returns
        /// before recomputing any rectangles.
        /// </summary>
        private bool _deviceOrientationChangePending = false;

        #endregion

        #region Construction/Initialization
        /// <summary>
        /// Releases resources used by the SchedulerView when it is no longer referenced by the application.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The disposed flag and listener release apply only to explicit disposal, not to
            // finalizer-driven calls.
            if (disposing)
            {
                IsDisposed = true;
                if ( _deviceOrientationChangeListener != null )
                    _deviceOrientationChangeListener.Dispose();
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Called by Android when determining how much space this element wants to consume.
        /// </summary>
        /// <param name="widthMeasureSpec">The width constraint imposed by the parent.</param>
        /// <param name="heightMeasureSpec">The height constraint imposed by the parent.</param>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Always claims exactly the size the parent offers, whatever the spec mode; for
            // example, AtMost 1080 by AtMost 1920 measures as 1080x1920.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

            var viewModeInfos = this.Implementation.ViewModeManager.ViewModeInfos;

            var oldWidth = _currWidth;
            var oldHeight = _currHeight;
            var oldViewModeCount = _currViewModeCount;
            var oldViewSplitOrientation = _currViewSplitOrientation;

            _currWidth = MeasureSpec.GetSize(widthMeasureSpec);
            _currHeight = MeasureSpec.GetSize(heightMeasureSpec);
            _currViewModeCount = viewModeInfos.Count();
            _currViewSplitOrientation = this.Implementation.ViewSplitOrientation;

            // For example, rotating from 1080x1920 to 1920x1080 changes both width and height, so
            // didSizeChange becomes true; measuring again at the same size leaves it false.
            bool didSizeChange = false;
            if (_currWidth != oldWidth || _currHeight != oldHeight || _currViewModeCount != oldViewModeCount || _currViewSplitOrientation != oldViewSplitOrientation)
                didSizeChange = true;

            // Recomputes every per-mode rectangle before children are measured, and creates the
            // scrolling views if none exist yet; the dictionary lookup below needs an entry for
            // every mode in ViewModeInfos.
            UpdateScrollingViewRects(0, 0, _currWidth, _currHeight);

            int i = 0;
            foreach (var viewModeInfo in viewModeInfos)
            {
                var scrollingView = _scrollingViews[viewModeInfo.ViewModeInternal];
                var rect = _scrollingViewRects[i];
                // Exactly specs force each scrolling view to the size computed for its slot rather
                // than letting it choose a size.
                scrollingView.Measure(MeasureSpec.MakeMeasureSpec(rect.Width(), MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(rect.Height(), MeasureSpecMode.Exactly));

                i++;

                Dictionary<ContainingArea, SchedulerContainingAreaPanel> viewModeContainingAreaPanels = null;
                if (this.ContainingAreaPanels.TryGetValue(viewModeInfo.ViewModeInternal, out viewModeContainingAreaPanels))
                {
                    foreach (var containingAreaInfo in viewModeInfo.ContainingAreas)
                    {
                        // Right-margin areas are never measured or laid out here, although
                        // CreateContainingAreaPanelsForViewMode creates a panel for them.
                        if (containingAreaInfo.ContainingAreaType != ContainingArea.RightMargin)
                        {
                            SchedulerContainingAreaPanel schedulerContainingAreaPanel = null;
                            if (viewModeContainingAreaPanels.TryGetValue(containingAreaInfo.ContainingAreaType, out schedulerContainingAreaPanel))
                            {
                                var r = schedulerContainingAreaPanel.Rect;
                                // The panel Rect holds doubles, and the int casts truncate them;
                                // for example, a width of 120.7 is measured as 120.
                                schedulerContainingAreaPanel.Measure(MeasureSpec.MakeMeasureSpec((int)r.Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec((int)r.Height, MeasureSpecMode.Exactly));
                            }
                        }

                    }
                }
            }

            // The splitter is measured only while visible; it is set to Gone when a single mode
            // remains.
            if (_splitterView != null && _splitterView.Visibility == ViewStates.Visible)
            {
                _splitterView.Measure(MeasureSpec.MakeMeasureSpec(_splitterViewRect.Width(), MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(_splitterViewRect.Height(), MeasureSpecMode.Exactly));
            }

            // Call after child controls have been measured such that appts in PlatformView.AppointmentsByResource have had sizes set, etc.
            if (didSizeChange)
            {
                // Runs only when one of the four tracked inputs changed, so repeated measure
                // passes at the same size do not re-notify the scheduler.
                this.Implementation.OnOverallSizeChanged(_currWidth, _currHeight);
            }
        }

        /// <summary>
        /// Called by Android when it determines where to place new children within this element.
        /// </summary>
        /// <param name="xchanged">Android flag for client algorithm purposes.</param>
        /// <param name="l">Left extreme.</param>
        /// <param name="t">Top extreme.</param>
        /// <param name="r">Right extreme.</param>
        /// <param name="b">Bottom extreme.</param>
        protected override void OnLayout(bool xchanged, int l, int t, int r, int b)
        {
            // The l, t, r and b arguments are ignored; every child is placed from the rectangles
            // stored during measure, in this view's own coordinates.
            var viewModeInfos = this.Implementation.ViewModeManager.ViewModeInfos;
            
            int i = 0;
            foreach (var viewModeInfo in viewModeInfos)
            {
                var viewModeInternal = viewModeInfo.ViewModeInternal;
                var scrollingView = _scrollingViews[viewModeInternal];
                var rect = _scrollingViewRects[i];
                scrollingView.Layout(rect.Left, rect.Top, rect.Right, rect.Bottom);
                // Background views sit at lower child indices than any scrolling view because
                // AddScrollingViewForViewMode inserts them at the front, so with default child
                // drawing order they paint underneath.
                var backgroundView = this.BackgroundViews[viewModeInternal];
                var bounds = _backgroundViewRects[i];
                backgroundView.Layout(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                i++;

                Dictionary<ContainingArea, SchedulerContainingAreaPanel> viewModeContainingAreaPanels = null;
                if (this.ContainingAreaPanels.TryGetValue(viewModeInfo.ViewModeInternal, out viewModeContainingAreaPanels))
                {
                    foreach (var containingAreaInfo in viewModeInfo.ContainingAreas)
                    {
                        if (containingAreaInfo.ContainingAreaType != ContainingArea.RightMargin)
                        {
                            SchedulerContainingAreaPanel schedulerContainingAreaPanel = null;
                            if (viewModeContainingAreaPanels.TryGetValue(containingAreaInfo.ContainingAreaType, out schedulerContainingAreaPanel))
                            {
                                var bounds2 = schedulerContainingAreaPanel.Rect;
                                schedulerContainingAreaPanel.Layout((int)bounds2.Left, (int)bounds2.Top, (int)bounds2.Right, (int)bounds2.Bottom);
                            }   
                        }
                    }
                }
            }

            // Also checks for a null rectangle, because _splitterViewRect is assigned only once
            // two modes have been laid out.
            if (_splitterView != null && _splitterView.Visibility == ViewStates.Visible && _splitterViewRect != null)
            {
                _splitterView.Layout(_splitterViewRect.Left, _splitterViewRect.Top, _splitterViewRect.Right, _splitterViewRect.Bottom);
            }
        }

        /// <summary>
        /// Called by Android when the size of this view has changed.
        /// </summary>
        /// <param name="w">Width.</param>
        /// <param name="h">Height.</param>
        /// <param name="oldw">Width prior to resize.</param>
        /// <param name="oldh">Height prior to resize.</param>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // Store for later measure calls
            UpdateScrollingViewRects(0, 0, w, h);
            // Notifies the scheduler on every size change, unlike OnMeasure, which does so only
            // when a tracked value differs.
            this.Implementation.OnOverallSizeChanged(_currWidth, _currHeight);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Called when a mode's scroll offset changes. It turns the offset into a viewport
        /// rectangle the size of that mode's scrolling view, passes it to the scheduler, and then
        /// relayouts the mode's header and footer panels.
        /// </summary>
        internal void OnScrollViewportChanged(ViewModeInternal viewModeInternal, int left, int top)
        {
            var orderedViewModeEnumerable = this.Implementation.ViewModeManager.ViewModes.ToList();
            // The mode's position in ViewModes selects its rectangle, so the mode must be present
            // and the list order must match the order used in UpdateScrollingViewRects.
            var rect = _scrollingViewRects[orderedViewModeEnumerable.IndexOf(viewModeInternal)];
            // For example, left 0, top 300 and a 1080x800 rectangle give the viewport (0, 300,
            // 1080, 1100).
            this.Implementation.SetViewport(viewModeInternal, left, top, left + rect.Width(), top + rect.Height());
            InvalidateContaingAreaPanelLayouts(viewModeInternal);
        }

        internal void RefreshContentSize(ViewModeInternal viewModeInternal)
        {
            var vm = this.Implementation.ViewModeManager.GetViewModeInfo(viewModeInternal).VisualModel;
            // Copies the visual model's scroll-area content size into the scrolling view so that
            // its content extent matches the model.
            _scrollingViews[viewModeInternal].SetContentSize(vm.ScrollAreaContentWidth, vm.ScrollAreaContentHeight);
        }

        #endregion

        #region Private (and some internal) Methods

        /// <summary>
        /// Builds the native views for one mode. A mode already present in _scrollingViews is
        /// skipped, so calling this twice does not duplicate children or dictionary keys.
        /// </summary>
        private void AddScrollingViewForViewMode(SchedulerViewModeInfo viewModeInfo)
        {
            var viewModeInternal = viewModeInfo.ViewModeInternal;
            if (!_scrollingViews.ContainsKey(viewModeInternal))
            {
                // Calling GetVisualModel ensures that a PlatformView and PlatformProvider 
                // are created and attached to the visual model prior to creating the native
                // view for the current mode.
                var vm = this.Implementation.GetVisualModel(viewModeInternal);
                var scrollingView = new SchedulerScrollingView(this, viewModeInternal, this.Context,
                    viewModeInfo.IsVerticalPagingEnabled, 
                    viewModeInfo.IsHorizontalPagingEnabled);

                _scrollingViews.Add(viewModeInfo.ViewModeInternal, scrollingView);
                // The DelayedScrollInfo entry is created here alongside the scrolling view because
                // ScrollViewTo indexes the dictionary directly.
                _delayedScrollInfos.Add(viewModeInfo.ViewModeInternal, new SchedulerView.DelayedScrollInfo());

                this.AddView(scrollingView); // layout comes from OnLayout

                var backgroundView = new View(this.Context);
                // A null brush leaves the background transparent.
                backgroundView.SetBackgroundColor(viewModeInfo.BackgroundBrush == null ? Color.Transparent : AndroidAPIConverter.GetDroidColor(viewModeInfo.BackgroundBrush));
                this.BackgroundViews.Add(viewModeInternal, backgroundView);
                // Inserting at Count-1 places each background right after the earlier backgrounds
                // and ahead of every scrolling view; for example, the second mode's background
                // goes to index 1, before the first mode's scrolling view.
                this.AddView(backgroundView, this.BackgroundViews.Count-1); // layout comes from OnLayout

                CreateContainingAreaPanelsForViewMode(viewModeInfo);
            }
        }

        private void CreateContainingAreaPanelsForViewMode(SchedulerViewModeInfo viewModeInfo)
        {
            var viewModeInternal = viewModeInfo.ViewModeInternal;
            // Holds one panel per containing area, including the right margin; Add throws if
            // ContainingAreas lists the same area type twice.
            var viewModeContainingAreaPanels = new Dictionary<ContainingArea, SchedulerContainingAreaPanel>(3); // 3 max

            foreach (var containingAreaInfo in viewModeInfo.ContainingAreas)
            {
                var containingAreaPanel = new SchedulerContainingAreaPanel(this.Context);
                viewModeContainingAreaPanels.Add(containingAreaInfo.ContainingAreaType, containingAreaPanel);
                this.AddView(containingAreaPanel); // layout comes from OnLayout
            }

            // Add throws if the mode already has panels; the guard in AddScrollingViewForViewMode
            // and the paired removal in RemoveScrollingView keep that from happening.
            this.ContainingAreaPanels.Add(viewModeInternal, viewModeContainingAreaPanels);
        }

        /// <summary>
        /// Removes every per-mode view and rebuilds them from the current ViewModeInfos. It runs at
        /// construction, whenever UpdateScrollingViewRects finds no scrolling views, and on a
        /// primary mode change.
        /// </summary>
        private void CreateScrollingViews()
        {
            if (_scrollingViews != null)
            {
                // The copy is needed because RemoveScrollingView removes entries from
                // _scrollingViews, and enumerating Values while removing would throw
                // InvalidOperationException.
                var scrollingViewArray = _scrollingViews.Values.ToArray(); // Make a copy for Removal below
                for (var i = 0; i < scrollingViewArray.Length; i++ )
                {
                    this.RemoveScrollingView(scrollingViewArray[i]);
                }

                _scrollingViews.Clear();
                _delayedScrollInfos.Clear();
            }
            else
            {
                _scrollingViews = new Dictionary<ViewModeInternal, SchedulerScrollingView>();
                _delayedScrollInfos = new Dictionary<ViewModeInternal, SchedulerView.DelayedScrollInfo>();
            }

            foreach (var viewModeInfo in this.Implementation.ViewModeManager.ViewModeInfos)
            {
                AddScrollingViewForViewMode(viewModeInfo);
            }
        }

        /// <summary>
        /// Asks each non-right-margin panel of the mode to lay out again after a viewport change.
        /// The indexer requires a panel for every listed area, which
        /// CreateContainingAreaPanelsForViewMode provides.
        /// </summary>
        private void InvalidateContaingAreaPanelLayouts(ViewModeInternal viewModeInternal)
        {
            Dictionary<ContainingArea, SchedulerContainingAreaPanel> viewModeContainingAreaPanels = null;
            var viewModeInfo = this.Implementation.ViewModeManager.GetViewModeInfo(viewModeInternal);
            if (this.ContainingAreaPanels.TryGetValue(viewModeInternal, out viewModeContainingAreaPanels))
            {
                foreach (var containingAreaInfo in viewModeInfo.ContainingAreas)
                {
                    if (containingAreaInfo.ContainingAreaType != ContainingArea.RightMargin)
                    {
                        viewModeContainingAreaPanels[containingAreaInfo.ContainingAreaType].RequestLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the mode's scrolling view, background view and every panel, including the right
        /// margin, from both the layout and the dictionaries; the splitter is left in place.
        /// </summary>
        private void RemoveScrollingView(SchedulerScrollingView scrollingView)
        {
            this.RemoveView(scrollingView);
            var key = scrollingView.ViewModeInternal;
            _scrollingViews.Remove(key);
            _delayedScrollInfos.Remove(scrollingView.ViewModeInternal);
            this.RemoveView(this.BackgroundViews[key]);
            this.BackgroundViews.Remove(key);
            Dictionary<ContainingArea, SchedulerContainingAreaPanel> viewModeContainingAreaPanels = null;
            if (this.ContainingAreaPanels.TryGetValue(key, out viewModeContainingAreaPanels))
            {
                foreach (var containingAreaPanel in viewModeContainingAreaPanels.Values)
                {
                    this.RemoveView(containingAreaPanel);
                }
                this.ContainingAreaPanels.Remove(key);
            }
        }

        private void ReplaceChildView(View oldView, View newView)
        {
            // If oldView is not a child, the index is -1, and AddView(newView, -1) appends newView
            // at the end.
            var index = IndexOfChild(oldView);
            this.RemoveView(oldView);
            this.AddView(newView, index);
        }

        /// <summary>
        /// Splits the size along the orientation axis using the stored _currWidth or _currHeight,
        /// while availableWidth and availableHeight supply the cross-axis extent. For each mode it
        /// computes slot, scroll-area and panel rectangles and the splitter bounds, then pushes
        /// size and viewport to the scheduler.
        /// </summary>
        private void UpdateScrollingViewRects(int left, int top, int availableWidth, int availableHeight)
        {
            if ( _scrollingViews == null || _scrollingViews.Count == 0 )
            {
                // Builds the views on first use; if there are still no modes, no rectangles are
                // computed and the arrays keep their previous contents.
                CreateScrollingViews();
                if (_scrollingViews.Count == 0)
                    return;
            }

            if (_deviceOrientationChangePending && this.Implementation.ViewSplitOrientationMode == SchedulerViewSplitOrientationMode.Auto)
            {
                return;     // Do nothing to current width/height - waiting for orientation change to stabilize horizontal size
            }

            var viewModeManager = this.Implementation.ViewModeManager;
            var viewModeInfos = viewModeManager.ViewModeInfos;

            bool isVertSplitOrientation = this.Implementation.ViewSplitOrientation == SchedulerViewSplitOrientation.Vertical;
            bool isHorizSplitOrientation = this.Implementation.ViewSplitOrientation == SchedulerViewSplitOrientation.Horizontal;

            double firstModeSizePct = isVertSplitOrientation
                ? viewModeManager.PrimaryViewModeSizePctVertical
                : viewModeManager.PrimaryViewModeSizePctHorizontal;

            // Vertical orientation stacks the modes top to bottom, so height is divided;
            // horizontal places them side by side and divides width.
            var effectiveDimension = isVertSplitOrientation ? _currHeight : _currWidth;
            var effectiveStartPos = isVertSplitOrientation ? top : left;
            var currModeIdx = 0;
            var viewModeCount = viewModeInfos.Count();
            var showSeparator = viewModeCount > 1;

            // The arrays are reallocated on every call and sized to the current mode count.
            _scrollingViewRects = new Rect[viewModeCount];
            _backgroundViewRects = new Rect[viewModeCount];

            // Converts 10 and 5 device-independent units to pixels; each separator band uses the
            // thickness plus a margin on both sides.
            var splitterThickness = (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(10);
            var splitterMargin = (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(5);

            foreach (var viewModeInfo in viewModeInfos)
            {
                var viewModeInternal = viewModeInfo.ViewModeInternal;
                var scrollView = _scrollingViews[viewModeInternal];

                bool isFirstMode = currModeIdx == 0;
                int dimension = 0;
                // Example with two modes, vertical orientation, height 1920, percentage 0.6 and a
                // density of 1: the first mode gets 1152 and 768 remains; the splitter band then
                // takes 20, leaving 748 for the last mode. The splitter sits at 1157 to 1167, and
                // the second slot runs from 1172 to 1920.
                if (isFirstMode && showSeparator)
                {
                    dimension = (int)(effectiveDimension * firstModeSizePct);
                    effectiveDimension -= dimension;
                }
                else if (currModeIdx == viewModeCount - 1)
                {
                    // The last mode takes whatever remains, so truncation in earlier slots never
                    // leaves a gap at the far edge.
                    dimension = effectiveDimension;
                }
                else
                {
                    // A middle mode divides the remainder by the total mode count. For example,
                    // with three modes, height 1000, percentage 0.5 and a 20 px band: 500, then
                    // 480/3 = 160, then 320 for the last mode.
                    dimension = effectiveDimension/viewModeCount;
                    effectiveDimension -= dimension;
                }

                int availWidth = 0;
                int availHeight = 0;
                double scrollLeft = left;
                double scrollTop = top;
                // In vertical orientation the slot spans the full width and moves down; in
                // horizontal orientation it spans the full height and moves right.
                if (isVertSplitOrientation)
                {
                    availWidth = availableWidth;
                    availHeight = dimension;
                    scrollTop = effectiveStartPos;
                }
                else
                {
                    availWidth = dimension;
                    availHeight = availableHeight;
                    scrollLeft = effectiveStartPos;
                }

                var backgroundView = this.BackgroundViews[viewModeInternal];
                _backgroundViewRects[currModeIdx] = new Rect((int)scrollLeft, (int)scrollTop, (int)scrollLeft + availWidth, (int)scrollTop + availHeight);

                // ScrollAreaRect is read only after the new slot size has been passed in. The
                // scrolling view rectangle is the scroll area offset by the slot origin; for
                // example, slot top 1172 and scroll-area top 60 give a view top of 1232.
                viewModeInfo.SetLayoutGridSize(new Infragistics.Portable.Size(availWidth, availHeight));
                var scrollAreaRect = viewModeInfo.ScrollAreaRect;
                var size = new Infragistics.Portable.Size(scrollAreaRect.Width, scrollAreaRect.Height);

                var scrollingViewRectLeft = (int)(scrollLeft + scrollAreaRect.Left);
                var scrollingViewRectTop = (int)(scrollTop + scrollAreaRect.Top);
                _scrollingViewRects[currModeIdx] = new Rect(scrollingViewRectLeft, scrollingViewRectTop, 
                    scrollingViewRectLeft + (int)size.Width, scrollingViewRectTop + (int)size.Height);

                // The start position advances past this slot before the splitter is placed, so the
                // splitter starts right after the first mode.
                effectiveStartPos = effectiveStartPos + dimension;

                // ...NOTE: Calling SizeChanged here get things laid out correctly and also 
                // connects the platform control to the viewmode element tree.
                this.Implementation.SizeChanged(viewModeInternal, availWidth, availHeight);
               
                // Measure is needed to set ScrollX/ScrollY on view.
                scrollView.Measure(MeasureSpec.MakeMeasureSpec((int)size.Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec((int)size.Height, MeasureSpecMode.Exactly));

                // If we're not suppressing the async viewport update that normally happens in OnLayout
                // then update the viewport.
                //
                // This does trigger a viewport change even if the scroll position didn't change
                // due to changing the space above/below the lasso area on a day view.                
                //
                // If we're suppressing b/c we've already set the desired top of the lasso area then don't overwrite it.
                //
                if (!viewModeInfo.SuppressPlatformViewportUpdatesOnResize)
                {
                    // Passes ScrollX and ScrollY as updated by the Measure call above.
                    this.OnScrollViewportChanged(viewModeInternal, scrollView.ScrollX, scrollView.ScrollY);
                }

                if (showSeparator && isFirstMode)
                {
                    // The splitter is created once and then reused; when a single mode remains it
                    // is hidden with Gone rather than removed.
                    if (_splitterView == null)
                    {
                        _splitterView = new SplitterView(this.Context);
                        this.AddView(_splitterView);
                    }
                    else
                    {
                        _splitterView.Visibility = ViewStates.Visible;
                    }

                    // IsHorizontal is true when the modes are stacked vertically, because the bar
                    // then runs across the full width; the splitter is invalidated only when that
                    // value flips.
                    if (_splitterView.IsHorizontal != isVertSplitOrientation)
                    {
                        _splitterView.IsHorizontal = isVertSplitOrientation;
                        _splitterView.Invalidate();
                    }

                    if (isVertSplitOrientation)
                    {
                        var x = effectiveStartPos + splitterMargin;
                        _splitterViewRect = new Rect(left, x, left + _currWidth, x + splitterThickness);

                    } else 
                    {
                        var x = effectiveStartPos + splitterMargin;
                        _splitterViewRect = new Rect(x, top, x + splitterThickness, top + _currHeight);
                    }

                    // The band is taken from the remaining dimension and also advances the start
                    // position, so the next mode begins after it.
                    var separatorThickness = splitterThickness + (2 * splitterMargin);
                    effectiveDimension -= separatorThickness;
                    effectiveStartPos = effectiveStartPos + separatorThickness;
                }
                else if (!showSeparator && _splitterView != null)
                {
                    _splitterView.Visibility = ViewStates.Gone;
                }

                currModeIdx++;

                Dictionary<ContainingArea, SchedulerContainingAreaPanel> viewModeContainingAreaPanels = null;
                if (this.ContainingAreaPanels.TryGetValue(viewModeInfo.ViewModeInternal, out viewModeContainingAreaPanels))
                {
                    foreach (var containingAreaInfo in viewModeInfo.ContainingAreas)
                    {
                        if (containingAreaInfo.ContainingAreaType != ContainingArea.RightMargin)
                        {
                            SchedulerContainingAreaPanel schedulerContainingAreaPanel = null;
                            if (viewModeContainingAreaPanels.TryGetValue(containingAreaInfo.ContainingAreaType, out schedulerContainingAreaPanel))
                            {
                                var r = containingAreaInfo.Rect;

                                // Each panel's rectangle is its containing area's rectangle
                                // shifted by the slot origin; OnMeasure and OnLayout later read it
                                // back with truncating casts.
                                schedulerContainingAreaPanel.Rect = new Infragistics.Portable.Rect(r.Left + scrollLeft,
                                    r.Top + scrollTop,
                                    r.Width,
                                    r.Height);


                            }
                        }

                    }
                }
            }
        }

        void INativeSchedulerView.InvalidateOverallLayout()
		{
            // Posting defers RequestLayout to the UI thread's message queue instead of running it
            // inside the caller's stack.
            this.Post(() =>
            {
                // Not doing a full measure/layout unless there's something to do - Android will notice.
                this.RequestLayout();
            });
		}

        /// <summary>
        /// Measures text with a throwaway TextView and returns its measured size. After disposal it
        /// returns a zero size.
        /// </summary>
        Infragistics.Portable.Size INativeSchedulerView.MeasureString(string stringToMeasure, Infragistics.Portable.FontInfo font, SchedulerElementRole role, int constrainingWidth)
		{
			if (this.IsDisposed)
				return default(Infragistics.Portable.Size);

			var naitveTextBlock = new TextView(this.Context);
			
			// A null or empty family falls back to the default typeface; other families are always
			// created with the Normal style.
			if (string.IsNullOrEmpty(font.FontFamily))
				naitveTextBlock.Typeface = Typeface.Default;
			else
				naitveTextBlock.Typeface = Typeface.Create(font.FontFamily, TypefaceStyle.Normal);
			
			naitveTextBlock.SetText(stringToMeasure, TextView.BufferType.Normal);
			
			// FontSize is applied in raw pixels, not scaled units.
			naitveTextBlock.SetTextSize(Android.Util.ComplexUnitType.Px, (float)font.FontSize);
			
			// A positive constrainingWidth uses Exactly, so the text wraps and the returned width
			// equals that value; zero or less measures the natural, unconstrained width.
			int widthMeasureSpec = constrainingWidth > 0 ? MeasureSpec.MakeMeasureSpec(constrainingWidth, MeasureSpecMode.Exactly) : MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
			int heightMeasureSpec = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
			
			naitveTextBlock.Measure(widthMeasureSpec, heightMeasureSpec);
			
			return new Infragistics.Portable.Size(naitveTextBlock.MeasuredWidth, naitveTextBlock.MeasuredHeight);
		}

        void INativeSchedulerView.OnBackgroundBrushChanged(ViewModeInternal viewModeInternal)
		{
            SchedulerViewModeInfo viewModeInfo = this.Implementation.ViewModeManager.GetViewModeInfo(viewModeInternal);

            // The BackgroundViews indexer requires the mode to already have a background view.
            this.BackgroundViews[viewModeInternal].SetBackgroundColor(viewModeInfo.BackgroundBrush == null ? Color.Transparent : AndroidAPIConverter.GetDroidColor(viewModeInfo.BackgroundBrush));
		}

        void INativeSchedulerView.OnContentSizeChanged(ViewModeInternal viewModeInternal)
		{
            if (this.IsDisposed)
                return;

            // Content size is refreshed before the ignore count is bumped, per the comment below.
            RefreshContentSize(viewModeInternal);

            // If not currently flinging (i.e. not showing momentum scrolling), increment the 
            // ignore count so that the next action on main thread invoked from OnScrollChanged
            // runs to completion before OnScrollChanged's main-thread action is invoked.  
            //
            // Effectively, this keeps the focused time read from the platform control's 
            // ScrollX/ScrollY up to date with the latest iteration of the interpolator 
            // used by momentum scrolling (which pauses periodically as needed for cycles 
            // of the main thread, repaint, etc.).  When not flinging, the action passed 
            // to Post() runs without pause and increment effect seems moot.
            SchedulerScrollingView scrollingView = null;
            if (_scrollingViews.TryGetValue(viewModeInternal, out scrollingView))
            {
                scrollingView.IncrementMainHandlerActionIgnoreCount();
            }
		}

		void INativeSchedulerView.OnPrimaryViewModeChanged(ViewModeInternal viewModeInternal)
		{
            if (this.IsDisposed)
                return;

            // This will cause replacement of the scrolling, background and container panel 
            // views, which are in the element trees for the previous and new primary mode 
            // as a result of the primary mode change.
            _currHeight = 0;
            _currWidth = 0;
            CreateScrollingViews();
		}

		void INativeSchedulerView.OnScrollDirectionChanged(ViewModeInternal viewModeInternal, ScrollDirectionInternal newScrollDirection)
		{
            if (this.IsDisposed)
                return;
		}

        /// <summary>
        /// Paged turns paging on in both directions; every other scroll mode turns both off. A
        /// mode without a scrolling view is ignored.
        /// </summary>
        void INativeSchedulerView.OnScrollModeChanged(ViewModeInternal viewModeInternal, MonthViewScrollMode newScrollMode)
        {
            if (this.IsDisposed)
                return;

            SchedulerScrollingView view;
            if ( _scrollingViews.TryGetValue(viewModeInternal, out view) )
            {
                var desiredPaging = newScrollMode == MonthViewScrollMode.Paged;
                view.IsVerticalPagingEnabled = view.IsHorizontalPagingEnabled = desiredPaging;
            }
        }

        void INativeSchedulerView.OnSecondaryViewModeAdded(ViewModeInternal viewModeInternal)
		{
            if (this.IsDisposed)
                return;

            // Does nothing if the mode already has views; the rectangle update below then
            // re-splits the space between all modes.
            AddScrollingViewForViewMode(this.Implementation.ViewModeManager.GetViewModeInfo(viewModeInternal));

            // OnLayout will be called and will figure out the layout grid size of the added scrolling view.
            // Call UpdateScrollingViewRects here even though it means we get two calls to VisualModel.Layout (one now and one later on the next measure?)
            // so that the visual model knows the AvailableWidth/Height.
            // There's also a fair amount of other setup done in UpdateScrollingViewRects.
            this.UpdateScrollingViewRects(0, 0, _currWidth, _currHeight);
        }

        void INativeSchedulerView.OnSecondaryViewModeRemoved(ViewModeInternal viewModeInternal)
		{
            if (this.IsDisposed)
                return;

            if (_scrollingViews.ContainsKey(viewModeInternal))
            {
                // The rectangles are not recomputed here; the next measure re-splits the space,
                // and the splitter is hidden once a single mode remains.
                RemoveScrollingView(_scrollingViews[viewModeInternal]);
            }
        }

        void INativeSchedulerView.OnViewSplitOrientationChanged()
        {
            if (this.IsDisposed)
                return;

            this.Invalidate();  // Needed to propagate new orientation to splitter which resides in this control

            // Causes scrolling views to be re-measured for that orientation
            UpdateScrollingViewRects(0, 0, _currWidth, _currHeight);
        }

        /// <summary>
        /// Records the target in the mode's DelayedScrollInfo, overwriting any earlier pending
        /// target so only the latest request is applied, then tries to apply it at once. The mode
        /// must already have an entry, created in AddScrollingViewForViewMode.
        /// </summary>
        void INativeSchedulerView.ScrollViewTo(ViewModeInternal viewModeInternal, int x, int y, bool animated)
        {
            if (this.IsDisposed)
                return;

            var delayedScrollInfo = _delayedScrollInfos[viewModeInternal];
            delayedScrollInfo.ViewModeInternal = viewModeInternal;
            delayedScrollInfo.ScrollX = x;
            delayedScrollInfo.ScrollY = y;
            delayedScrollInfo.Animated = animated;

            var delayedScrollHelper = GetDelayedScrollHelperForViewMode(viewModeInternal);
            if (delayedScrollHelper != null)
                delayedScrollHelper();
        }

        /// <summary>
        /// Maps a mode's position to a fixed helper. Only positions 0 and 1 have one, so for any
        /// other position, or a mode not found (-1), the target is recorded but no scroll is
        /// attempted.
        /// </summary>
        private Action GetDelayedScrollHelperForViewMode(ViewModeInternal viewModeInternal)
        {
            var index = this.Implementation.ViewModeManager.GetIndexOfViewMode(viewModeInternal);
            if (index > -1)
            {
                switch (index)
                {
                    case 0:
                        // The helper looks up the mode at index 0 when it runs, so a delayed retry
                        // applies to whichever mode is first at that moment.
                        return () => DelayedScrollHelper0();
                    case 1:
                        return () => DelayedScrollHelper1();
                }
            }

            return null;
        }

        private void DelayedScrollHelper0()
        {
            var viewModeInternal = this.Implementation.ViewModeManager.GetViewModeAtIndex(0);
            if (viewModeInternal.HasValue)
                DelayedScrollHelper(viewModeInternal.Value);
        }

        private void DelayedScrollHelper1()
        {
            var viewModeInternal = this.Implementation.ViewModeManager.GetViewModeAtIndex(1);
            if (viewModeInternal.HasValue)
                DelayedScrollHelper(viewModeInternal.Value);
        }

        /// <summary>
        /// Applies the stored scroll once the scrolling view is ready; otherwise it marks the
        /// scroll pending and re-posts itself. It returns quietly if the mode has no stored info or
        /// no scrolling view.
        /// </summary>
        private void DelayedScrollHelper(ViewModeInternal viewModeInternal)
        {
            SchedulerView.DelayedScrollInfo delayedScrollInfo = null;
            if (!_delayedScrollInfos.TryGetValue(viewModeInternal, out delayedScrollInfo))
                return;

            SchedulerScrollingView scrollingView = null;
            if (_scrollingViews.TryGetValue(viewModeInternal, out scrollingView))
            {
                // Stops any running fling or overscroll animation before checking whether the view
                // is ready to scroll.
                if (!scrollingView.ScrollerIsFinished || scrollingView.ScrollerIsOverScrolled)
                    scrollingView.AbortScrollerAnimation();

                // Scrolls only outside layout, with the scroller finished and not overscrolled;
                // otherwise the retry below runs.
                if (!scrollingView.IsInLayout && scrollingView.ScrollerIsFinished && !scrollingView.ScrollerIsOverScrolled)
                {
                    scrollingView.AbortScrollerAnimation();
                    scrollingView.ScrollTo(delayedScrollInfo.ScrollX, delayedScrollInfo.ScrollY);
                    delayedScrollInfo.ScrollPending = false;
                    return;
                }

                // Retry once the scroller has settled and layout has completed.
                delayedScrollInfo.ScrollPending = true;
                var delayedScrollHelper = GetDelayedScrollHelperForViewMode(viewModeInternal);
                if (delayedScrollHelper != null)
                    this.PostDelayed(delayedScrollHelper, 75);
            }
        }

        #endregion

        /// <summary>
        /// Mutable record of the latest scroll request for one mode; a single instance per mode is
        /// reused across requests.
        /// </summary>
        private class DelayedScrollInfo
        {
            internal bool ScrollPending;
            internal ViewModeInternal ViewModeInternal;
            internal int ScrollX;
            internal int ScrollY;
            internal bool Animated;

            internal DelayedScrollInfo()
            {
            }
        }
    }
}
