/*
 * Scrolls a single child view in two dimensions, with touch dragging, flings, edge glows and
 * scrollbars. Touch events pass through OnInterceptTouchEvent or OnTouchEvent to ProcessDown,
 * ProcessMove and ProcessUp. These share the anchor fields, the velocity tracker and the direction
 * locks. Every change of offset goes through UpdateScrollPosition, which clamps against the
 * content size and pulls the edge glows. Flings run on the OverScroller, and ComputeScroll posts
 * its positions back through the main looper. Content size comes from measuring the first child
 * and viewport size from OnSizeChanged, so scroll limits are only right once both have run.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grids
{
    public class ScrollView2D : SimpleViewGroup
    {
        #region Private Members
        /// <summary>
        /// Drives both flings and the fixed-duration scroll to a custom endpoint; its positions
        /// reach the view only through ComputeScroll.
        /// </summary>
        private OverScroller _scroller;

        /// <summary>
        /// Glows for the four edges: pulled in UpdateScrollPosition when an offset is clamped,
        /// released in EndDrag, and drawn over the content in Draw.
        /// </summary>
        private EdgeEffect _left;
        private EdgeEffect _top;
        private EdgeEffect _right;
        private EdgeEffect _bottom;

        /// <summary>
        /// Last scroll offset applied by UpdateScrollPosition; the edge glows are positioned
        /// relative to it.
        /// </summary>
        private int _viewportLeft;
        private int _viewportTop;
        /// <summary>
        /// Size of the view itself, set in OnSizeChanged; the scroll range on each axis is content
        /// size minus this.
        /// </summary>
        private int _viewportWidth;
        private int _viewportHeight;
        /// <summary>
        /// Size of the scrolled child as recorded by MeasureChildForSize; left and top are only
        /// ever set to 0, so every range starts at 0.
        /// </summary>
        private int _contentLeft;
        private int _contentTop;
        private int _contentWidth;
        private int _contentHeight;

        /// <summary>
        /// Collects movement samples for the fling velocity; DiscardTracker releases and nulls it
        /// at the end of a gesture, and EnsureTracker recreates it on demand.
        /// </summary>
        private VelocityTracker _velocityTracker;
        private bool _isDragging;
        /// <summary>
        /// Pointer whose position drives the drag; -1 when no gesture is in progress.
        /// </summary>
        private int _activePointerID;
        /// <summary>
        /// Distance a finger must travel before a drag starts, read from ScaledPagingTouchSlop.
        /// </summary>
        private int _touchSlop;

        /// <summary>
        /// Scroll offset and finger position captured by ResetActivePointer; during a drag the new
        /// offset is the start offset minus the finger's travel from the initial position.
        /// </summary>
        private float _startScrollX;
        private float _startScrollY;
        private float _initXPos;
        private float _initYPos;
        /// <summary>
        /// Cap for ComputeCurrentVelocity, and the base from which the return velocity is scaled
        /// when a drag ends outside the range.
        /// </summary>
        private float _maximumVelocity;

        private ScrollViewportChanged _viewportChangedCallBack;
        /// <summary>
        /// Optional listener consulted in ProcessUp to choose where a fling stops.
        /// </summary>
        private OnScrollViewDraggingEndChangingListener _scrollViewWillEndDragging;

        private bool _useEffects;
        /// <summary>
        /// When enabled, a drag that starts mostly along one axis ignores the other; _xLocked and
        /// _yLocked hold that choice for the whole gesture and also zero the fling velocity on the
        /// locked axis.
        /// </summary>
        private bool _directionLockEnabled;
        private bool _xLocked;
        private bool _yLocked;
        /// <summary>
        /// Duration in milliseconds of the scroll to a custom endpoint.
        /// </summary>
        private int _customEndpointDuration;

        /// <summary>
        /// Scroller positions computed in ComputeScroll are applied through posts to this handler;
        /// the pending count tracks posts not yet run, and the ignore count tracks how many of them
        /// to drop.
        /// </summary>
        private Handler _mainHandler;
        private int _mainHandlerActionIgnoreCount;
        private int _mainHandlerPendingActionCount;
        /// <summary>
        /// Set by steps of a touch or draw pass that need another frame; each pass clears it before
        /// and after use.
        /// </summary>
        private bool _needsInvalidate;
        /// <summary>
        /// Set in Dispose; after that, ComputeScroll, queued posts and UpdateScrollPosition leave
        /// the view alone.
        /// </summary>
        private bool _disposed;
        #endregion // Private Members

        #region Constructor
        public ScrollView2D(Context context) : base(context)
        {
            Initialize();
        }

        public ScrollView2D(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ScrollView2D(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Initialize();
        }

        public ScrollView2D(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor the runtime uses to wrap an existing Java object; Initialize is not run
        /// here, so the scroller, tracker and edge effects stay unset.
        /// </summary>
        protected ScrollView2D(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private void DoInitializeScrollBars(TypedArray a)
        {
            //we have to call based class method  to avoid recursive call
            this.InitializeScrollbars(a);
        }

        /// <summary>
        /// Sets defaults and creates the scroller, tracker, edge effects and scrollbar styling;
        /// each public constructor calls it after the base constructor.
        /// </summary>
        private void Initialize()
        {
            //Default
            _customEndpointDuration = 250;
            _directionLockEnabled = true;
            _useEffects = true;

            // Owner is static, so setting it just for this construction makes the TempScroll
            // forward the TypedArray it receives in InitializeScrollbars to this view, which then
            // applies the ScrollView's scrollbar styling to itself.
            TempScroll.Owner = this;
            var gestureBlocker = new TempScroll(Context);

            //set it here to indicate, that next call to InitScrollBars (Called in ctor also), is not our TempScroll
            //but extenal
            TempScroll.Owner = null;

            HorizontalScrollBarEnabled = true;
            VerticalScrollBarEnabled = true;

            // ViewGroups skip their own drawing by default; without this, Draw would not run and
            // the glows and scrollbars would not appear.
            SetWillNotDraw(false);

            _left = new EdgeEffect(Context);
            _top = new EdgeEffect(Context);
            _right = new EdgeEffect(Context);
            _bottom = new EdgeEffect(Context);

            _velocityTracker = VelocityTracker.Obtain();
            // The interpolator shapes StartScroll, used for custom endpoints; flings follow the
            // scroller's own deceleration.
            _scroller = new OverScroller(Context, new AccelerateDecelerateInterpolator());
            ViewConfiguration vc = ViewConfiguration.Get(Context);
            _maximumVelocity = vc.ScaledMaximumFlingVelocity;
            _touchSlop = vc.ScaledPagingTouchSlop;

            // Shows the scrollbars briefly when the view is created.
            AwakenScrollBars();
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Rectangle built from the last applied scroll offset and the view size.
        /// </summary>
        internal Infragistics.Portable.Rect Viewport
        {
            get { return new Infragistics.Portable.Rect(_viewportLeft, _viewportTop, _viewportWidth, _viewportHeight); }
        }

        internal Infragistics.Portable.Rect ContentSize
        {
            get { return new Infragistics.Portable.Rect(_contentLeft, _contentTop, _contentWidth, _contentHeight); }
        }
        #endregion // Properties   

        #region Overrides

        /// <summary>
        /// Measures the view with the default rules, then sizes the first child to its own last
        /// measured size, or at least the view's size, and records that as the content size. The
        /// base measure does not measure children, so a child sized earlier by SetContentSize(1200,
        /// 3000) keeps 1200 x 3000, and a child never measured reports 0 and gets the view's size.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            if (ChildCount > 0)
            {
                View content = GetChildAt(0);
                int width = content.MeasuredWidth;
                int height = content.MeasuredHeight;

                MeasureChildForSize(content, width, height);
            }
        }

        /// <summary>
        /// Grows the requested size to at least the view's measured size, measures the child
        /// exactly at that size at 0,0, and stores the result as the content size. Example: 300 x
        /// 2000 requested for a 500 x 800 view gives content 500 x 2000, which can scroll only
        /// vertically.
        /// </summary>
        protected void MeasureChildForSize(View child, int width, int height)
        {
            height = System.Math.Max(height, MeasuredHeight);
            width = System.Math.Max(width, MeasuredWidth);

            MeasureView(child, 0, 0, width, height);

            _contentLeft = 0;
            _contentTop = 0;
            _contentWidth = width;
            _contentHeight = height;
        }

        /// <summary>
        /// Sets the content size from outside and, when a child exists, remeasures it and lays it
        /// out at once; MeasureChildForSize may enlarge the stored size to the view's size.
        /// </summary>
        protected void SetContentSize(int width, int height)
        {
            _contentLeft = 0;
            _contentTop = 0;
            _contentWidth = width;
            _contentHeight = height;

            if (ChildCount > 0)
            {
                View content = GetChildAt(0);
                MeasureChildForSize(content, width, height);

                LayoutChildren();
            }
        }

        protected override void OnSizeChanged(int width, int height, int oldWidth, int oldHeight)
        {
            base.OnSizeChanged(width, height, oldWidth, oldHeight);

            _viewportWidth = width;
            _viewportHeight = height;
        }

        /// <summary>
        /// Decides whether a gesture is taken from the children. Up or Cancel ends any drag and
        /// returns false. Once a drag has started, every later event except Down is taken. A Down
        /// that lands while the scroller is still moving is also taken, so the touch that stops a
        /// fling does not reach a child.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            MotionEventActions action = ev.Action & MotionEventActions.Mask;

            if (action == MotionEventActions.Cancel || action == MotionEventActions.Up)
            {
                _isDragging = false;
                _activePointerID = -1;
                DiscardTracker();
                return false;
            }

            if (action != MotionEventActions.Down && _isDragging)
                return true;

            bool couldBeAbortedScroll = false;

            switch (action)
            {
                case MotionEventActions.Move:
                    ProcessMove(ev);
                    break;
                case MotionEventActions.Down:
                    // Must be read before ProcessDown, which aborts the animation and so makes
                    // IsFinished true.
                    couldBeAbortedScroll = !_scroller.IsFinished;
                    ProcessDown(ev);
                    break;
                default:
                    break;
            }

            // The previous Up or Cancel may have discarded the tracker, so it is recreated before
            // the event is recorded.
            EnsureTracker();
            _velocityTracker.AddMovement(ev);

            if (_isDragging || couldBeAbortedScroll)
                return true;

            return false;
        }

        /// <summary>
        /// Stops any running fling and anchors the gesture at the touch point and the current
        /// scroll offset.
        /// </summary>
        protected virtual void ProcessDown(MotionEvent ev)
        {
            _scroller.AbortAnimation();
            ResetActivePointer(ev);
        }

        /// <summary>
        /// Makes the first pointer active and re-anchors, so later moves are measured from this
        /// finger position and scroll offset.
        /// </summary>
        private void ResetActivePointer(MotionEvent e)
        {
            _activePointerID = e.GetPointerId(0);
            int pointerIndex = e.FindPointerIndex(_activePointerID);
            _initXPos = e.GetX(pointerIndex);
            _initYPos = e.GetY(pointerIndex);
            _startScrollX = ScrollX;
            _startScrollY = ScrollY;
        }

        /// <summary>
        /// Turns finger travel into a scroll offset. Before dragging, it only checks whether travel
        /// beyond the touch slop happened on an axis that can scroll. When a drag starts, it
        /// re-anchors so the content does not jump by the slop distance and picks the axis lock;
        /// scrolling begins with the next move.
        /// </summary>
        protected virtual void ProcessMove(MotionEvent e)
        {
            int pointerIndex = e.FindPointerIndex(_activePointerID);

            // The active pointer is not in this event, so the first pointer takes over and becomes
            // the new anchor.
            if (pointerIndex < 0)
            {
                ResetActivePointer(e);
                pointerIndex = e.FindPointerIndex(_activePointerID);
            }

            float deltaX = e.GetX(pointerIndex);
            float deltaY = e.GetY(pointerIndex);

            var xDelta = deltaX - _initXPos;
            var yDelta = deltaY - _initYPos;

            if (!_isDragging)
            {
                xDelta = System.Math.Abs(xDelta);
                yDelta = System.Math.Abs(yDelta);

                // An axis can only start a drag when the content is larger than the viewport on
                // that axis.
                var horizScrollAvail = _contentWidth > _viewportWidth;
                var vertScrollAvail = _contentHeight > _viewportHeight;

                if ((xDelta > _touchSlop && horizScrollAvail) ||
                    (yDelta > _touchSlop && vertScrollAvail))
                {
                    //user might be not that happy to start dragging without tolerance..
                    _isDragging = true;
                    RequestParentDisallowInterceptTouchEvent(true);
                    ResetActivePointer(e);

                    // Example with both axes scrollable: travel of 30 px horizontally and 10 px
                    // vertically sets _yLocked, so the gesture scrolls only horizontally until it
                    // ends; equal travel leaves both axes free.
                    if (_directionLockEnabled)
                    {
                        //we need to setup panning direction locking
                        if (xDelta == yDelta)
                        {
                            _xLocked = false;
                            _yLocked = false;
                        }
                        else if (!horizScrollAvail)
                        {
                            //we have vertical enough to scroll
                            _xLocked = true;
                            _yLocked = false;
                        }
                        else if (!vertScrollAvail)
                        {
                            //only horizontal scrolling is available
                            _yLocked = true;
                            _xLocked = false;
                        }
                        else if (xDelta > yDelta)
                        {
                            //horizontal scroll, lock vertical
                            _yLocked = true;
                            _xLocked = false;
                        }
                        else
                        {
                            //vertical scroll, lock horizontal
                            _xLocked = true;
                            _yLocked = false;
                        }
                    }
                    else
                    {
                        //no locking, unlock all
                        _xLocked = false;
                        _yLocked = false;
                    }

                    // Zeroing keeps this first move from scrolling, since the anchor was just
                    // reset to this position.
                    xDelta = 0;
                    yDelta = 0;
                }
            }

            if (_isDragging)
            {
                // The lock branches never set both flags together, so at most one axis is zeroed.
                if (_yLocked)
                    yDelta = 0;
                else if (_xLocked)
                    xDelta = 0;

                // Subtracting the travel makes the content follow the finger: moving right by 50
                // px from offset 200 gives offset 150.
                var newScrollX = _startScrollX - xDelta;
                var newScrollY = _startScrollY - yDelta;
                var xMax = _contentWidth - _viewportWidth;

                //handle overages.
                newScrollX = SlowXOverage(xDelta, newScrollX, xMax);

                var yMax = _contentHeight - _viewportHeight;

                newScrollY = SlowYOverage(yDelta, newScrollY, yMax);

                // Truncated to whole pixels before clamping and applying.
                UpdateScrollPosition((int)newScrollX, (int)newScrollY);
            }
        }

        /// <summary>
        /// Past either end, the whole finger travel is scaled down by how far the new offset lies
        /// outside the range, relative to 1.5 viewport heights. Example: viewport height 800, start
        /// offset 0 and a finger moved down 120 px give -120, so the ratio is 1 - 120/1200 = 0.9
        /// and the offset becomes -108.
        /// </summary>
        private float SlowYOverage(float yDelta, float newY, int yMax)
        {
            if (newY < 0 || newY > yMax)
            {
                //we scrolled past the end of the scroll area, add a ratio of the remaining y distance to newY
                var overage = newY < 0 ? System.Math.Abs(newY) : newY - yMax;
                var useRatio = 1 - overage / (float)(_viewportHeight * 1.5);

                newY = _startScrollY - yDelta * useRatio;
            }

            return newY;
        }

        /// <summary>
        /// Same scaling as SlowYOverage along X, relative to 1.5 viewport widths.
        /// </summary>
        private float SlowXOverage(float xDelta, float newX, int xMax)
        {
            if (newX < 0 || newX > xMax)
            {
                //we scrolled past the end of the scroll area, add a ratio of the remaining x distance to newX
                var overage = newX < 0 ? System.Math.Abs(newX) : newX - xMax;
                var useRatio = 1 - overage / (float)(_viewportWidth * 1.5);
                newX = _startScrollX - xDelta * useRatio;
            }

            return newX;
        }

        /// <summary>
        /// Recreates the tracker after DiscardTracker has released it.
        /// </summary>
        protected void EnsureTracker()
        {
            if (_velocityTracker == null)
            {
                _velocityTracker = VelocityTracker.Obtain();
            }
        }

        /// <summary>
        /// Handles the gesture once this view owns it and consumes every event it does not reject.
        /// A Down carrying edge flags is refused, so a touch that starts at the screen edge is left
        /// alone.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down && e.EdgeFlags != 0)
                return false;

            EnsureTracker();

            _velocityTracker.AddMovement(e);

            var action = e.Action;

            // Cleared so that only this event's handlers decide whether a new frame is requested;
            // ProcessUp sets it so the fling starts animating.
            _needsInvalidate = false;

            switch (action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    ProcessDown(e);
                    break;

                case MotionEventActions.Move:
                    ProcessMove(e);
                    break;
                case MotionEventActions.Up:
                    ProcessUp();
                    break;
                case MotionEventActions.Cancel:
                    // A cancelled drag gets no fling; EndDrag only resets state and releases the
                    // glows.
                    if (_isDragging)
                        EndDrag();
                    break;
                default:
                    break;
            }

            if (_needsInvalidate)
            {
                this.PostInvalidateOnAnimation();
            }

            _needsInvalidate = false;

            return true;
        }

        /// <summary>
        /// Converts the release velocity into a fling or a scroll to a custom endpoint, then ends
        /// the drag. Velocities are negated because scroll offsets move against the finger. This
        /// runs before EndDrag, so _isDragging still shows whether a drag was in progress.
        /// </summary>
        protected virtual void ProcessUp()
        {
            VelocityTracker velocityTracker = _velocityTracker;
            // Pixels per second, capped at the maximum fling velocity.
            velocityTracker.ComputeCurrentVelocity(1000, _maximumVelocity);

            int oldX = ScrollX;
            int oldY = ScrollY;

            int initialVelocityX = (int)(-velocityTracker.XVelocity);
            int initialVelocityY = (int)(-velocityTracker.YVelocity);

            int minX = 0;
            int minY = 0;

            int xMax = _contentWidth - _viewportWidth;
            int yMax = _contentHeight - _viewportHeight;

            // Distance used to scale the overscroll allowance on each axis: the current offset
            // when the velocity is positive, otherwise the space left to the far end.
            var distY = initialVelocityY > 0 ? oldY : (yMax - oldY);
            var distX = initialVelocityX > 0 ? oldX : (xMax - oldX);

            float vertSpeed = distY / (float)System.Math.Abs(initialVelocityY);
            float horizSpeed = (distX / (float)System.Math.Abs(initialVelocityX));

            // Overscroll allowance passed to the fling: a quarter of the viewport divided by
            // distance over speed. Example: width 400, distance 1000 and velocity 2000 give 100 /
            // 0.5 = 200 px.
            var maxX = (int)(_viewportWidth / 4 / horizSpeed);
            var maxY = (int)(_viewportHeight / 4 / vertSpeed);

            // Already past the start, the fling becomes a return whose speed grows with the
            // overshoot, with no overscroll and the range pinned to 0. Example: offset -100 in a
            // 400 px viewport with a maximum of 8000 px/s gives 2000 px/s back toward 0.
            if (oldX < 0)
            {
                //we can't fling or we will go outside..
                initialVelocityX = (int)(_maximumVelocity * (System.Math.Abs(oldX) / (float)_viewportWidth));
                maxX = 0;
                xMax = 0;
            }
            else if (oldX > xMax)
            {
                // Past the end, the velocity is negative and scaled the same way, and the range is
                // pinned to xMax, so the fling settles on the last valid offset.
                float oldMax = (oldX - xMax);
                initialVelocityX = (int)(-(_maximumVelocity * (oldMax / _viewportWidth)));
                maxX = 0;
                minX = xMax;
            }

            // Same return handling for the vertical axis.
            if (oldY < 0)
            {
                //we can't fling or we will go outside..
                initialVelocityY = (int)(_maximumVelocity * (System.Math.Abs(oldY) / (float)_viewportHeight));
                maxY = 0;
                yMax = 0;
            }
            else if (oldY > yMax)
            {
                float oldMax = (oldY - yMax);
                initialVelocityY = (int)(-(_maximumVelocity * (oldMax / _viewportHeight)));
                maxY = 0;
                minY = yMax;
            }

            // A locked axis gets no fling velocity, so the release cannot move the content across
            // the drag direction.
            if (_yLocked)
            {
                //we don't get to fling in this direction
                initialVelocityY = 0;
            }
            else if (_xLocked)
            {
                //we don't get to fling in this direction
                initialVelocityX = 0;
            }

            // With a listener, the fling's natural end is offered to it, and the content scrolls
            // to the point it returns instead.
            if (_scrollViewWillEndDragging != null && ShouldCallFlingToCustomEndpoint())
            {
                FlingToCustomEndpoint(oldX, oldY, initialVelocityX, initialVelocityY, minX, minY, xMax, yMax, maxX, maxY);
                _needsInvalidate = true;
            }
            else
            {
                // Flings only with non-zero velocity and, when no drag was in progress, only if
                // one axis has no overscroll allowance.
                if (HasFlingableSpeed(initialVelocityX, initialVelocityY) && ShouldFling(maxX, maxY))
                {
                    _scroller.Fling(oldX, oldY, initialVelocityX, initialVelocityY, minX, xMax, minY, yMax, maxX, maxY);
                }

                _needsInvalidate = true;
            }

            EndDrag();
        }

        /// <summary>
        /// Hook for subclasses to skip the endpoint listener on a release; by default the listener
        /// is consulted whenever one is set.
        /// </summary>
        protected virtual bool ShouldCallFlingToCustomEndpoint()
        {
            return true;
        }

        /// <summary>
        /// Starts a real fling only to read FinalX and FinalY, gives the start, those ends and the
        /// velocities to the listener, then aborts and scrolls from the start to the returned point
        /// over _customEndpointDuration. A listener that returns the start point leaves the content
        /// where it is.
        /// </summary>
        private void FlingToCustomEndpoint(int startX, int startY, int velX, int velY, int minX, int minY, int maxX, int maxY, int overFlowX, int overFlowY)
        {
            _scroller.Fling(startX, startY, velX, velY, minX, maxX, minY, maxY, overFlowX, overFlowY);
            Android.Graphics.Point endpoint = _scrollViewWillEndDragging.ScrollViewWillEndDragging(startX, startY, _scroller.FinalX, _scroller.FinalY, velX, velY);
            _scroller.AbortAnimation();
            _scroller.StartScroll(startX, startY, endpoint.X - startX, endpoint.Y - startY, _customEndpointDuration);
        }

        private static bool HasFlingableSpeed(int velX, int velY)
        {
            return velX != 0 || velY != 0;
        }

        private bool ShouldFling(int overFlowX, int overFlowY)
        {
            return _isDragging || (overFlowX == 0 || overFlowY == 0);
        }

        /// <summary>
        /// Stops ancestors from intercepting the rest of the gesture once dragging starts.
        /// </summary>
        private void RequestParentDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            if (Parent != null)
                Parent.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        /// <summary>
        /// Returns the native tracker to its pool and releases its managed wrapper; EnsureTracker
        /// makes a new one for the next event.
        /// </summary>
        private void DiscardTracker()
        {
            if (_velocityTracker != null)
            {
                _velocityTracker.Recycle();
                _velocityTracker.Dispose();
                _velocityTracker = null;
            }
        }

        /// <summary>
        /// Resets gesture state, releases the four glows so they fade, and requests a frame for
        /// that fade.
        /// </summary>
        protected void EndDrag()
        {
            _activePointerID = -1;
            _isDragging = false;

            _left.OnRelease();
            _top.OnRelease();
            _right.OnRelease();
            _bottom.OnRelease();
            this.PostInvalidateOnAnimation();

            DiscardTracker();
        }

        /// <summary>
        /// Draws the content first, so the glows and scrollbars lie on top of it.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);

            DrawEdgeEffects(canvas);
            OnDrawScrollBars(canvas);
        }

        /// <summary>
        /// Each glow still animating asks for another frame; one invalidate covers all four.
        /// </summary>
        private void DrawEdgeEffects(Canvas canvas)
        {
            _needsInvalidate = false;
            DrawLeftEdge(_left, canvas);
            DrawTopEdge(_top, canvas);
            DrawRightEdge(_right, canvas);
            DrawBottomEdge(_bottom, canvas);

            if (_needsInvalidate)
                this.PostInvalidateOnAnimation();

            _needsInvalidate = false;
        }
        /// <summary>
        /// Rotating -90 degrees about the viewport's bottom-left corner lays the glow's width up
        /// the left edge, with its depth pointing right, which is why width and height are swapped.
        /// </summary>
        private void DrawLeftEdge(EdgeEffect edgeEffect, Canvas canvas)
        {
            if (edgeEffect.IsFinished == false)
            {
                int backY = _viewportTop + _viewportHeight;
                canvas.Save();
                canvas.Translate(_viewportLeft, backY);
                canvas.Rotate(-90, 0, 0);

                edgeEffect.SetSize(_viewportHeight, _viewportWidth);

                if (edgeEffect.Draw(canvas))
                    _needsInvalidate = true;

                canvas.Restore();
            }
        }

        /// <summary>
        /// Drawn unrotated along the top of the viewport.
        /// </summary>
        private void DrawTopEdge(EdgeEffect edgeEffect, Canvas canvas)
        {
            if (edgeEffect.IsFinished == false)
            {
                canvas.Save();
                canvas.Translate(_viewportLeft, _viewportTop);

                edgeEffect.SetSize(_viewportWidth, _viewportHeight);

                if (edgeEffect.Draw(canvas))
                    _needsInvalidate = true;

                canvas.Restore();
            }
        }


        /// <summary>
        /// Rotating 90 degrees about the top-right corner lays the glow down the right edge, with
        /// its depth pointing left.
        /// </summary>
        private void DrawRightEdge(EdgeEffect edgeEffect, Canvas canvas)
        {
            if (edgeEffect.IsFinished == false)
            {
                int backX = _viewportLeft + _viewportWidth;
                canvas.Save();
                canvas.Translate(backX, _viewportTop);
                canvas.Rotate(90, 0, 0);

                edgeEffect.SetSize(_viewportHeight, _viewportWidth);

                if (edgeEffect.Draw(canvas))
                    _needsInvalidate = true;

                canvas.Restore();
            }
        }

        /// <summary>
        /// The translation and a 180 degree turn about (width, 0) together map a glow point (x, y)
        /// to (left + width - x, top + height - y), placing the glow upside down along the bottom
        /// edge.
        /// </summary>
        private void DrawBottomEdge(EdgeEffect edgeEffect, Canvas canvas)
        {
            if (edgeEffect.IsFinished == false)
            {
                int backX = _viewportLeft + _viewportWidth;
                int backY = _viewportTop + _viewportHeight;
                canvas.Save();
                canvas.Translate(2 * _viewportLeft - backX, backY);
                canvas.Rotate(180, _viewportWidth, 0);

                edgeEffect.SetSize(_viewportWidth, _viewportHeight);

                if (edgeEffect.Draw(canvas))
                    _needsInvalidate = true;

                canvas.Restore();
            }
        }

        #endregion // Overrides

        #region Methods

        internal bool ScrollerIsFinished { get { return _scroller.IsFinished; } }

        internal bool ScrollerIsOverScrolled { get { return _scroller.IsOverScrolled; } }

        internal void AbortScrollerAnimation()
        {
            _scroller.AbortAnimation();
        }

        /// <summary>
        /// Asks that one more queued scroller post be dropped; the count is capped at the number of
        /// posts already queued. Example: with two posts queued, three calls leave the ignore count
        /// at 2.
        /// </summary>
        internal void IncrementMainHandlerActionIgnoreCount()
        {
            _mainHandlerActionIgnoreCount = System.Math.Min(_mainHandlerPendingActionCount, _mainHandlerActionIgnoreCount + 1);
        }

        /// <summary>
        /// Called during drawing while the scroller animates. The current position is captured now
        /// and applied later on the main looper rather than directly, and the handler is created on
        /// first use.
        /// </summary>
        public override void ComputeScroll()
        {
            if (_disposed)
                return;

            base.ComputeScroll();

            if (_scroller.ComputeScrollOffset())
            {
                var currX = _scroller.CurrX;
                var currY = _scroller.CurrY;

                if (_mainHandler == null)
                {
                    _mainHandler = new Handler(Looper.MainLooper);
                }

                // Counted before posting, so IncrementMainHandlerActionIgnoreCount knows how many
                // posts are still queued.
                _mainHandlerPendingActionCount++;

                _mainHandler.Post(() =>
                {
                    _mainHandlerPendingActionCount--;

                    // The post may run after Dispose.
                    if (_disposed)
                        return;

                    // A requested skip consumes this post instead of applying its position.
                    if (_mainHandlerActionIgnoreCount == 0)
                    {
                        UpdateScrollPosition(currX, currY);
                    }
                    else
                    {
                        _mainHandlerActionIgnoreCount = System.Math.Max(0, _mainHandlerActionIgnoreCount - 1);
                    }
                });
            }
            else
            {
                if (!_scroller.IsFinished)
                {
                    _scroller.AbortAnimation();
                }
            }
        }

        /// <summary>
        /// The scrollbar range is the content size, measured against the view's own extent.
        /// </summary>
        protected override int ComputeHorizontalScrollRange()
        {
            return _contentWidth;
        }

        protected override int ComputeVerticalScrollRange()
        {
            return _contentHeight;
        }

        /// <summary>
        /// Reports the visible rectangle in content coordinates as left, top, right, bottom.
        /// </summary>
        protected override void OnScrollChanged(int left, int top, int oldLeft, int oldTop)
        {
            base.OnScrollChanged(left, top, oldLeft, oldTop);

            if (_viewportChangedCallBack != null)
            {
                _viewportChangedCallBack.OnScrollViewportChanged(left, top, left + Width, top + Height);
            }
        }

        internal void SetViewportChangedCallBack(ScrollViewportChanged viewportChangedCallBack)
        {
            _viewportChangedCallBack = viewportChangedCallBack;
        }

        internal void SetScrollViewWillEndDragging(OnScrollViewDraggingEndChangingListener scrollViewWillEndDragging)
        {
            _scrollViewWillEndDragging = scrollViewWillEndDragging;
        }

        /// <summary>
        /// Flagged after the base dispose, so later posts and scroller callbacks return early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            _disposed = true;
        }

        /// <summary>
        /// The single place where the scroll offset changes. With effects on, an offset outside 0
        /// to content minus viewport is clamped, and the glow on that side is pulled. Example:
        /// content width 1000, viewport 400 and offset 650 pull the right glow by 50 and scroll to
        /// 600.
        /// </summary>
        private void UpdateScrollPosition(int newLeft, int newTop)
        {
            if (_disposed)
                return;

            _needsInvalidate = false;

            var left = newLeft;
            var top = newTop;
            var right = newLeft + _viewportWidth;
            var bottom = newTop + _viewportHeight;

            if (_useEffects)
            {
                left = CheckLeftOver(left);
                top = CheckTopOver(top);
                left = CheckRightOver(left, right);
                top = CheckBottomOver(top, bottom);
            }

            // AwakenScrollBars returns false when it did not start a fade that redraws the view;
            // in that case a frame is requested here.
            _needsInvalidate = !this.AwakenScrollBars() || _needsInvalidate;

            // ScrollTo runs only on a real change, which is also the only time OnScrollChanged
            // reports to the viewport callback.
            if (ScrollX != left || ScrollY != top)
            {
                _viewportLeft = left;
                _viewportTop = top;

                this.ScrollTo(left, top);
            }

            if (_needsInvalidate)
                this.PostInvalidateOnAnimation();

            _needsInvalidate = false;
        }

        /// <summary>
        /// Compares the viewport's bottom with the content height and pulls the glow by the
        /// overshoot in pixels.
        /// </summary>
        private int CheckBottomOver(int top, int bottom)
        {
            if (bottom > _contentHeight)
            {
                _bottom.OnPull((bottom - _contentHeight));
                _needsInvalidate = true;
                top = _contentHeight - _viewportHeight;
            }
            return top;
        }

        private int CheckRightOver(int left, int right)
        {
            if (right > _contentWidth)
            {
                _right.OnPull(right - _contentWidth);
                _needsInvalidate = true;
                left = _contentWidth - _viewportWidth;
            }
            return left;
        }

        /// <summary>
        /// Clamps a negative offset to 0, passing the negative offset itself to the glow.
        /// </summary>
        private int CheckTopOver(int top)
        {
            if (top < 0)
            {
                _top.OnPull(top);
                _needsInvalidate = true;
                top = 0;
            }
            return top;
        }

        private int CheckLeftOver(int left)
        {
            if (left < 0)
            {
                _left.OnPull(left);
                _needsInvalidate = true;
                left = 0;
            }
            return left;
        }

        #region SavedState Impl
        /// <summary>
        /// Bundles the scroll offset with the base view state; the two ints are written after the
        /// base data and read back in the same order, and that order must match.
        /// </summary>
        class SavedState : View.BaseSavedState
        {
            public int scrollX;
            public int scrollY;

            public SavedState(IParcelable superState) : base(superState)
            {
            }
            public SavedState(Parcel source) : base(source)
            {
                scrollX = source.ReadInt();
                scrollY = source.ReadInt();
            }

            public override void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
            {
                base.WriteToParcel(dest, flags);
                dest.WriteInt(scrollX);
                dest.WriteInt(scrollY);
            }
        }

        /// <summary>
        /// Applies the saved offset through UpdateScrollPosition, so it is clamped against the
        /// content size known at that moment, then requests a new layout.
        /// </summary>
        protected override void OnRestoreInstanceState(IParcelable state)
        {
            SavedState ss = state as SavedState;
            base.OnRestoreInstanceState(ss.SuperState);

            UpdateScrollPosition(ss.scrollX, ss.scrollY);

            RequestLayout();
        }

        protected override IParcelable OnSaveInstanceState()
        {
            SavedState ss = new SavedState(base.OnSaveInstanceState());
            ss.scrollX = ScrollX;
            ss.scrollY = ScrollY;
            return ss;
        }
        #endregion

        #endregion // Methods     

        /// <summary>
        /// Let subclasses that override ProcessMove or ProcessUp see the axis lock chosen for the
        /// current gesture.
        /// </summary>
        protected bool IsXLocked => _xLocked;

        protected bool IsYLocked => _yLocked;

        #region Private Class TempScroll
        /// <summary>
        /// Throwaway ScrollView used only during Initialize to hand the TypedArray from its
        /// InitializeScrollbars call to the static Owner; while Owner is null it forwards nothing.
        /// </summary>
        class TempScroll : ScrollView
        {
            TypedArray Array { get; set; }

            public static ScrollView2D Owner { get; set; }

            public TempScroll(Context context) : base(context)
            {

            }

            /// <summary>
            /// Keeps the array and forwards it to the owner, if one is set, without applying it to
            /// itself.
            /// </summary>
            protected override void InitializeScrollbars(TypedArray a)
            {
                Array = a;
                Owner?.DoInitializeScrollBars(Array);
            }
        }
        #endregion
    }
}
