/*
 * Callback contract that lets a listener replace a fling's end point with its own.
 */
using Android.Graphics;

namespace Infragistics.Controls.Grids
{
    internal interface OnScrollViewDraggingEndChangingListener
    {
        Point ScrollViewWillEndDragging(int currX, int currY, int destX, int destY, float velocityX, float velocityY);
    }
}
