// Stand-in for the library runtime's platform-free graphics values: ARGB colours, solid brushes
// and thicknesses (margins), with the extension helpers the layout code calls on them.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Infragistics.Portable.Graphics.Media
{
    public struct Color : IEquatable<Color>
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }

        /// <summary>A colour from a 32-bit ARGB value (alpha in the high byte).</summary>
        public static Color FromInt(int argb)
        {
            return FromArgb((byte)((argb >> 24) & 0xFF), (byte)((argb >> 16) & 0xFF), (byte)((argb >> 8) & 0xFF), (byte)(argb & 0xFF));
        }

        /// <summary>
        /// Parses "#RGB", "#RRGGBB" or "#AARRGGBB" (the leading '#' is optional).
        /// </summary>
        public static Color FromString(string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            string hex = value.Trim();
            if (hex.StartsWith("#", StringComparison.Ordinal))
                hex = hex.Substring(1);
            if (hex.Length == 3)
                hex = new string(new[] { hex[0], hex[0], hex[1], hex[1], hex[2], hex[2] });
            if (hex.Length == 6)
                hex = "FF" + hex;
            uint argb;
            if (hex.Length != 8 || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                throw new FormatException("'" + value + "' is not a colour.");
            return FromInt(unchecked((int)argb));
        }

        public int ToArgb()
        {
            return (A << 24) | (R << 16) | (G << 8) | B;
        }

        /// <summary>The colour as "#AARRGGBB".</summary>
        public string ColorString
        {
            get { return "#" + A.ToString("X2") + R.ToString("X2") + G.ToString("X2") + B.ToString("X2"); }
        }

        public bool Equals(Color other) { return ToArgb() == other.ToArgb(); }
        public override bool Equals(object obj) { return obj is Color && Equals((Color)obj); }
        public override int GetHashCode() { return ToArgb(); }
        public static bool operator ==(Color a, Color b) { return a.Equals(b); }
        public static bool operator !=(Color a, Color b) { return !a.Equals(b); }
        public override string ToString() { return ColorString; }
    }

    /// <summary>A solid brush: its colour, and the fill string that names it.</summary>
    public class Brush
    {
        public string Fill { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>An immutable margin or padding, compared by value.</summary>
    public class Thickness : IEquatable<Thickness>
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left { get; private set; }
        public double Top { get; private set; }
        public double Right { get; private set; }
        public double Bottom { get; private set; }

        public bool Equals(Thickness other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;
        }

        public override bool Equals(object obj) { return Equals(obj as Thickness); }
        public override int GetHashCode() { return HashCode.Combine(Left, Top, Right, Bottom); }

        public static bool operator ==(Thickness a, Thickness b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(Thickness a, Thickness b) { return !(a == b); }

        public override string ToString() { return Left + "," + Top + "," + Right + "," + Bottom; }
    }

    /// <summary>A geometry to draw (only its type is used by the layout renderer).</summary>
    public class Geometry
    {
    }

    public static class MediaExtensions
    {
        private const double ZeroTolerance = 2.220446049250313e-15;

        /// <summary>True when two doubles are equal within a tolerance scaled to their magnitude.</summary>
        public static bool DoublesAreClose(this double value1, double value2)
        {
            if (value1 == value2)
                return true;
            double epsilon = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * 2.220446049250313e-16;
            double delta = value1 - value2;
            return -epsilon < delta && epsilon > delta;
        }

        /// <summary>A font size in device-independent units -> pixels.</summary>
        public static double ToFontPixelUnits(this double value)
        {
            return DeviceUtils.ToFontPixelUnits(value);
        }

        /// <summary>A thickness in device-independent units -> pixels.</summary>
        public static Thickness ToPixelUnits(this Thickness value)
        {
            if (value == null)
                return null;
            return new Thickness(DeviceUtils.ToPixelUnits(value.Left), DeviceUtils.ToPixelUnits(value.Top), DeviceUtils.ToPixelUnits(value.Right), DeviceUtils.ToPixelUnits(value.Bottom));
        }

        public static bool ThicknessIsZero(this Thickness value)
        {
            return value.ThicknessLeftIsZero() && value.ThicknessTopIsZero() && value.ThicknessRightIsZero() && value.ThicknessBottomIsZero();
        }

        public static bool ThicknessLeftIsZero(this Thickness value) { return Math.Abs(value.Left) < ZeroTolerance; }
        public static bool ThicknessTopIsZero(this Thickness value) { return Math.Abs(value.Top) < ZeroTolerance; }
        public static bool ThicknessRightIsZero(this Thickness value) { return Math.Abs(value.Right) < ZeroTolerance; }
        public static bool ThicknessBottomIsZero(this Thickness value) { return Math.Abs(value.Bottom) < ZeroTolerance; }

        /// <summary>Calls the action for each item of the list with its index.</summary>
        public static void WithHelper<T>(this IList<T> list, Action<T, int> action)
        {
            for (int i = 0; i < list.Count; i++)
                action(list[i], i);
        }
    }
}

namespace Infragistics.Portable.Graphics.Shapes
{
    using Infragistics.Portable.Components.UI;

    public class Line : FrameworkElement
    {
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
    }

    public class Path : FrameworkElement { }

    public class Polygon : FrameworkElement { }

    public class Polyline : FrameworkElement { }

    public class Rectangle : FrameworkElement { }
}

namespace Infragistics.Portable.Components.UI.Controls
{
    public class TextBlock : FrameworkElement { }
}

namespace Infragistics.Portable
{
    using Infragistics.Portable.Components.UI.Controls;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Graphics.Shapes;

    /// <summary>
    /// A rendering context with no drawing surface: it keeps, in order, the elements it was asked to render.
    /// </summary>
    public class RenderingContext
    {
        private readonly List<object> _rendered = new List<object>();

        public IList<object> Rendered { get { return _rendered; } }

        public void RenderTextBlock(TextBlock textBlock) { _rendered.Add(textBlock); }
        public void RenderLine(Line line) { _rendered.Add(line); }
        public void RenderPath(Path path) { _rendered.Add(path); }
        public void RenderPolygon(Polygon polygon) { _rendered.Add(polygon); }
        public void RenderPolyline(Polyline polyline) { _rendered.Add(polyline); }
        public void RenderRectangle(Rectangle rectangle) { _rendered.Add(rectangle); }
        public void RenderGeometry(Geometry geometry) { _rendered.Add(geometry); }
    }

    public class FontInfo
    {
        public FontInfo()
        {
            this.FontSize = double.NaN;
        }

        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public string FontStretch { get; set; }
        public string FontStyle { get; set; }
        public string FontVariant { get; set; }
        public string FontWeight { get; set; }
    }

    /// <summary>
    /// Conversions between device-independent units and device pixels. The ratios are those of the
    /// device the host sets (1 until it does).
    /// </summary>
    public static class DeviceUtils
    {
        private static double s_dipScalingRatio = 1.0;
        private static double s_fontScalingRatio = 1.0;

        /// <summary>Pixels per device-independent unit.</summary>
        public static double DIPScalingRatio
        {
            get { return s_dipScalingRatio; }
            set { s_dipScalingRatio = value > 0 ? value : 1.0; }
        }

        /// <summary>Pixels per font unit (the device ratio times the user's font scale).</summary>
        public static double FontScalingRatio
        {
            get { return s_fontScalingRatio; }
            set { s_fontScalingRatio = value > 0 ? value : 1.0; }
        }

        public static double GetDIPScalingRatio() { return s_dipScalingRatio; }

        public static double ToPixelUnits(double value) { return value * s_dipScalingRatio; }
        public static double FromPixelUnits(double value) { return value / s_dipScalingRatio; }
        public static double ToFontPixelUnits(double value) { return value * s_fontScalingRatio; }
        public static double FromFontPixelUnits(double value) { return value / s_fontScalingRatio; }
    }
}

namespace Infragistics.Portable.VisualData
{
    using Infragistics.Portable.Graphics.Media;

    /// <summary>The exported appearance of a brush.</summary>
    public class BrushAppearanceData
    {
        public BrushAppearanceData(Color color)
        {
            this.Color = color;
        }

        public Color Color { get; private set; }

        public string Serialize()
        {
            return "{ type : \"solid\", color : \"" + this.Color.ColorString + "\" }";
        }
    }

    public static class AppearanceHelper
    {
        /// <summary>The export data of a brush; null for no brush.</summary>
        public static BrushAppearanceData FromBrushExtended(Brush brush)
        {
            if (brush == null)
                return null;
            return new BrushAppearanceData(brush.Color);
        }
    }

    /// <summary>Options of the device-pixel scaling applied to an exported visual model.</summary>
    public class VisualDataPixelScalingOptions
    {
    }
}
