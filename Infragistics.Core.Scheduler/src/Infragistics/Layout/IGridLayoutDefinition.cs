/*
 * Read-only contract for a grid layout definition: a GridLength plus minimum and maximum extents,
 * each paired with a Boolean HasMinExtent or HasMaxExtent member.
 */
using Infragistics.Portable.Runtime;


#region Infragistics Namespace
namespace Infragistics.Layout
{
    internal interface IGridLayoutDefinition
    {
        #region Properties

        GridLength Length { get; }

        double MinExtent { get; }

        double MaxExtent { get; }

        bool HasMinExtent { get; }

        bool HasMaxExtent { get; }

        #endregion //Properties
    }
}
#endregion //Infragistics Namespace
