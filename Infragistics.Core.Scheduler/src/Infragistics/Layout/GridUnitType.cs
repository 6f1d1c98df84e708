using Infragistics.Portable.Runtime;

#region Infragistics Namespace
namespace Infragistics.Layout
{
    [ClientName("GridLayoutGridUnitType")]
    internal enum GridUnitType
    {
        // The size of the Column/Row is determined by the size of its contents.
        Auto = 0,

        // The size of the Column/Row is specified in logical pixels.
        Pixel = 1,

        // The size of the Column/Row is calculated based upon the
        // available space in the container.  Available space is
        // filled by proportionately sizing Column/Row with star values.
        Star = 2
    }
}
#endregion //Infragistics Namespace
