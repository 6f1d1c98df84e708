// Stand-in for the Mono.Android API: Android.Views.ViewGroup and its LayoutParams. Children are
// kept in order (the last one is on top). Touch dispatch follows Android: on Down the touch
// target is cleared and RequestDisallowInterceptTouchEvent reset; OnInterceptTouchEvent is asked
// (unless disallowed) while there is a target or on Down; on a Down that is not intercepted the
// event goes to the topmost visible child under the point, translated into its coordinates
// (x + ScrollX - child.Left), and the child that takes it receives the rest of the gesture; when
// no child took it, the group's own OnTouchEvent gets the events; an intercept after the Down
// sends Cancel to the target and the following events to the group itself.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public abstract class ViewGroup : View, IViewParent
    {
        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m)
                    SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }

        readonly List<View> children = new List<View>();
        View touchTarget;
        bool disallowIntercept;

        protected ViewGroup(Context context) : base(context)
        {
            SetWillNotDraw(true);
        }

        /// <summary>
        /// The attribute set and style arguments are ignored in this stub, while Android reads
        /// ViewGroup attributes from them.
        /// </summary>
        protected ViewGroup(Context context, IAttributeSet attrs) : this(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            SetWillNotDraw(true);
        }

        // ---- children ----

        public int ChildCount => children.Count;

        public virtual View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual int IndexOfChild(View child) => children.IndexOf(child);

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            var p = child.LayoutParameters ?? GenerateDefaultLayoutParams();
            if (p == null)
                throw new ArgumentException("GenerateDefaultLayoutParams() cannot return null");
            AddView(child, index, p);
        }

        public virtual void AddView(View child, int width, int height)
        {
            var p = GenerateDefaultLayoutParams();
            p.Width = width;
            p.Height = height;
            AddView(child, -1, p);
        }

        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call RemoveView() on the child's parent first.");
            if (!CheckLayoutParams(@params))
                @params = GenerateLayoutParams(@params);
            child.SetLayoutParamsQuietly(@params);
            // An index past the end is appended here, while Android throws
            // IndexOutOfBoundsException for it and appends only for a negative index.
            if (index < 0 || index > children.Count)
                index = children.Count;
            children.Insert(index, child);
            child.parent = this;
            child.laidOutAsRoot = false;
            RequestLayout();
            Invalidate();
        }

        public virtual void RemoveView(View view)
        {
            int index = children.IndexOf(view);
            if (index >= 0)
                RemoveViewAt(index);
        }

        public virtual void RemoveViewAt(int index)
        {
            var child = children[index];
            if (touchTarget == child)
                touchTarget = null;
            children.RemoveAt(index);
            child.parent = null;
            RequestLayout();
            Invalidate();
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
                RemoveViewAt(children.Count - 1);
        }

        protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => p;

        // ---- measure and layout ----

        protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            int specSize = MeasureSpec.GetSize(spec);
            var specMode = MeasureSpec.GetMode(spec);
            int size = Math.Max(0, specSize - padding);
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            // With an Unspecified parent, match-parent and wrap-content children get size 0 here,
            // while Android passes on the padded parent size unless the app targets an old API
            // level.
            if (specMode == MeasureSpecMode.Unspecified)
                return MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            if (childDimension == LayoutParams.MatchParent)
                return MeasureSpec.MakeMeasureSpec(size, specMode);
            return MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.AtMost);
        }

        protected virtual void MeasureChild(View child, int parentWidthMeasureSpec, int parentHeightMeasureSpec)
        {
            var lp = child.LayoutParameters;
            child.Measure(GetChildMeasureSpec(parentWidthMeasureSpec, PaddingLeft + PaddingRight, lp.Width),
                          GetChildMeasureSpec(parentHeightMeasureSpec, PaddingTop + PaddingBottom, lp.Height));
        }

        protected virtual void MeasureChildWithMargins(View child, int parentWidthMeasureSpec, int widthUsed, int parentHeightMeasureSpec, int heightUsed)
        {
            var lp = child.LayoutParameters;
            // Params without margins count as zero margins here, while Android casts to
            // MarginLayoutParams and throws for them.
            var m = lp as MarginLayoutParams;
            child.Measure(GetChildMeasureSpec(parentWidthMeasureSpec, PaddingLeft + PaddingRight + (m?.LeftMargin ?? 0) + (m?.RightMargin ?? 0) + widthUsed, lp.Width),
                          GetChildMeasureSpec(parentHeightMeasureSpec, PaddingTop + PaddingBottom + (m?.TopMargin ?? 0) + (m?.BottomMargin ?? 0) + heightUsed, lp.Height));
        }

        protected void MeasureChildren(int widthMeasureSpec, int heightMeasureSpec)
        {
            foreach (var child in children.ToArray())
                if (child.Visibility != ViewStates.Gone)
                    MeasureChild(child, widthMeasureSpec, heightMeasureSpec);
        }

        // ---- drawing ----

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in children.ToArray())
                if (child.Visibility == ViewStates.Visible)
                    DrawChild(canvas, child, 0);
        }

        /// <summary>
        /// The drawing time is ignored and false is always returned, so no child can ask for
        /// another frame, while Android returns what the child's draw reports.
        /// </summary>
        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            child.ComputeScroll();
            if (canvas.QuickReject(child.Left, child.Top, child.Right, child.Bottom))
                return false;
            canvas.Save();
            canvas.Translate(child.Left - child.ScrollX, child.Top - child.ScrollY);
            canvas.ClipRect(child.ScrollX, child.ScrollY, child.ScrollX + child.Width, child.ScrollY + child.Height);
            child.DrawFromParent(canvas);
            canvas.Restore();
            return false;
        }

        // ---- touch ----

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            if (this.disallowIntercept == disallowIntercept)
                return;
            this.disallowIntercept = disallowIntercept;
            parent?.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        /// <summary>
        /// Only one touch target is kept, chosen on Down, and later pointers go to that same
        /// target, while Android can split them among different children.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            var action = ev.Action & MotionEventActions.Mask;
            if (action == MotionEventActions.Down)
            {
                if (touchTarget != null)
                    DispatchTransformed(ev, touchTarget, true);
                touchTarget = null;
                disallowIntercept = false;
            }

            bool intercepted = action == MotionEventActions.Down || touchTarget != null
                ? !disallowIntercept && OnInterceptTouchEvent(ev)
                : true;

            bool handled = false, dispatchedToNewTarget = false;
            if (!intercepted && action == MotionEventActions.Down)
            {
                float x = ev.GetX() + ScrollX, y = ev.GetY() + ScrollY;
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    var child = children[i];
                    if (child.Visibility != ViewStates.Visible || x < child.Left || x >= child.Right || y < child.Top || y >= child.Bottom)
                        continue;
                    if (DispatchTransformed(ev, child, false))
                    {
                        touchTarget = child;
                        handled = dispatchedToNewTarget = true;
                        break;
                    }
                }
            }

            if (touchTarget == null)
                handled = base.DispatchTouchEvent(ev);
            else if (!dispatchedToNewTarget)
            {
                var target = touchTarget;
                if (intercepted)
                    touchTarget = null;
                // After an intercept this reports handled even when the child's Cancel returns
                // false, while Android reports only the child's result.
                handled = DispatchTransformed(ev, target, intercepted) || intercepted;
            }

            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                touchTarget = null;
                disallowIntercept = false;
            }
            return handled;
        }

        bool DispatchTransformed(MotionEvent ev, View child, bool cancel)
        {
            var e = MotionEvent.Obtain(ev);
            if (cancel)
                e.Action = MotionEventActions.Cancel;
            e.OffsetLocation(ScrollX - child.Left, ScrollY - child.Top);
            bool result = child.DispatchTouchEvent(e);
            e.Recycle();
            return result;
        }
    }
}
