// Stand-in for the phone's screen and finger on the calendar: it draws the scheduler's native view
// (through its renderer) on the Android stand-in's recording canvas, lists the texts drawn (day
// numbers, headers, appointments) with the colour squares drawn under each day number, and taps
// one by sending a touch down/up at its place.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Graphics;
using Android.Views;
using Infragistics.XamarinForms.Controls.Scheduler;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Device
{
    public static class Calendar
    {
        static List<Canvas.Op> Draw(Page page, out Android.Views.View view, out List<Canvas.Op> squares)
        {
            var scheduler = Find(page) ?? throw new InvalidOperationException("no calendar on this page");
            view = Platform.GetRenderer(scheduler).View;
            var canvas = new Canvas();
            view.Draw(canvas);
            // The month view marks a day's appointments with small opaque squares under its number.
            squares = canvas.Ops.Where(o => o.Kind == Canvas.OpKind.Rect && o.Color.A == 255 && o.Right - o.Left <= 12 && o.Bottom - o.Top <= 12).ToList();
            return canvas.Ops.Where(o => o.Kind == Canvas.OpKind.Text && !string.IsNullOrWhiteSpace(o.Text)).ToList();
        }

        static XamScheduler Find(Element element)
        {
            if (element is XamScheduler s)
                return s;
            if (element is TabbedPage tp)
                return Find(tp.CurrentPage);
            foreach (var child in ((IElementController)element).LogicalChildren)
                if (Find(child) is XamScheduler found)
                    return found;
            return null;
        }

        public static string Describe(Page page)
        {
            var ops = Draw(page, out _, out var squares);
            var days = ops.Where(o => o.Text.All(char.IsDigit)).ToList();
            // Each square belongs to the nearest day number above it.
            var marks = squares.Where(q => days.Any(d => d.Top <= q.Top)).ToLookup(q => days.Where(d => d.Top <= q.Top)
                .OrderBy(d => Math.Pow((d.Left + d.Right - q.Left - q.Right) / 2, 2) + Math.Pow(q.Top - d.Top, 2)).First());
            var sb = new StringBuilder();
            for (int i = 0; i < ops.Count; i++)
                sb.AppendLine($"  [{i}] {ops[i].Text}  @{ops[i].Left:0},{ops[i].Top:0}" + (marks[ops[i]].Any() ? "  squares: " + string.Join(" ", marks[ops[i]].Select(q => Name(q.Color))) : ""));
            return sb.ToString();
        }

        public static string Name(Android.Graphics.Color c)
        {
            foreach (System.Drawing.KnownColor k in Enum.GetValues(typeof(System.Drawing.KnownColor)))
            {
                var known = System.Drawing.Color.FromKnownColor(k);
                if (!known.IsSystemColor && known.ToArgb() == c.ToArgb())
                    return known.Name;
            }
            return c.ToArgb().ToString("X8");
        }

        public static void Tap(Page page, int index)
        {
            var ops = Draw(page, out var view, out _);
            var op = index >= 0 && index < ops.Count ? ops[index] : throw new ArgumentException("no item " + index + " (calendar numbers them)");
            float x = (op.Left + op.Right) / 2, y = (op.Top + op.Bottom) / 2;
            long t = Android.OS.SystemClock.UptimeMillis();
            view.DispatchTouchEvent(MotionEvent.Obtain(t, t, MotionEventActions.Down, x, y, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(t, t + 50, MotionEventActions.Up, x, y, 0));
        }
    }
}
