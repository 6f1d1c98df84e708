using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Infragistics.Controls.Grids;
using Infragistics.Scheduler.Core;
using System;

namespace Infragistics.Controls.Scheduler
{
	internal class SchedulerScrollingView : ScrollView2D, OnScrollViewDraggingEndChangingListener
	{
		#region Fields
		private int _scrollXAtStartOfScroll;

		private int _scrollYAtStartOfScroll;

		private SchedulerView _schedulerView;

		private ViewModeInternal _viewModeInternal;
		#endregion

		#region Constructors
		internal SchedulerScrollingView(SchedulerView schedulerView, ViewModeInternal viewModeInternal, Android.Content.Context context, bool isVerticalPagingEnabled, bool isHorizontalPagingEnabled)
			: base(context)
		{
			_schedulerView = schedulerView;
			_viewModeInternal = viewModeInternal;
			this.IsVerticalPagingEnabled = isVerticalPagingEnabled;
			this.IsHorizontalPagingEnabled = isHorizontalPagingEnabled;

			this.LayoutPanel = new SchedulerLayoutPanel(_schedulerView, new SchedulerPresenterManager(schedulerView.Implementation), viewModeInternal, context);
			_schedulerView.Implementation.SetLayoutEngine(this.LayoutPanel, viewModeInternal);

			this.AddView(this.LayoutPanel);
			this.SetScrollViewWillEndDragging(this);
		}
		#endregion

        #region Methods
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension(View.MeasureSpec.GetSize(widthMeasureSpec), View.MeasureSpec.GetSize(heightMeasureSpec));
			if (this.LayoutPanel != null)
			{
				VisualModel viewModeVisualModel = _schedulerView.Implementation.ViewModeManager.GetViewModeInfo(this.ViewModeInternal).VisualModel;
				this.MeasureChildForSize(this.LayoutPanel, viewModeVisualModel.ScrollAreaContentWidth, viewModeVisualModel.ScrollAreaContentHeight);
			}
		}

		protected override void OnScrollChanged(int left, int top, int oldLeft, int oldTop)
		{
			base.OnScrollChanged(left, top, oldLeft, oldTop);
			_schedulerView.OnScrollViewportChanged(_viewModeInternal, left, top);
		}

		protected override bool ShouldCallFlingToCustomEndpoint()
		{
			return (this.IsScrollingVertically && this.IsVerticalPagingEnabled) || (this.IsScrollingHorizontally && this.IsHorizontalPagingEnabled);
		}

		internal Android.Graphics.Point GetNearestPageScrollPoint()
		{
			// get the page extent
			int pageExtent = this.GetViewportExtent();

			// determine the threshold for when to scroll to the next page or return to the same page
			float leftThreshold = pageExtent * 0.2f;
			float rightThreshold = pageExtent * 0.8f;

			// split up the position between the pages and the page offset
			long numberOfPagesScrolledTo, pageOffset;
			bool isScrollingAwayFromPage = this.IsScrollingVertically ? this.ScrollY < _scrollYAtStartOfScroll : this.ScrollX < _scrollXAtStartOfScroll;
			numberOfPagesScrolledTo = this.IsScrollingVertically ? Math.DivRem((long)this.ScrollY, (long)pageExtent, out pageOffset) : Math.DivRem((long)this.ScrollX, (long)pageExtent, out pageOffset);

			// determine the whole page position at the time of the completion of the scrolling
			int? offsetOfWholePage = null;
			float pageThreshold = isScrollingAwayFromPage ? rightThreshold : leftThreshold;
			if (pageOffset < pageThreshold)
				offsetOfWholePage = (int)(numberOfPagesScrolledTo * pageExtent);
			else
				offsetOfWholePage = (int)(numberOfPagesScrolledTo * pageExtent + pageExtent);

			// if we have scrolled past the scroll range (such as when pagination is enabled), then keep the current scroll position
			if (offsetOfWholePage > this.GetScrollViewContentExtent())
				return new Android.Graphics.Point(this.ScrollX, this.ScrollY);

			// return the position
			if (this.IsScrollingVertically)
				return new Android.Graphics.Point(this.ScrollX, offsetOfWholePage.Value);
			else
				return new Android.Graphics.Point(offsetOfWholePage.Value, this.ScrollY);
		}

		private int GetScrollViewContentExtent()
		{
			if (this.IsScrollingVertically)
				return this.LayoutPanel.Height;
			else
				return this.LayoutPanel.Width;
		}

		private int GetViewportExtent()
		{
			if (this.IsScrollingVertically)
				return (int)this.Viewport.Height;
			else
				return (int)this.Viewport.Width;
		}

		protected override void ProcessDown(MotionEvent ev)
		{
			base.ProcessDown(ev);

			_scrollXAtStartOfScroll = this.ScrollX;
			_scrollYAtStartOfScroll = this.ScrollY;
		}

		internal void ScrollToNearestPage()
		{
			Android.Graphics.Point nearestPageScrollPoint = this.GetNearestPageScrollPoint();
			this.ScrollTo(nearestPageScrollPoint.X, nearestPageScrollPoint.Y);
		}

		internal void SetContentSize(int width, int height)
		{
			base.SetContentSize(width, height);
		}
		#endregion
		#region OnScrollViewDraggingEndChangingListener members

		public Android.Graphics.Point ScrollViewWillEndDragging(int currX, int currY, int destX, int destY, float velocityX, float velocityY)
		{
			return this.GetNearestPageScrollPoint();
		}

        #endregion
		#region Properties

		/// <summary>
		/// gets/sets whether horizontal paging is enabled
		/// </summary>
		internal bool IsHorizontalPagingEnabled { get; set; }

		/// <summary>
		/// gets/sets whether vertical paging is enabled
		/// </summary>
		internal bool IsVerticalPagingEnabled { get; set; }

		/// <summary>
		/// gets whether the view is scrolling vertically or not
		/// </summary>
		internal bool IsScrollingVertically { get { return base.IsXLocked; } }

		/// <summary>
		/// gets whether the view is scrolling horizontally or not
		/// </summary>
		internal bool IsScrollingHorizontally { get { return base.IsYLocked; } }

		internal SchedulerLayoutPanel LayoutPanel { get; private set; }

		internal ViewModeInternal ViewModeInternal { get { return _viewModeInternal; } }
		#endregion
	}
}
