// Stand-in for the Mono.Android API: Android.Views.View and its companions (MeasureSpec, saved
// state, ViewStates, GravityFlags, IViewParent). It behaves as Android does where the project
// depends on it:
// - Measure -> OnMeasure unless the specs are unchanged and no RequestLayout came since the last
//   Layout; OnMeasure must call SetMeasuredDimension (the default takes the spec size, or the
//   minimum size when unspecified).
// - Layout -> the new frame, OnSizeChanged when the size changed, then OnLayout (when the frame
//   changed or a layout was requested); IsInLayout is true while any Layout runs.
// - ScrollTo -> OnScrollChanged; Post/PostDelayed go to the main queue of Android.OS.Handler,
//   which the host drains (see OS.cs).
// - Draw(Canvas) -> background, OnDraw, DispatchDraw (a ViewGroup draws each visible child,
//   after the child's ComputeScroll, translated by its position less its scroll and clipped to
//   it). As on Android, a ViewGroup is created with SetWillNotDraw(true): its own Draw/OnDraw
//   runs only after SetWillNotDraw(false) or with a background; its children are drawn anyway.
//   A root view (no parent) calls its own ComputeScroll at the start of Draw.
// - Invalidate/RequestLayout set flags (IsDirty, IsLayoutRequested). Once the root of the tree
//   has been laid out as a root (the host's window), they also queue a frame on the main queue
//   16 ms later: the frame re-measures and re-lays out the root at its size if a layout was
//   requested, then draws it on a fresh Canvas (this is what drives flings and edge effects).
// - DispatchTouchEvent: see ViewGroup.cs.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        Start = 8388611,
        End = 8388613,
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }

        void RequestLayout();

        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public abstract class AbsSavedState : Java.Lang.Object, IParcelable
    {
        public static readonly AbsSavedState EmptyState = new Empty();

        sealed class Empty : AbsSavedState
        {
        }

        AbsSavedState()
        {
        }

        protected AbsSavedState(IParcelable superState)
        {
            SuperState = superState ?? throw new ArgumentException("superState must not be null");
        }

        protected AbsSavedState(Parcel source)
        {
            // Android reads the super state back from the parcel. Here it is always EmptyState,
            // whatever the parcel holds.
            SuperState = EmptyState;
        }

        public IParcelable SuperState { get; }

        public virtual int DescribeContents() => 0;

        /// <summary>
        /// Writes nothing here, while Android's writes the super state into the parcel first.
        /// Values a subclass writes after calling this therefore start at position 0 of the parcel.
        /// </summary>
        public virtual void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
        }
    }

    public class View : Java.Lang.Object
    {
        public static class MeasureSpec
        {
            const int ModeMask = 3 << 30;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & ~ModeMask) | ((int)mode & ModeMask);
            }

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);

            public static string ToString(int measureSpec) => GetMode(measureSpec) + " " + GetSize(measureSpec);
        }

        public class BaseSavedState : AbsSavedState
        {
            public BaseSavedState(IParcelable superState) : base(superState)
            {
            }

            public BaseSavedState(Parcel source) : base(source)
            {
            }
        }

        static readonly Handler uiHandler = new Handler(Looper.MainLooper);
        static int layoutDepth;

        internal ViewGroup parent;
        int left, top, right, bottom, scrollX, scrollY;
        int measuredWidth, measuredHeight;
        int oldWidthSpec = int.MinValue, oldHeightSpec = int.MinValue;
        bool measuredDimensionSet, layoutRequired, forceLayout, dirty, framePending;
        internal bool laidOutAsRoot;
        ViewStates visibility = ViewStates.Visible;
        ViewGroup.LayoutParams layoutParams;
        Drawable background;

        public View(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The attribute set is ignored here, as are attrs and the style ids in the two
        /// constructors below. Android applies the attributes they carry (padding, background,
        /// minimum size and so on) while constructing the view.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }

        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

        public IViewParent Parent => parent;

        public View RootView
        {
            get
            {
                View v = this;
                while (v.parent != null)
                    v = v.parent;
                return v;
            }
        }

        public int Id { get; set; }

        public int Left => left;
        public int Top => top;
        public int Right => right;
        public int Bottom => bottom;
        public int Width => right - left;
        public int Height => bottom - top;
        public int MeasuredWidth => measuredWidth;
        public int MeasuredHeight => measuredHeight;

        public int MinimumWidth { get; private set; }
        public int MinimumHeight { get; private set; }
        public void SetMinimumWidth(int minWidth) { MinimumWidth = minWidth; RequestLayout(); }
        public void SetMinimumHeight(int minHeight) { MinimumHeight = minHeight; RequestLayout(); }
        /// <summary>
        /// Only the minimum set through SetMinimumWidth/SetMinimumHeight counts here. Android's
        /// takes the larger of that and the background drawable's minimum size, so a background
        /// never enlarges the default measurement in this stub.
        /// </summary>
        protected int SuggestedMinimumWidth => MinimumWidth;
        protected int SuggestedMinimumHeight => MinimumHeight;

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
            RequestLayout();
        }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParams;
            set
            {
                layoutParams = value ?? throw new ArgumentNullException(nameof(value), "Layout parameters cannot be null");
                RequestLayout();
            }
        }

        internal void SetLayoutParamsQuietly(ViewGroup.LayoutParams p) => layoutParams = p;

        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value)
                    return;
                bool goneChanged = visibility == ViewStates.Gone || value == ViewStates.Gone;
                visibility = value;
                if (goneChanged)
                    RequestLayout();
                (parent ?? this).Invalidate();
            }
        }

        // ---- background ----

        public Drawable Background
        {
            get => background;
            set
            {
                background = value;
                Invalidate();
            }
        }

        public virtual void SetBackgroundColor(Color color)
        {
            if (background is ColorDrawable cd)
            {
                cd.Color = color;
                Invalidate();
            }
            else
                Background = new ColorDrawable(color);
        }

        public virtual void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        // ---- measure ----

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (forceLayout || widthMeasureSpec != oldWidthSpec || heightMeasureSpec != oldHeightSpec)
            {
                measuredDimensionSet = false;
                OnMeasure(widthMeasureSpec, heightMeasureSpec);
                if (!measuredDimensionSet)
                    throw new InvalidOperationException(GetType().Name + ".OnMeasure() did not set the measured dimension by calling SetMeasuredDimension()");
                layoutRequired = true;
            }
            oldWidthSpec = widthMeasureSpec;
            oldHeightSpec = heightMeasureSpec;
        }

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            this.measuredWidth = measuredWidth;
            this.measuredHeight = measuredHeight;
            measuredDimensionSet = true;
        }

        public static int GetDefaultSize(int size, int measureSpec)
        {
            return MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        public static int ResolveSize(int size, int measureSpec)
        {
            int specSize = MeasureSpec.GetSize(measureSpec);
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.AtMost: return Math.Min(size, specSize);
                case MeasureSpecMode.Exactly: return specSize;
                default: return size;
            }
        }

        // ---- layout ----

        public bool IsInLayout => layoutDepth > 0;

        public bool IsLayoutRequested => forceLayout;

        public void Layout(int l, int t, int r, int b)
        {
            layoutDepth++;
            try
            {
                bool changed = l != left || t != top || r != right || b != bottom;
                if (changed)
                {
                    int oldWidth = Width, oldHeight = Height;
                    left = l;
                    top = t;
                    right = r;
                    bottom = b;
                    if (Width != oldWidth || Height != oldHeight)
                        OnSizeChanged(Width, Height, oldWidth, oldHeight);
                }
                laidOutAsRoot = parent == null;
                if (changed || layoutRequired || forceLayout)
                {
                    OnLayout(changed, l, t, r, b);
                    layoutRequired = false;
                }
                forceLayout = false;
                if (changed)
                    Invalidate();
            }
            finally
            {
                layoutDepth--;
            }
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        public virtual void RequestLayout()
        {
            forceLayout = true;
            dirty = true;
            if (parent != null)
            {
                if (!parent.IsLayoutRequested)
                    parent.RequestLayout();
            }
            else
                ScheduleFrame();
        }

        // ---- invalidation and frames ----

        public bool IsDirty => dirty;

        public bool IsAttachedToWindow => RootView.laidOutAsRoot;

        public void Invalidate()
        {
            dirty = true;
            RootView.ScheduleFrame();
        }

        /// <summary>
        /// Android's posts the invalidation to the UI thread so it may be called from any thread.
        /// Here it sets the dirty flag at once on the caller's thread; only the frame goes through
        /// the main queue.
        /// </summary>
        public void PostInvalidate() => Invalidate();

        public void PostInvalidateOnAnimation() => Invalidate();

        void ScheduleFrame()
        {
            if (parent != null || !laidOutAsRoot || framePending)
                return;
            framePending = true;
            Handler.Enqueue(null, RunFrame, SystemClock.UptimeMillis() + 16);
        }

        void RunFrame()
        {
            framePending = false;
            if (parent != null || !laidOutAsRoot)
                return;
            if (forceLayout)
            {
                Measure(MeasureSpec.MakeMeasureSpec(Width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(Height, MeasureSpecMode.Exactly));
                Layout(left, top, right, bottom);
            }
            var canvas = new Canvas();
            canvas.ClipRect(0, 0, Width, Height);
            Draw(canvas);
        }

        public bool Post(Action action) => uiHandler.Post(action);

        public bool PostDelayed(Action action, long delayMillis) => uiHandler.PostDelayed(action, delayMillis);

        public bool RemoveCallbacks(Action action)
        {
            uiHandler.RemoveCallbacks(action);
            return true;
        }

        // ---- drawing ----

        public bool WillNotDraw { get; private set; }

        public void SetWillNotDraw(bool willNotDraw)
        {
            WillNotDraw = willNotDraw;
        }

        public virtual void Draw(Canvas canvas)
        {
            var previous = canvas.CurrentView;
            canvas.CurrentView = this;
            if (parent == null)
                ComputeScroll();
            if (background != null)
            {
                background.SetBounds(0, 0, Width, Height);
                canvas.Save();
                canvas.Translate(scrollX, scrollY);
                background.Draw(canvas);
                canvas.Restore();
            }
            OnDraw(canvas);
            DispatchDraw(canvas);
            dirty = false;
            canvas.CurrentView = previous;
        }

        // Called by the parent: a view that will not draw and has no background only draws its
        // children.
        internal void DrawFromParent(Canvas canvas)
        {
            if (WillNotDraw && background == null)
            {
                var previous = canvas.CurrentView;
                canvas.CurrentView = this;
                DispatchDraw(canvas);
                dirty = false;
                canvas.CurrentView = previous;
            }
            else
                Draw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        // ---- scrolling ----

        public int ScrollX
        {
            get => scrollX;
            set => ScrollTo(value, scrollY);
        }

        public int ScrollY
        {
            get => scrollY;
            set => ScrollTo(scrollX, value);
        }

        public virtual void ScrollTo(int x, int y)
        {
            if (scrollX == x && scrollY == y)
                return;
            int oldX = scrollX, oldY = scrollY;
            scrollX = x;
            scrollY = y;
            OnScrollChanged(x, y, oldX, oldY);
            if (!AwakenScrollBars())
                PostInvalidateOnAnimation();
        }

        public virtual void ScrollBy(int x, int y)
        {
            ScrollTo(scrollX + x, scrollY + y);
        }

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
        }

        public virtual void ComputeScroll()
        {
        }

        protected virtual int ComputeHorizontalScrollRange() => Width;

        protected virtual int ComputeVerticalScrollRange() => Height;

        public virtual bool HorizontalScrollBarEnabled { get; set; }

        public virtual bool VerticalScrollBarEnabled { get; set; }

        // Scroll bars are not drawn by the stand-in; waking them invalidates the view as on
        // Android and tells whether they are enabled.
        protected bool AwakenScrollBars()
        {
            if (!HorizontalScrollBarEnabled && !VerticalScrollBarEnabled)
                return false;
            Invalidate();
            return true;
        }

        protected void OnDrawScrollBars(Canvas canvas)
        {
        }

        /// <summary>
        /// The typed array is ignored here, whereas Android's reads the scroll bar attributes from
        /// it.
        /// </summary>
        protected virtual void InitializeScrollbars(Android.Content.Res.TypedArray a)
        {
        }

        // ---- position ----

        public void GetLocationInWindow(int[] location)
        {
            int x = 0, y = 0;
            for (View v = this; v != null; v = v.parent)
            {
                x += v.left;
                y += v.top;
                if (v.parent != null)
                {
                    x -= v.parent.scrollX;
                    y -= v.parent.scrollY;
                }
            }
            location[0] = x;
            location[1] = y;
        }

        /// <summary>
        /// Android's adds the window's own offset on the screen. Here screen and window coordinates
        /// are the same.
        /// </summary>
        public void GetLocationOnScreen(int[] location) => GetLocationInWindow(location);

        // ---- touch ----

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // Always false here. Android's returns true for a clickable or long-clickable view, so
            // a plain View never consumes a touch in this stub.
            return false;
        }

        // ---- saved state ----

        protected virtual IParcelable OnSaveInstanceState()
        {
            return AbsSavedState.EmptyState;
        }

        protected virtual void OnRestoreInstanceState(IParcelable state)
        {
        }

        public override string ToString() => GetType().Name + $"{{{left},{top}-{right},{bottom}}}";
    }
}
