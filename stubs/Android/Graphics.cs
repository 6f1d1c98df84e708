// Stand-in for the Mono.Android API: Android.Graphics (Color, Rect, RectF, Point, Typeface,
// Paint) and Android.Graphics.Drawables (Drawable, ColorDrawable, GradientDrawable).
// Canvas lives in Canvas.cs. Text is measured approximately: 0.55 x TextSize per character,
// ascent 0.93 x TextSize, descent 0.24 x TextSize.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            argb = ((a & 0xff) << 24) | ((r & 0xff) << 16) | ((g & 0xff) << 8) | (b & 0xff);
        }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb()
        {
            return argb;
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color(red, green, blue, alpha);
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color(red, green, blue);
        }

        public static Color ParseColor(string colorString)
        {
            // The hex is accepted with or without '#', and digit strings of a length other than 6
            // or 8 are taken as raw bits rather than refused ("fff" gives alpha 0); colour names
            // such as "red" make Convert.ToUInt32 throw FormatException here, while Android
            // resolves them.
            var hex = colorString.TrimStart('#');
            uint v = Convert.ToUInt32(hex, 16);
            return new Color(hex.Length == 6 ? (int)(v | 0xff000000) : (int)v);
        }

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(unchecked((int)0xff000000));
        public static Color White => new Color(unchecked((int)0xffffffff));
        public static Color Gray => new Color(unchecked((int)0xff808080));
        public static Color LightGray => new Color(unchecked((int)0xffd3d3d3));
        public static Color DarkGray => new Color(unchecked((int)0xffa9a9a9));
        public static Color Red => new Color(unchecked((int)0xffff0000));
        public static Color Green => new Color(unchecked((int)0xff008000));
        public static Color Blue => new Color(unchecked((int)0xff0000ff));

        public static implicit operator int(Color c)
        {
            return c.argb;
        }

        public bool Equals(Color other) => argb == other.argb;
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => argb;
        public static bool operator ==(Color a, Color b) => a.argb == b.argb;
        public static bool operator !=(Color a, Color b) => a.argb != b.argb;

        public override string ToString()
        {
            return "#" + ((uint)argb).ToString("X8");
        }
    }

    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(int x, int y)
        {
            return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
        }

        public override string ToString() => $"Rect({Left}, {Top} - {Right}, {Bottom})";
    }

    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Set(left, top, right, bottom);
        }

        public RectF(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom)
        {
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;
        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(float x, float y)
        {
            return Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
        }

        public bool Intersects(float left, float top, float right, float bottom)
        {
            return Left < right && left < Right && Top < bottom && top < Bottom;
        }

        public override string ToString() => $"RectF({Left}, {Top}, {Right}, {Bottom})";
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        Typeface(string familyName, TypefaceStyle style)
        {
            FamilyName = familyName;
            Style = style;
        }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold { get; } = new Typeface("sans-serif", TypefaceStyle.Bold);

        // Not on Android (a Typeface hides its family); kept so a drawing can be read back.
        public string FamilyName { get; }

        public TypefaceStyle Style { get; }
        public bool IsBold => (Style & TypefaceStyle.Bold) != 0;
        public bool IsItalic => (Style & TypefaceStyle.Italic) != 0;

        public static Typeface Create(string familyName, TypefaceStyle style)
        {
            return new Typeface(string.IsNullOrEmpty(familyName) ? Default.FamilyName : familyName, style);
        }

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface((family ?? Default).FamilyName, style);
        }

        public static Typeface DefaultFromStyle(TypefaceStyle style)
        {
            // Each call builds a new Typeface, so DefaultFromStyle(TypefaceStyle.Normal) is not
            // the same object as Default, whereas Android hands back its shared default instances;
            // compare FamilyName and Style rather than references.
            return Create(Default, style);
        }

        public override string ToString() => FamilyName + (Style == TypefaceStyle.Normal ? "" : " " + Style);
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
    }

    public class Paint : Java.Lang.Object
    {
        // Java enums are bound as classes with one static instance per value.
        public sealed class Style : Java.Lang.Object
        {
            Style(string name) { Name = name; }
            public string Name { get; }
            public static Style Fill { get; } = new Style("Fill");
            public static Style Stroke { get; } = new Style("Stroke");
            public static Style FillAndStroke { get; } = new Style("FillAndStroke");
            public override string ToString() => Name;
        }

        public sealed class Align : Java.Lang.Object
        {
            Align(string name) { Name = name; }
            public string Name { get; }
            public static Align Left { get; } = new Align("Left");
            public static Align Center { get; } = new Align("Center");
            public static Align Right { get; } = new Align("Right");
            public override string ToString() => Name;
        }

        Style style = Style.Fill;

        public Paint()
        {
        }

        public Paint(PaintFlags flags)
        {
            AntiAlias = (flags & PaintFlags.AntiAlias) != 0;
        }

        public Paint(Paint src)
        {
            Color = src.Color;
            TextSize = src.TextSize;
            Typeface = src.Typeface;
            StrokeWidth = src.StrokeWidth;
            AntiAlias = src.AntiAlias;
            TextAlign = src.TextAlign;
            style = src.style;
        }

        public Color Color { get; set; } = Color.Black;
        public float TextSize { get; set; } = 12f;
        public Typeface Typeface { get; set; }
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }
        public Align TextAlign { get; set; } = Align.Left;

        public int Alpha
        {
            get => Color.A;
            set => Color = new Color(Color.R, Color.G, Color.B, value);
        }

        public void SetARGB(int a, int r, int g, int b)
        {
            Color = new Color(r, g, b, a);
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        public void SetStyle(Style value)
        {
            style = value;
        }

        public Style GetStyle()
        {
            return style;
        }

        public float MeasureText(string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : text.Length * 0.55f * TextSize;
        }

        public float MeasureText(string text, int start, int end)
        {
            // Neither text nor the range is checked: an end past the text's length still gives a
            // width, and an end before start gives a negative one, where Android throws.
            return (end - start) * 0.55f * TextSize;
        }

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            // The bounds are the font's whole ascent-to-descent box starting at x 0, the same
            // height for any characters, whereas Android returns the tight box around the glyphs
            // in the range; with TextSize 20 and 3 characters this gives Rect(0, -19 - 33, 5).
            bounds.Set(0, (int)Math.Floor(Ascent()), (int)Math.Ceiling(MeasureText(text, start, end)), (int)Math.Ceiling(Descent()));
        }

        public float Ascent() => -0.93f * TextSize;
        public float Descent() => 0.24f * TextSize;
        public float FontSpacing => Descent() - Ascent();
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; set; } = new Rect();

        public void SetBounds(int left, int top, int right, int bottom)
        {
            Bounds = new Rect(left, top, right, bottom);
        }

        public abstract void Draw(Canvas canvas);
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable()
        {
        }

        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override void Draw(Canvas canvas)
        {
            if (Color.A != 0)
                canvas.DrawRect(Bounds, new Paint { Color = Color });
        }
    }

    public class GradientDrawable : Drawable
    {
        public Color FillColor { get; private set; } = Color.Transparent;
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; } = Color.Transparent;
        public float CornerRadius { get; private set; }

        public virtual void SetColor(int argb)
        {
            FillColor = new Color(argb);
        }

        public virtual void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public virtual void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }

        public override void Draw(Canvas canvas)
        {
            var r = new RectF(Bounds);
            if (FillColor.A != 0)
                canvas.DrawRoundRect(r, CornerRadius, CornerRadius, new Paint { Color = FillColor });
            if (StrokeWidth > 0 && StrokeColor.A != 0)
            {
                var stroke = new Paint { Color = StrokeColor, StrokeWidth = StrokeWidth };
                stroke.SetStyle(Paint.Style.Stroke);
                canvas.DrawRoundRect(r, CornerRadius, CornerRadius, stroke);
            }
        }
    }
}
