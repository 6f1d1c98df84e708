#region Infragistics Namespace
namespace Infragistics.Layout
{
    /// <summary>
    /// The height of a row or the width of a column of a <see cref="GridLayout"/>: a number of
    /// logical pixels, a share of the space left (star) or the size of the content (auto).
    /// </summary>
    internal struct GridLength
    {
        private readonly double _value;
        private readonly GridUnitType _unitType;

        internal GridLength(double value, GridUnitType unitType)
        {
            _value = value;
            _unitType = unitType;
        }

        /// <summary>
        /// Sized by its content.
        /// </summary>
        internal static GridLength Auto
        {
            get { return new GridLength(1.0, GridUnitType.Auto); }
        }

        /// <summary>
        /// One share of the space left after the pixel and auto rows/columns.
        /// </summary>
        internal static GridLength Star
        {
            get { return new GridLength(1.0, GridUnitType.Star); }
        }

        /// <summary>
        /// True when the length is a number of pixels.
        /// </summary>
        internal bool IsAbsolute { get { return _unitType == GridUnitType.Pixel; } }

        internal bool IsAuto { get { return _unitType == GridUnitType.Auto; } }

        internal bool IsStar { get { return _unitType == GridUnitType.Star; } }

        /// <summary>
        /// The pixels of an absolute length, or the weight of a star length.
        /// </summary>
        internal double Value { get { return _value; } }
    }
}
#endregion //Infragistics Namespace
