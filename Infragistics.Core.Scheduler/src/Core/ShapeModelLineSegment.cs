/*
 * Holds one straight segment of a shape: start and end points, stroke brush and integer thickness,
 * all set by the constructor and still writable afterwards.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal class ShapeModelLineSegment
    {
       internal ShapeModelLineSegment(Point start, Point end, Brush stroke, int thickness)
        {
            this.Start = start;
            this.End = end;
            this.Stroke = stroke;
            this.Thickness = thickness;
        }

       internal Point End { get; set; }
       internal Point Start { get; set; }
       internal Brush Stroke { get; set; }
       internal int Thickness { get; set; }
    }
}
