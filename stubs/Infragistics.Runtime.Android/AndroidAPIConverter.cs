// Stand-in for the library runtime's Android converter: a core FontInfo read and written through a
// native control's font family / size / style properties (FontInfo keeps sizes in pixels), unit
// conversion between pixels and Android's complex units, and core brushes as Android colours.
using Android.Graphics;
using Android.Util;
using Infragistics.Portable;

namespace Infragistics.Controls
{
    public static class AndroidAPIConverter
    {
        private const string Bold = "Bold";
        private const string Italic = "Italic";

        public static string GetFontFamily(FontInfo fontInfo, string fallback)
        {
            if (fontInfo == null || string.IsNullOrEmpty(fontInfo.FontFamily))
                return fallback;
            return fontInfo.FontFamily;
        }

        /// <summary>The font size in pixels; the fallback when none is set.</summary>
        public static double GetFontSize(FontInfo fontInfo, double fallback)
        {
            if (fontInfo == null || double.IsNaN(fontInfo.FontSize))
                return fallback;
            return fontInfo.FontSize;
        }

        public static TypefaceStyle GetFontStyle(FontInfo fontInfo, TypefaceStyle fallback)
        {
            if (fontInfo == null || (fontInfo.FontWeight == null && fontInfo.FontStyle == null))
                return fallback;
            bool bold = string.Equals(fontInfo.FontWeight, Bold, System.StringComparison.OrdinalIgnoreCase);
            bool italic = string.Equals(fontInfo.FontStyle, Italic, System.StringComparison.OrdinalIgnoreCase);
            if (bold && italic)
                return TypefaceStyle.BoldItalic;
            if (bold)
                return TypefaceStyle.Bold;
            return italic ? TypefaceStyle.Italic : TypefaceStyle.Normal;
        }

        public static FontInfo SetFontFamily(FontInfo fontInfo, string fontFamily, double fallbackSize, TypefaceStyle fallbackStyle)
        {
            FontInfo result = Copy(fontInfo, fallbackSize, fallbackStyle);
            result.FontFamily = fontFamily;
            return result;
        }

        /// <summary>A copy of the font info with the size set, in pixels.</summary>
        public static FontInfo SetFontSize(FontInfo fontInfo, double fontSize, string fallbackFamily, TypefaceStyle fallbackStyle)
        {
            FontInfo result = Copy(fontInfo, double.NaN, fallbackStyle);
            if (fontInfo == null)
                result.FontFamily = fallbackFamily;
            result.FontSize = fontSize;
            return result;
        }

        public static FontInfo SetFontStyle(FontInfo fontInfo, TypefaceStyle style, string fallbackFamily, double fallbackSize)
        {
            FontInfo result = Copy(fontInfo, fallbackSize, style);
            if (fontInfo == null)
                result.FontFamily = fallbackFamily;
            ApplyStyle(result, style);
            return result;
        }

        /// <summary>A value in the given unit -> pixels.</summary>
        public static double ToPixelUnits(ComplexUnitType unit, double value)
        {
            return value * PixelsPerUnit(unit);
        }

        /// <summary>Pixels -> a value in the given unit.</summary>
        public static double FromPixelUnits(ComplexUnitType unit, double value)
        {
            return value / PixelsPerUnit(unit);
        }

        public static Color GetDroidColor(Infragistics.Portable.Graphics.Media.Brush brush)
        {
            if (brush == null)
                return Color.Transparent;
            var c = brush.Color;
            return new Color(c.R, c.G, c.B, c.A);
        }

        // A new FontInfo (the core notices a change by reference) with the values of the old one, or
        // with the fallbacks when there is none.
        private static FontInfo Copy(FontInfo fontInfo, double fallbackSize, TypefaceStyle fallbackStyle)
        {
            var result = new FontInfo();
            if (fontInfo == null)
            {
                result.FontSize = fallbackSize;
                ApplyStyle(result, fallbackStyle);
                return result;
            }
            result.FontFamily = fontInfo.FontFamily;
            result.FontSize = fontInfo.FontSize;
            result.FontStretch = fontInfo.FontStretch;
            result.FontStyle = fontInfo.FontStyle;
            result.FontVariant = fontInfo.FontVariant;
            result.FontWeight = fontInfo.FontWeight;
            return result;
        }

        private static void ApplyStyle(FontInfo fontInfo, TypefaceStyle style)
        {
            fontInfo.FontWeight = (style & TypefaceStyle.Bold) != 0 ? Bold : "Normal";
            fontInfo.FontStyle = (style & TypefaceStyle.Italic) != 0 ? Italic : "Normal";
        }

        // Android's definitions: dp and sp scale with the display density (sp also with the user's font
        // scale); pt, in and mm are physical units at 160 dpi per density step.
        private static double PixelsPerUnit(ComplexUnitType unit)
        {
            double dpi = 160 * DeviceUtils.GetDIPScalingRatio();
            switch (unit)
            {
                case ComplexUnitType.Dip:
                    return DeviceUtils.ToPixelUnits(1);
                case ComplexUnitType.Sp:
                    return DeviceUtils.ToFontPixelUnits(1);
                case ComplexUnitType.Pt:
                    return dpi / 72;
                case ComplexUnitType.In:
                    return dpi;
                case ComplexUnitType.Mm:
                    return dpi / 25.4;
                default:
                    return 1;
            }
        }
    }
}
