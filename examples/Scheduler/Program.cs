// Example of the scheduler control: a host app's part and no more. It shows a XamScheduler over a few
// appointments on the Android stand-in, prints the texts its native view draws, then reads
// "tap TEXT" or "tapat X Y" lines and prints the control's events that each tap raised.
// Usage: dotnet run --project examples/Scheduler -- MonthView|WeekView|DayView|AgendaView yyyy-MM-dd
using System;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.XamarinForms.Controls.Scheduler;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Platform = Xamarin.Forms.Platform.Android.Platform;

// The view mode must name a SchedulerViewMode member exactly, since this Enum.Parse overload is
// case-sensitive; an unknown name or a missing argument throws.
var viewMode = Enum.Parse<SchedulerViewMode>(args[0]);
var date = DateTime.ParseExact(args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
// Steps back to the Monday of the date's week: (DayOfWeek + 6) % 7 counts the days since Monday,
// so Monday gives 0, Wednesday 2 and Sunday 6.
var monday = date.AddDays(-(((int)date.DayOfWeek + 6) % 7));

var activity = new Android.App.Activity();
Forms.Init(activity, null);
var platform = new Platform(activity);
var scheduler = new XamScheduler { ViewMode = viewMode, SelectedDate = date };
// Appointments are placed relative to that Monday and the date so they fall near the chosen day.
// The weekly one starts a week earlier and, with three occurrences, lands on the previous, current
// and next Monday.
scheduler.DataSource = new ScheduleListDataSource
{
    AppointmentItemsSource = new[]
    {
        new Appointment { Id = "1", Subject = "Weekly review", Start = monday.AddDays(-7).AddHours(9), End = monday.AddDays(-7).AddHours(10), ResourceId = "r1", Recurrence = "FREQ=WEEKLY;BYDAY=MO;COUNT=3" },
        new Appointment { Id = "2", Subject = "Site visit", Start = monday.AddDays(2).AddHours(14), End = monday.AddDays(2).AddHours(16), ResourceId = "r2" },
        new Appointment { Id = "3", Subject = "Training day", Start = monday.AddDays(3), End = monday.AddDays(4), IsAllDay = true, ResourceId = "r2" },
        new Appointment { Id = "4", Subject = "Call back", Start = date.AddHours(11), End = date.AddHours(11.5), ResourceId = "r1" },
    },
    ResourceItemsSource = new[] { new ScheduleResource("r1", "Anna"), new ScheduleResource("r2", "Marco") },
};
// Each handler prints one line, so the output after a tap lists the events that tap raised.
scheduler.AppointmentClicked += (s, e) => Console.WriteLine($"AppointmentClicked: {e.ClickedAppointment.Subject} {e.ClickedAppointment.Start:yyyy-MM-dd HH:mm} in {e.ClickedInDate:yyyy-MM-dd}");
scheduler.AppointmentSelected += (s, e) => Console.WriteLine($"AppointmentSelected: {e.SelectedAppointment.Subject} in {e.SelectedInDate:yyyy-MM-dd}");
scheduler.DayClicked += (s, e) => Console.WriteLine($"DayClicked: {e.ClickedDate:yyyy-MM-dd}");
scheduler.DayOfWeekHeaderClicked += (s, e) => Console.WriteLine($"DayOfWeekHeaderClicked: day {e.DayOfWeek} of {e.Year}-{e.Month:00}");
scheduler.SelectedDateChanged += (s, e) => Console.WriteLine($"SelectedDateChanged: {e.SelectedDate:yyyy-MM-dd}");
scheduler.TimeSlotClicked += (s, e) => Console.WriteLine($"TimeSlotClicked: {e.ClickedInDate:yyyy-MM-dd} {e.ClickedTimeRange.Start:hh\\:mm}-{e.ClickedTimeRange.End:hh\\:mm}");
scheduler.TimeSlotSelected += (s, e) => Console.WriteLine($"TimeSlotSelected: {e.SelectedInDate:yyyy-MM-dd} {e.SelectedTimeRange.Start:hh\\:mm}-{e.SelectedTimeRange.End:hh\\:mm}");
platform.SetPage(new ContentPage { Content = scheduler });
Looper.RunUntilIdle();

// Draws the root view onto a fresh Canvas on every call and keeps only the text operations, so the
// result reflects the current state.
Canvas.Op[] Texts()
{
    var canvas = new Canvas();
    platform.RootView.Draw(canvas);
    return canvas.Ops.Where(o => o.Kind == Canvas.OpKind.Text).ToArray();
}

void Print()
{
    foreach (var op in Texts())
        Console.WriteLine($"{op.Text}  @ {op.Left:0},{op.Top:0}-{op.Right:0},{op.Bottom:0}");
}

// Sends a press and a release 50 ms apart at the same point, then runs the looper so the raised
// events print before the next Print.
void Tap(float x, float y)
{
    long now = SystemClock.UptimeMillis();
    platform.RootView.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, x, y, 0));
    platform.RootView.DispatchTouchEvent(MotionEvent.Obtain(now, now + 50, MotionEventActions.Up, x, y, 0));
    Looper.RunUntilIdle();
}

Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    // Splitting at the first space only keeps multi-word text whole, so "tap Site visit" taps the
    // centre of the first drawn text equal to "Site visit".
    var words = line.Trim().Split(' ', 2);
    if (words[0] == "tapat" && words.Length == 2)
    {
        // Coordinates are two numbers separated by one space and read with the invariant culture,
        // so decimals use a dot; malformed input throws.
        var xy = words[1].Split(' ');
        Tap(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
    }
    else if (words[0] == "tap" && words.Length == 2 && Texts().FirstOrDefault(o => o.Text == words[1]) is Canvas.Op op)
        Tap((op.Left + op.Right) / 2, (op.Top + op.Bottom) / 2);
    else
    {
        // An unknown command, or a text that is not on screen, prints the usage and skips the
        // redraw.
        Console.WriteLine("usage: tap TEXT | tapat X Y");
        continue;
    }
    Print();
}
