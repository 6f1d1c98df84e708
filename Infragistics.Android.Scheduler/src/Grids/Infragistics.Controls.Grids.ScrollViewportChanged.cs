/*
 * Callback that reports the visible rectangle after each scroll change.
 */
namespace Infragistics.Controls.Grids
{
    internal interface ScrollViewportChanged
    {
        void OnScrollViewportChanged(int left, int top, int right, int bottom);
    }
}
