// Stand-in for the library runtime's converters between Xamarin.Forms values and the values of the
// platform-free core (brushes, margins) and of the Android views (pixels, typeface styles).
using Android.Graphics;
using Android.Util;
using Xamarin.Forms;
using Media = Infragistics.Portable.Graphics.Media;

namespace Infragistics.XamarinForms.Controls
{
    public static class XFAPIConverter
    {
        /// <summary>A Xamarin.Forms brush -> the core's brush (null for none).</summary>
        public static Media.Brush ConvertInternal(Infragistics.XamarinForms.Brush brush)
        {
            var solid = brush as Infragistics.XamarinForms.SolidColorBrush;
            if (solid == null || solid.Color.IsDefault)
                return null;
            var c = solid.Color;
            var color = Media.Color.FromArgb(ToByte(c.A), ToByte(c.R), ToByte(c.G), ToByte(c.B));
            return new Media.Brush { Color = color, Fill = color.ColorString };
        }

        /// <summary>A Xamarin.Forms thickness -> the core's thickness (same units).</summary>
        public static Media.Thickness ConvertInternal(Thickness thickness)
        {
            return new Media.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        /// <summary>A thickness in device-independent units -> the same in pixels.</summary>
        public static Infragistics.Core.Graphics.Thickness ToPixelUnits(Infragistics.Core.Graphics.Thickness thickness)
        {
            if (thickness == null)
                return null;
            return new Infragistics.Core.Graphics.Thickness(Px(thickness.Left), Px(thickness.Top), Px(thickness.Right), Px(thickness.Bottom));
        }

        private static double Px(double dip)
        {
            return Infragistics.Controls.AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, dip);
        }

        private static byte ToByte(double component)
        {
            return (byte)System.Math.Round(System.Math.Max(0, System.Math.Min(1, component)) * 255);
        }
    }

    public static class PlatformAPIConverter
    {
        public static TypefaceStyle ToTypefaceStyle(FontAttributes attributes)
        {
            bool bold = (attributes & FontAttributes.Bold) != 0;
            bool italic = (attributes & FontAttributes.Italic) != 0;
            if (bold && italic)
                return TypefaceStyle.BoldItalic;
            if (bold)
                return TypefaceStyle.Bold;
            return italic ? TypefaceStyle.Italic : TypefaceStyle.Normal;
        }
    }
}
