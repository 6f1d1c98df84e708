// Stand-in for the phone's screen and finger on the calendar: it draws the scheduler's native view
// (through its renderer) on the Android stand-in's recording canvas, lists the texts drawn (day
// numbers, headers, appointments), and taps one by sending a touch down/up at its place.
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
        static List<Canvas.Op> Draw(Page page, out Android.Views.View view)
        {
            var scheduler = Find(page) ?? throw new InvalidOperationException("no calendar on this page");
            view = Platform.GetRenderer(scheduler).View;
            var canvas = new Canvas();
            view.Draw(canvas);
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
            var ops = Draw(page, out _);
            var sb = new StringBuilder();
            for (int i = 0; i < ops.Count; i++)
                sb.AppendLine($"  [{i}] {ops[i].Text}  @{ops[i].Left:0},{ops[i].Top:0}");
            return sb.ToString();
        }

        public static void Tap(Page page, int index)
        {
            var ops = Draw(page, out var view);
            var op = ops[index];
            float x = (op.Left + op.Right) / 2, y = (op.Top + op.Bottom) / 2;
            long t = Android.OS.SystemClock.UptimeMillis();
            view.DispatchTouchEvent(MotionEvent.Obtain(t, t, MotionEventActions.Down, x, y, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(t, t + 50, MotionEventActions.Up, x, y, 0));
        }
    }
}
