// Stand-in for the Mono.Android API: Android.Graphics.Canvas. No pixels are produced: the canvas
// RECORDS each drawing call in Ops, mapped through the current translation/rotation into the
// coordinates of the canvas itself (for the canvas a host passes to a root view's Draw: the root
// view's coordinates), with the paint's colour, text size, typeface and style, and the view that
// was drawing (View.Draw sets it). Save/Restore keep matrix and clip; ClipRect narrows the clip,
// and a call wholly outside the clip is not recorded (it would not show).
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        public enum OpKind { Color, Rect, RoundRect, Line, Circle, Text }

        // One recorded call. Left/Top/Right/Bottom bound it in canvas coordinates; X/Y is the
        // text origin (baseline start), the line start or the circle centre, X2/Y2 the line end.
        public sealed class Op
        {
            public OpKind Kind;
            public string Text;
            public float X, Y, X2, Y2;
            public float Left, Top, Right, Bottom;
            public Color Color;
            public float TextSize;
            public Typeface Typeface;
            public Paint.Style Style;
            public float StrokeWidth;
            public Android.Views.View View;

            public bool Contains(float x, float y) => x >= Left && x < Right && y >= Top && y < Bottom;

            public override string ToString()
            {
                return Kind + (Text != null ? " \"" + Text + "\"" : "") + $" [{Left:0.#},{Top:0.#},{Right:0.#},{Bottom:0.#}] {Color}" + (Kind == OpKind.Text ? $" {TextSize:0.#}px {Typeface}" : "");
            }
        }

        struct State
        {
            public float A, B, C, D, Tx, Ty;
            public float ClipL, ClipT, ClipR, ClipB;
        }

        readonly Stack<State> saved = new Stack<State>();
        State s = new State { A = 1, D = 1, ClipL = float.NegativeInfinity, ClipT = float.NegativeInfinity, ClipR = float.PositiveInfinity, ClipB = float.PositiveInfinity };

        public List<Op> Ops { get; } = new List<Op>();

        // The view whose Draw is running (set by View.Draw).
        public Android.Views.View CurrentView { get; set; }

        public int SaveCount => saved.Count + 1;

        public int Save()
        {
            saved.Push(s);
            return saved.Count;
        }

        public void Restore()
        {
            // An unmatched Restore throws InvalidOperationException here, where Android throws
            // IllegalStateException.
            if (saved.Count == 0)
                throw new InvalidOperationException("Underflow in restore");
            s = saved.Pop();
        }

        public void RestoreToCount(int saveCount)
        {
            // A saveCount below 1 just pops every saved state here with no exception, whereas
            // Android rejects it with IllegalArgumentException.
            while (saved.Count >= saveCount && saved.Count > 0)
                s = saved.Pop();
        }

        public void Translate(float dx, float dy)
        {
            s.Tx += s.A * dx + s.C * dy;
            s.Ty += s.B * dx + s.D * dy;
        }

        public void Rotate(float degrees)
        {
            double rad = degrees * Math.PI / 180;
            float cos = (float)Math.Cos(rad), sin = (float)Math.Sin(rad);
            float a = s.A, b = s.B, c = s.C, d = s.D;
            s.A = a * cos + c * sin;
            s.B = b * cos + d * sin;
            s.C = -a * sin + c * cos;
            s.D = -b * sin + d * cos;
        }

        public void Rotate(float degrees, float px, float py)
        {
            Translate(px, py);
            Rotate(degrees);
            Translate(-px, -py);
        }

        public bool ClipRect(float left, float top, float right, float bottom)
        {
            // Under a rotation the clip becomes the axis-aligned box around the mapped rectangle,
            // which can be larger than Android's exact rotated clip; later ops and QuickReject are
            // tested against that box.
            Map(left, top, right, bottom, out var l, out var t, out var r, out var b);
            s.ClipL = Math.Max(s.ClipL, l);
            s.ClipT = Math.Max(s.ClipT, t);
            s.ClipR = Math.Min(s.ClipR, r);
            s.ClipB = Math.Min(s.ClipB, b);
            return s.ClipL < s.ClipR && s.ClipT < s.ClipB;
        }

        public bool ClipRect(int left, int top, int right, int bottom) => ClipRect((float)left, top, right, bottom);
        public bool ClipRect(Rect r) => ClipRect((float)r.Left, r.Top, r.Right, r.Bottom);
        public bool ClipRect(RectF r) => ClipRect(r.Left, r.Top, r.Right, r.Bottom);

        // True when the rectangle (in current coordinates) lies wholly outside the clip.
        public bool QuickReject(float left, float top, float right, float bottom)
        {
            Map(left, top, right, bottom, out var l, out var t, out var r, out var b);
            return !InClip(l, t, r, b);
        }

        public void DrawColor(Color color)
        {
            if (color.A == 0)
                return;
            Ops.Add(new Op { Kind = OpKind.Color, Color = color, Left = s.ClipL, Top = s.ClipT, Right = s.ClipR, Bottom = s.ClipB, Style = Paint.Style.Fill, View = CurrentView });
        }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
            Record(OpKind.Rect, left, top, right, bottom, paint, null, 0, 0, 0, 0);
        }

        public void DrawRect(Rect r, Paint paint) => DrawRect(r.Left, r.Top, r.Right, r.Bottom, paint);
        public void DrawRect(RectF r, Paint paint) => DrawRect(r.Left, r.Top, r.Right, r.Bottom, paint);

        public void DrawRoundRect(RectF r, float rx, float ry, Paint paint)
        {
            // rx and ry are ignored: the op records only the rectangle's bounds, so nothing shows
            // whether the corners were rounded, unlike Android, which rounds them.
            Record(OpKind.RoundRect, r.Left, r.Top, r.Right, r.Bottom, paint, null, 0, 0, 0, 0);
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
            float half = Math.Max(paint.StrokeWidth, 1) / 2;
            MapPoint(startX, startY, out var x1, out var y1);
            MapPoint(stopX, stopY, out var x2, out var y2);
            Record(OpKind.Line, Math.Min(startX, stopX) - half, Math.Min(startY, stopY) - half, Math.Max(startX, stopX) + half, Math.Max(startY, stopY) + half, paint, null, x1, y1, x2, y2);
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            MapPoint(cx, cy, out var x, out var y);
            Record(OpKind.Circle, cx - radius, cy - radius, cx + radius, cy + radius, paint, null, x, y, 0, 0);
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
            if (string.IsNullOrEmpty(text))
                return;
            float width = paint.MeasureText(text);
            float left = paint.TextAlign == Paint.Align.Center ? x - width / 2 : paint.TextAlign == Paint.Align.Right ? x - width : x;
            MapPoint(x, y, out var mx, out var my);
            Record(OpKind.Text, left, y + paint.Ascent(), left + width, y + paint.Descent(), paint, text, mx, my, 0, 0);
        }

        void Record(OpKind kind, float left, float top, float right, float bottom, Paint paint, string text, float x, float y, float x2, float y2)
        {
            Map(left, top, right, bottom, out var l, out var t, out var r, out var b);
            // An op that lies partly outside the clip is recorded with its full bounds, not cut to
            // the clip as Android's pixels would be.
            if (!InClip(l, t, r, b))
                return;
            Ops.Add(new Op
            {
                Kind = kind, Text = text, X = x, Y = y, X2 = x2, Y2 = y2,
                Left = l, Top = t, Right = r, Bottom = b,
                Color = paint.Color, TextSize = paint.TextSize, Typeface = paint.Typeface ?? Typeface.Default,
                Style = paint.GetStyle(), StrokeWidth = paint.StrokeWidth, View = CurrentView,
            });
        }

        bool InClip(float l, float t, float r, float b) => l < s.ClipR && r > s.ClipL && t < s.ClipB && b > s.ClipT;

        void MapPoint(float x, float y, out float mx, out float my)
        {
            mx = s.A * x + s.C * y + s.Tx;
            my = s.B * x + s.D * y + s.Ty;
        }

        void Map(float left, float top, float right, float bottom, out float l, out float t, out float r, out float b)
        {
            MapPoint(left, top, out var x1, out var y1);
            MapPoint(right, top, out var x2, out var y2);
            MapPoint(left, bottom, out var x3, out var y3);
            MapPoint(right, bottom, out var x4, out var y4);
            l = Math.Min(Math.Min(x1, x2), Math.Min(x3, x4));
            r = Math.Max(Math.Max(x1, x2), Math.Max(x3, x4));
            t = Math.Min(Math.Min(y1, y2), Math.Min(y3, y4));
            b = Math.Max(Math.Max(y1, y2), Math.Max(y3, y4));
        }
    }
}
