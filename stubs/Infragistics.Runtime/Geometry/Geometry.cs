// Stand-in for the library runtime's platform-free geometry values (sizes, points, rectangles)
// and the export record of a rectangle.
using System;

namespace Infragistics.Portable
{
    public struct Size : IEquatable<Size>
    {
        private readonly double _width;
        private readonly double _height;

        public Size(double width, double height)
        {
            _width = width;
            _height = height;
        }

        /// <summary>A size of 0 x 0, used as "not measured".</summary>
        public static Size Empty { get { return new Size(0, 0); } }

        public double Width { get { return _width; } }
        public double Height { get { return _height; } }

        public bool Equals(Size other) { return _width == other._width && _height == other._height; }
        public override bool Equals(object obj) { return obj is Size && Equals((Size)obj); }
        public override int GetHashCode() { return HashCode.Combine(_width, _height); }
        public static bool operator ==(Size a, Size b) { return a.Equals(b); }
        public static bool operator !=(Size a, Size b) { return !a.Equals(b); }
        public override string ToString() { return _width + "," + _height; }
    }

    public struct Point : IEquatable<Point>
    {
        private readonly double _x;
        private readonly double _y;

        public Point(double x, double y)
        {
            _x = x;
            _y = y;
        }

        public double X { get { return _x; } }
        public double Y { get { return _y; } }

        public bool Equals(Point other) { return _x == other._x && _y == other._y; }
        public override bool Equals(object obj) { return obj is Point && Equals((Point)obj); }
        public override int GetHashCode() { return HashCode.Combine(_x, _y); }
        public static bool operator ==(Point a, Point b) { return a.Equals(b); }
        public static bool operator !=(Point a, Point b) { return !a.Equals(b); }
        public override string ToString() { return _x + "," + _y; }
    }

    /// <summary>
    /// An immutable rectangle. <see cref="Empty"/> is a distinct instance (at 0,0 with no size) whose
    /// <see cref="IsEmpty"/> is true.
    /// </summary>
    public class Rect : IEquatable<Rect>
    {
        private static readonly Rect s_empty = new Rect(0, 0, 0, 0, true);

        private readonly double _x;
        private readonly double _y;
        private readonly double _width;
        private readonly double _height;
        private readonly bool _isEmpty;

        public Rect(double x, double y, double width, double height)
            : this(x, y, width, height, false)
        {
        }

        public Rect(double x, double y, Size size)
            : this(x, y, size.Width, size.Height, false)
        {
        }

        public Rect(Point location, Size size)
            : this(location.X, location.Y, size.Width, size.Height, false)
        {
        }

        private Rect(double x, double y, double width, double height, bool isEmpty)
        {
            _x = x;
            _y = y;
            _width = width;
            _height = height;
            _isEmpty = isEmpty;
        }

        public static Rect Empty { get { return s_empty; } }

        public bool IsEmpty { get { return _isEmpty; } }

        public double X { get { return _x; } }
        public double Y { get { return _y; } }
        public double Left { get { return _x; } }
        public double Top { get { return _y; } }
        public double Right { get { return _x + _width; } }
        public double Bottom { get { return _y + _height; } }
        public double Width { get { return _width; } }
        public double Height { get { return _height; } }

        public bool Equals(Rect other)
        {
            if (ReferenceEquals(other, null))
                return false;
            return _isEmpty == other._isEmpty && _x == other._x && _y == other._y && _width == other._width && _height == other._height;
        }

        public override bool Equals(object obj) { return Equals(obj as Rect); }
        public override int GetHashCode() { return HashCode.Combine(_x, _y, _width, _height, _isEmpty); }

        public static bool operator ==(Rect a, Rect b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(Rect a, Rect b) { return !(a == b); }

        public override string ToString() { return _isEmpty ? "Empty" : _x + "," + _y + "," + _width + "," + _height; }
    }

    public static class RectUtil
    {
        public static Size Size(Rect rect)
        {
            return new Size(rect.Width, rect.Height);
        }
    }

    /// <summary>The plain record of a rectangle in an exported visual model.</summary>
    public class RectData
    {
        public RectData(double left, double top, double width, double height)
        {
            this.Left = left;
            this.Top = top;
            this.Width = width;
            this.Height = height;
        }

        public double Left { get; private set; }
        public double Top { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }
}
