// Stand-in for the library runtime's public value types of the native controls (Infragistics.Core):
// the brush, thickness and visibility a control's public properties take, and the converter between
// them and the platform-free types the scheduler core stores. Kept out of the runtime that the core
// references, since a second Infragistics.Core.Visibility there would make the core's Visibility ambiguous.
using Media = Infragistics.Portable.Graphics.Media;
using UI = Infragistics.Portable.Components.UI;

namespace Infragistics.Core
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public static class APIConverter
    {
        public static Media.Brush Convert(Infragistics.Core.Graphics.Brush brush)
        {
            if (brush == null)
                return null;
            return new Media.Brush { Fill = brush.Color.ColorString, Color = brush.Color };
        }

        public static Infragistics.Core.Graphics.Brush Convert(Media.Brush brush)
        {
            if (brush == null)
                return null;
            return new Infragistics.Core.Graphics.Brush { Color = brush.Color };
        }

        public static Media.Thickness Convert(Infragistics.Core.Graphics.Thickness thickness)
        {
            if (thickness == null)
                return null;
            return new Media.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        public static Infragistics.Core.Graphics.Thickness Convert(Media.Thickness thickness)
        {
            if (thickness == null)
                return null;
            return new Infragistics.Core.Graphics.Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }

        public static UI.Visibility Convert(Visibility visibility)
        {
            return visibility == Visibility.Collapsed ? UI.Visibility.Collapsed : UI.Visibility.Visible;
        }

        public static Visibility Convert(UI.Visibility visibility)
        {
            return visibility == UI.Visibility.Collapsed ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}

namespace Infragistics.Core.Graphics
{
    /// <summary>A solid colour brush.</summary>
    public class Brush
    {
        public Media.Color Color { get; set; }
    }

    /// <summary>A margin: left, top, right and bottom lengths.</summary>
    public class Thickness
    {
        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }
}
