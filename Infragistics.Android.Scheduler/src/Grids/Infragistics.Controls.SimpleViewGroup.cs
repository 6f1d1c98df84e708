/*
 * Positions each child at an absolute rectangle stored in its own LayoutParams. A caller sets that
 * rectangle and measures the child exactly with MeasureView(child, left, top, width, height).
 * OnLayout then places every child at its stored rectangle, so layout depends on measuring having
 * set it first. Children added with other parameter types are converted, so the casts in layout
 * and measure hold.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Infragistics.Controls.Grids
{
    public class SimpleViewGroup : ViewGroup
    {
        public SimpleViewGroup(Context context) : base(context)
        {
        }

        protected SimpleViewGroup(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SimpleViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SimpleViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public SimpleViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            LayoutChildren();
        }

        /// <summary>
        /// Can also be called directly after a remeasure to reposition children without waiting for
        /// a layout pass.
        /// </summary>
        protected void LayoutChildren()
        {
            for (int i = 0, childCount = ChildCount; i < childCount; i++)
            {
                View child = GetChildAt(i);
                LayoutView(child);
            }
        }

        private void LayoutView(View child)
        {
            // A child never measured through MeasureView keeps Left, Top, Right and Bottom at 0
            // and is laid out with no size.
            LayoutParams childLp = (LayoutParams)child.LayoutParameters;
            child.Layout(childLp.Left, childLp.Top, childLp.Right, childLp.Bottom);
        }

        /// <summary>
        /// Stores the rectangle both as a width and height for measuring and as edges for layout;
        /// Right and Bottom are derived, so left 10 with width 100 gives Right 110.
        /// </summary>
        private void UpdateLayoutParams(View child, int left, int top, int width, int height)
        {
            LayoutParams lp = (LayoutParams)child.LayoutParameters;
            lp.Height = height;
            lp.Width = width;
            lp.Bottom = top + height;
            lp.Right = left + width;
            lp.Left = left;
            lp.Top = top;
        }

        /// <summary>
        /// Measures at exactly the stored width and height, whatever the child would ask for.
        /// </summary>
        protected void MeasureView(View child)
        {
            LayoutParams lp = (LayoutParams)child.LayoutParameters;
            child.Measure(MeasureSpec.MakeMeasureSpec(lp.Width, MeasureSpecMode.Exactly),
                                 MeasureSpec.MakeMeasureSpec(lp.Height, MeasureSpecMode.Exactly));
        }

        protected void MeasureView(View child, int left, int top, int width, int height)
        {
            UpdateLayoutParams(child, left, top, width, height);

            MeasureView(child);
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams();
        }

        /// <summary>
        /// Keeps only the width and height of foreign parameters; the position stays 0 until
        /// MeasureView sets it.
        /// </summary>
        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p)
        {
            return new LayoutParams(p.Width, p.Height);
        }

        /// <summary>
        /// Adds the absolute edges that LayoutView uses.
        /// </summary>
        public class LayoutParams : ViewGroup.LayoutParams
        {
            public int Top { get; set; }
            public int Left { get; set; }
            public int Right { get; set; }
            public int Bottom { get; set; }

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams() : base(WrapContent, WrapContent)
            {
            }
        }
    }
}
