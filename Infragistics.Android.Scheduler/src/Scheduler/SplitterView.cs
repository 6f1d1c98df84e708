using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The bar between two view modes: filled across its whole size, with a grip line along its
    /// length in the middle. It is horizontal when the modes are stacked top to bottom.
    /// </summary>
    internal class SplitterView : View
    {
        private readonly Paint _barPaint = new Paint { Color = Color.LightGray };
        private readonly Paint _gripPaint = new Paint { Color = Color.Gray };

        internal SplitterView(Context context)
            : base(context)
        {
        }

        internal bool IsHorizontal { get; set; }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            canvas.DrawRect(0, 0, this.Width, this.Height, _barPaint);

            // The grip is a third of the bar's length, and half its thickness thick.
            if (this.IsHorizontal)
            {
                _gripPaint.StrokeWidth = this.Height / 2f;
                canvas.DrawLine(this.Width / 3f, this.Height / 2f, this.Width * 2 / 3f, this.Height / 2f, _gripPaint);
            }
            else
            {
                _gripPaint.StrokeWidth = this.Width / 2f;
                canvas.DrawLine(this.Width / 2f, this.Height / 3f, this.Width / 2f, this.Height * 2 / 3f, _gripPaint);
            }
        }
    }
}
