// Stand-in for the Mono.Android API: Android.Widget layouts and text (FrameLayout, ScrollView,
// RelativeLayout, TextView, EditText), Android.Text.InputTypes. RelativeLayout places each
// child by its margins and its parent rules (AlignParent*, Center*); rules relative to siblings
// are not supported. TextView measures text at 0.55 x size per character and FontSpacing per
// line, wrapping words to the width it is given (unless single-line), and draws its lines with
// its gravity, colour, size and typeface.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        TextVariationPassword = 128,
        TextFlagCapSentences = 16384,
        TextFlagMultiLine = 131072,
        TextFlagNoSuggestions = 524288,
    }
}

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Plain LayoutParams without margins or gravity are made here, and any non-null params are
        /// accepted, while Android's FrameLayout requires its own margin params with layout
        /// gravity.
        /// </summary>
        protected override LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);

        /// <summary>
        /// Match-parent children are measured only once, while Android measures them again at the
        /// frame's final size when its spec is not Exactly.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int maxW = 0, maxH = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                var m = child.LayoutParameters as MarginLayoutParams;
                maxW = Math.Max(maxW, child.MeasuredWidth + (m?.LeftMargin ?? 0) + (m?.RightMargin ?? 0));
                maxH = Math.Max(maxH, child.MeasuredHeight + (m?.TopMargin ?? 0) + (m?.BottomMargin ?? 0));
            }
            SetMeasuredDimension(ResolveSize(Math.Max(maxW + PaddingLeft + PaddingRight, SuggestedMinimumWidth), widthMeasureSpec),
                                 ResolveSize(Math.Max(maxH + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
        }

        /// <summary>
        /// Every child is placed at the top-left inside padding and margins, because layout gravity
        /// is not supported here.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                var m = child.LayoutParameters as MarginLayoutParams;
                int cl = PaddingLeft + (m?.LeftMargin ?? 0), ct = PaddingTop + (m?.TopMargin ?? 0);
                child.Layout(cl, ct, cl + child.MeasuredWidth, ct + child.MeasuredHeight);
            }
        }
    }

    /// <summary>
    /// This is a FrameLayout that only turns on the vertical scroll bar: its child is measured
    /// within the parent's height, nothing scrolls, and a second child is accepted, while Android's
    /// ScrollView lets its child grow taller, scrolls it and throws on a second child.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
            VerticalScrollBarEnabled = true;
        }

        public ScrollView(Context context, IAttributeSet attrs) : this(context)
        {
        }

        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public enum LayoutRules
    {
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
    }

    public class RelativeLayout : ViewGroup
    {
        public new class LayoutParams : MarginLayoutParams
        {
            readonly HashSet<LayoutRules> rules = new HashSet<LayoutRules>();

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams r)
                    rules.UnionWith(r.rules);
            }

            public void AddRule(LayoutRules verb) => rules.Add(verb);

            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);

            internal bool Has(LayoutRules verb) => rules.Contains(verb);
        }

        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => new LayoutParams(p);

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int maxW = 0, maxH = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                MeasureChildWithMargins(child, widthMeasureSpec, 0, heightMeasureSpec, 0);
                var m = (MarginLayoutParams)child.LayoutParameters;
                maxW = Math.Max(maxW, child.MeasuredWidth + m.LeftMargin + m.RightMargin);
                maxH = Math.Max(maxH, child.MeasuredHeight + m.TopMargin + m.BottomMargin);
            }
            SetMeasuredDimension(ResolveSize(Math.Max(maxW + PaddingLeft + PaddingRight, SuggestedMinimumWidth), widthMeasureSpec),
                                 ResolveSize(Math.Max(maxH + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int width = r - l, height = b - t;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                var lp = (LayoutParams)child.LayoutParameters;
                int cw = child.MeasuredWidth, ch = child.MeasuredHeight;
                int cl = PaddingLeft + lp.LeftMargin, ct = PaddingTop + lp.TopMargin;
                // A child aligned to both parent edges keeps its measured width or height here,
                // while Android stretches it between those edges.
                if (lp.Has(LayoutRules.CenterInParent) || lp.Has(LayoutRules.CenterHorizontal))
                    cl = (width - cw) / 2;
                else if (lp.Has(LayoutRules.AlignParentRight) && !lp.Has(LayoutRules.AlignParentLeft))
                    cl = width - PaddingRight - lp.RightMargin - cw;
                if (lp.Has(LayoutRules.CenterInParent) || lp.Has(LayoutRules.CenterVertical))
                    ct = (height - ch) / 2;
                else if (lp.Has(LayoutRules.AlignParentBottom) && !lp.Has(LayoutRules.AlignParentTop))
                    ct = height - PaddingBottom - lp.BottomMargin - ch;
                child.Layout(cl, ct, cl + cw, ct + ch);
            }
        }
    }

    public class TextView : View
    {
        public sealed class BufferType : Java.Lang.Object
        {
            BufferType()
            {
            }

            public static BufferType Normal { get; } = new BufferType();
            public static BufferType Spannable { get; } = new BufferType();
            public static BufferType Editable { get; } = new BufferType();
        }

        string text = "", hint;
        float textSizePx;
        Typeface typeface;
        GravityFlags gravity = GravityFlags.Top | GravityFlags.Start;
        int maxLines = int.MaxValue;

        public TextView(Context context) : base(context)
        {
            textSizePx = TypedValue.ApplyDimension(ComplexUnitType.Sp, 14, Resources.DisplayMetrics);
        }

        public TextView(Context context, IAttributeSet attrs) : this(context)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text
        {
            get => text;
            set => SetText(value, BufferType.Normal);
        }

        public void SetText(string text, BufferType type)
        {
            this.text = text ?? "";
            RequestLayout();
            Invalidate();
        }

        public string Hint
        {
            get => hint;
            set { hint = value; RequestLayout(); Invalidate(); }
        }

        // In pixels; setting takes scaled pixels, as on Android.
        public virtual float TextSize
        {
            get => textSizePx;
            set => SetTextSize(ComplexUnitType.Sp, value);
        }

        public virtual void SetTextSize(ComplexUnitType unit, float size)
        {
            textSizePx = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);
            RequestLayout();
            Invalidate();
        }

        public virtual Typeface Typeface
        {
            get => typeface;
            set { typeface = value; RequestLayout(); Invalidate(); }
        }

        public virtual void SetTypeface(Typeface tf)
        {
            Typeface = tf;
        }

        /// <summary>
        /// No fake bold or skew is applied for style bits the typeface lacks, which Android does
        /// apply.
        /// </summary>
        public virtual void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            if (style > 0)
                Typeface = tf == null ? Typeface.DefaultFromStyle(style) : Typeface.Create(tf, style);
            else
                Typeface = tf;
        }

        public virtual GravityFlags Gravity
        {
            get => gravity;
            set { gravity = value; Invalidate(); }
        }

        public Color CurrentTextColor { get; private set; } = Color.Black;
        public Color CurrentHintTextColor { get; private set; } = Color.Gray;

        public void SetTextColor(Color color) { CurrentTextColor = color; Invalidate(); }

        public void SetHintTextColor(Color color) { CurrentHintTextColor = color; Invalidate(); }

        public int MaxLines => maxLines;

        public virtual void SetMaxLines(int maxLines)
        {
            this.maxLines = maxLines;
            RequestLayout();
        }

        public virtual void SetSingleLine(bool singleLine) => SetMaxLines(singleLine ? 1 : int.MaxValue);

        public void SetSingleLine() => SetSingleLine(true);

        /// <summary>
        /// Setting the type only stores it, while Android also makes a text class without the
        /// multi-line flag single-line.
        /// </summary>
        public virtual Android.Text.InputTypes InputType { get; set; } = Android.Text.InputTypes.ClassText;

        public virtual void SetRawInputType(Android.Text.InputTypes type) => InputType = type;

        public int LineCount { get; private set; }

        Paint TextPaint(bool forHint)
        {
            return new Paint(PaintFlags.AntiAlias) { TextSize = textSizePx, Typeface = typeface ?? Typeface.Default, Color = forHint ? CurrentHintTextColor : CurrentTextColor };
        }

        bool ShowsHint => text.Length == 0 && !string.IsNullOrEmpty(hint);

        /// <summary>
        /// Lines break only at spaces, so a word wider than the width stays whole, while Android's
        /// layout also breaks inside such words.
        /// </summary>
        List<string> Lines(Paint paint, float width)
        {
            var lines = new List<string>();
            foreach (var paragraph in (ShowsHint ? hint : text).Split('\n'))
            {
                if (maxLines == 1 || width <= 0 || paragraph.Length == 0)
                {
                    lines.Add(paragraph);
                    continue;
                }
                string line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && paint.MeasureText(candidate) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = candidate;
                }
                lines.Add(line);
            }
            if (lines.Count > maxLines)
                lines.RemoveRange(maxLines, lines.Count - maxLines);
            return lines;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var paint = TextPaint(false);
            int hPad = PaddingLeft + PaddingRight, vPad = PaddingTop + PaddingBottom;
            float natural = 0;
            foreach (var line in Lines(paint, 0))
                natural = Math.Max(natural, paint.MeasureText(line));
            int width = ResolveSize(Math.Max((int)Math.Ceiling(natural) + hPad, SuggestedMinimumWidth), widthMeasureSpec);
            var lines = Lines(paint, width - hPad);
            LineCount = lines.Count;
            int height = ResolveSize(Math.Max((int)Math.Ceiling(lines.Count * paint.FontSpacing) + vPad, SuggestedMinimumHeight), heightMeasureSpec);
            SetMeasuredDimension(width, height);
        }

        protected override void OnDraw(Canvas canvas)
        {
            var paint = TextPaint(ShowsHint);
            int innerW = Width - PaddingLeft - PaddingRight, innerH = Height - PaddingTop - PaddingBottom;
            var lines = Lines(paint, innerW);
            float textH = lines.Count * paint.FontSpacing;
            float y = PaddingTop - paint.Ascent();
            var vertical = (int)gravity & 0x70;
            if (vertical == (int)GravityFlags.CenterVertical)
                y += (innerH - textH) / 2;
            else if (vertical == (int)GravityFlags.Bottom)
                y += innerH - textH;
            var horizontal = (int)gravity & 0x7;
            foreach (var line in lines)
            {
                float w = paint.MeasureText(line), x = PaddingLeft;
                if (horizontal == (int)GravityFlags.CenterHorizontal)
                    x += (innerW - w) / 2;
                else if (horizontal == (int)GravityFlags.Right)
                    x += innerW - w;
                canvas.DrawText(line, x, y, paint);
                y += paint.FontSpacing;
            }
        }
    }

    /// <summary>
    /// There is no editing, focus or keyboard handling, so the text changes only through Text or
    /// SetText.
    /// </summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
