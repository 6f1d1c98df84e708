/*
 * Drives the native scheduler view the way a phone would. Each test builds a view over two March
 * 2026 appointments, measures and lays it out at 720 by 1280 pixels, and draws it onto a recording
 * canvas, where drawn text is found by its string and bounds. Touches are made as Down, Move and
 * Up motion events at the centre of a drawn text or at a given point. The looper runs after layout
 * and after each gesture, so queued work is done before a test draws or asserts. The assertions
 * check where text is drawn, which view and month are shown, and which events the view raises.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Infragistics.Controls.Scheduler;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;
using Xunit;

namespace Scheduler.Android.Tests
{
    /// <summary>
    /// The native scheduler view with the core on the Android stand-in: measured and laid
    /// out as a phone's window, drawn on the recording canvas, and touched.
    /// </summary>
    public class SchedulerViewTests
    {
        /// <summary>
        /// Portrait phone size in pixels, used for every measure and layout. The time-slot test
        /// taps at half this width, and the probe test swaps the two values for a landscape
        /// measure.
        /// </summary>
        private const int PhoneWidth = 720;
        private const int PhoneHeight = 1280;

        /// <summary>
        /// Appointments are offset from this date by whole days, so AddDays(9) is the 10th and
        /// AddDays(16) is the 17th.
        /// </summary>
        private static readonly DateTime March = new DateTime(2026, 3, 1);

        /// <summary>
        /// This is an instance field, and xUnit builds a new instance for each test, so the
        /// ellipsis test can add a third appointment without changing the list other tests see.
        /// Both appointments belong to resource r1, which CreateView supplies.
        /// </summary>
        private readonly List<Appointment> _appointments = new List<Appointment>
        {
            new Appointment { Id = "1", Subject = "Riunione", Start = March.AddDays(9).AddHours(9), End = March.AddDays(9).AddHours(10), ResourceId = "r1" },
            new Appointment { Id = "2", Subject = "Intervento", Start = March.AddDays(16).AddHours(14), End = March.AddDays(16).AddHours(16), ResourceId = "r1" },
        };

        public SchedulerViewTests()
        {
            // Month names are asserted in English.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// Builds a view that draws subjects in the month day cells, bound to the field's
        /// appointments and to one resource r1. The 3rd of March is selected, which makes March the
        /// shown month, and the view is laid out so it can be drawn at once.
        /// </summary>
        private SchedulerView CreateView()
        {
            var view = new SchedulerView(new Context());
            // The month tests find appointments by their subject text, so subjects must be what
            // the day cells draw.
            view.MonthViewDayContentDisplayMode = MonthViewDayContentDisplayMode.ActivitySubject;
            view.DataSource = new ScheduleListDataSource
            {
                AppointmentItemsSource = _appointments,
                ResourceItemsSource = new List<ScheduleResource> { new ScheduleResource("r1", "Tecnico") },
            };
            // Selecting the 3rd rather than a day with an appointment lets the tapping tests see
            // the selection move.
            view.SelectedDate = March.AddDays(2);
            Lay(view);
            return view;
        }

        /// <summary>
        /// Exactly specs make the view take the full phone size whatever size it would prefer. It
        /// is laid out at the origin, then the looper runs. Tests call this again after any
        /// property change that affects the arrangement.
        /// </summary>
        private static void Lay(View view)
        {
            view.Measure(View.MeasureSpec.MakeMeasureSpec(PhoneWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(PhoneHeight, MeasureSpecMode.Exactly));
            view.Layout(0, 0, PhoneWidth, PhoneHeight);
            Looper.RunUntilIdle();
        }

        /// <summary>
        /// Uses a fresh canvas each time, so the returned ops show only the current frame. Tests
        /// draw again after every change instead of reusing an older list.
        /// </summary>
        private static List<Canvas.Op> Draw(View view)
        {
            var canvas = new Canvas();
            view.Draw(canvas);
            return canvas.Ops;
        }

        /// <summary>
        /// Returns the first recorded text op with exactly this string, or null. Several ops can
        /// share a string, such as a day number and a week number, so tests that need a particular
        /// one filter the ops themselves.
        /// </summary>
        private static Canvas.Op Text(List<Canvas.Op> ops, string text)
        {
            return ops.FirstOrDefault(o => o.Kind == Canvas.OpKind.Text && o.Text == text);
        }

        /// <summary>
        /// The down time and the event time are both the current uptime, and the meta state is 0.
        /// </summary>
        private static void Touch(View view, MotionEventActions action, float x, float y)
        {
            long now = SystemClock.UptimeMillis();
            view.DispatchTouchEvent(MotionEvent.Obtain(now, now, action, x, y, 0));
        }

        /// <summary>
        /// Taps the centre of the op's bounds. For example, left 100, right 180, top 40 and bottom
        /// 60 give the point (140, 50).
        /// </summary>
        private static void Tap(View view, Canvas.Op op)
        {
            Tap(view, (op.Left + op.Right) / 2, (op.Top + op.Bottom) / 2);
        }

        /// <summary>
        /// A tap is a Down and an Up at one point with no Move between them. The looper then runs,
        /// so handling posted by the view has happened before the test asserts.
        /// </summary>
        private static void Tap(View view, float x, float y)
        {
            Touch(view, MotionEventActions.Down, x, y);
            Touch(view, MotionEventActions.Up, x, y);
            Looper.RunUntilIdle();
        }

        /// <summary>
        /// Ten Move events, 10 ms of sleep apart, walk evenly from fromX to toX at a fixed y. For a
        /// drag of 300 px to the left, each step moves 30 px.
        /// </summary>
        private static void Drag(View view, float fromX, float toX, float y)
        {
            Touch(view, MotionEventActions.Down, fromX, y);
            for (int step = 1; step <= 10; step++)
            {
                SystemClock.Sleep(10);
                Touch(view, MotionEventActions.Move, fromX + (toX - fromX) * step / 10, y);
            }
            Touch(view, MotionEventActions.Up, toX, y);
            Looper.RunUntilIdle();
        }

        [Fact]
        public void MonthViewDrawsEachSubjectInsideItsDayCellUnderTheDayNumber()
        {
            var ops = Draw(CreateView());

            // The grid's pitch, from the first days of the month.
            var day1 = Text(ops, "1");
            // Day 2 sits one column right of day 1 and day 8 one row below it, so these
            // differences give the grid's pitch. The sign check fails unless the days run left to
            // right and top to bottom.
            float columnWidth = Text(ops, "2").Left - day1.Left;
            float rowHeight = Text(ops, "8").Top - day1.Top;
            Assert.True(columnWidth > 0 && rowHeight > 0);

            foreach (var appointment in _appointments)
            {
                var subject = Text(ops, appointment.Subject);
                var dayNumber = Text(ops, appointment.Start.Day.ToString());
                Assert.NotNull(subject);
                Assert.NotNull(dayNumber);

                // Day numbers are taken to be centred in their cells, so the cell's left edge is
                // the number's centre minus half a column. For example, a number spanning 200 to
                // 220 with a 100 px column gives a cell from 160 to 260.
                float cellLeft = (dayNumber.Left + dayNumber.Right - columnWidth) / 2;
                Assert.InRange(subject.Left, cellLeft, cellLeft + columnWidth);
                Assert.InRange(subject.Right, cellLeft, cellLeft + columnWidth);
                // Vertically, the subject must sit below its day number and above the matching
                // point one row down.
                Assert.InRange(subject.Top, dayNumber.Bottom, dayNumber.Top + rowHeight);
                Assert.InRange(subject.Bottom, dayNumber.Bottom, dayNumber.Top + rowHeight);
            }
        }

        [Theory]
        [InlineData(SchedulerViewMode.DayView)]
        [InlineData(SchedulerViewMode.WeekView)]
        [InlineData(SchedulerViewMode.AgendaView)]
        public void SwitchingTheViewModeDrawsThatView(SchedulerViewMode viewMode)
        {
            var view = CreateView();
            // Selecting the 10th puts the first appointment inside the day, week and agenda that
            // are shown.
            view.SelectedDate = _appointments[0].Start.Date;

            view.ViewMode = viewMode;
            Lay(view);
            var ops = Draw(view);

            Assert.NotNull(Text(ops, _appointments[0].Subject));
            // The month grid (with the 17th) is gone.
            Assert.Null(Text(ops, "17"));
        }

        [Fact]
        public void TappingADrawnAppointmentRaisesAppointmentClickedAndSelectsItsDay()
        {
            var view = CreateView();
            var clicked = new List<Appointment>();
            view.AppointmentClicked += (sender, e) => clicked.Add(e.ClickedAppointment);

            // The view is drawn first to find where Intervento lies on the 17th, then its centre
            // is tapped.
            Tap(view, Text(Draw(view), "Intervento"));

            // Exactly one click is expected, carrying the tapped appointment, and the selection
            // moves from the 3rd to that appointment's day.
            Assert.Equal(new[] { _appointments[1] }, clicked);
            Assert.Equal(_appointments[1].Start.Date, view.SelectedDate);
        }

        [Fact]
        public void DraggingTheMonthToTheLeftScrollsToTheNextMonth()
        {
            var view = CreateView();
            // The drag starts at the subject's left edge and top, so the Down lands on the
            // appointment.
            var subject = Text(Draw(view), "Riunione");
            var clicked = new List<Appointment>();
            view.AppointmentClicked += (sender, e) => clicked.Add(e.ClickedAppointment);

            // The drag starts on an appointment, which is then not clicked.
            Drag(view, subject.Left, subject.Left - 300, subject.Top);
            var ops = Draw(view);

            // The header shows the year, then the month. After the drag, only April's header is
            // drawn.
            Assert.NotNull(Text(ops, "2026 April"));
            Assert.Null(Text(ops, "2026 March"));
            Assert.Empty(clicked);
        }
    
        [Fact]
        public void TappingTheNavigationHeadersNextButtonShowsTheNextMonth()
        {
            var view = CreateView();

            // The next button is drawn as a '>' with one space on each side, and the string must
            // match exactly.
            Tap(view, Text(Draw(view), " > "));
            var ops = Draw(view);

            Assert.NotNull(Text(ops, "2026 April"));
            Assert.Null(Text(ops, "2026 March"));
        }

        [Fact]
        public void TappingADayWithoutAppointmentsSelectsItWithoutAppointmentClicked()
        {
            var view = CreateView();
            var clicked = new List<Appointment>();
            var selected = new List<DateTime>();
            view.AppointmentClicked += (sender, e) => clicked.Add(e.ClickedAppointment);
            view.SelectedDateChanged += (sender, e) => selected.Add(e.SelectedDate);

            // The 12th has no appointment, so the tap only moves the selection from the 3rd, and
            // exactly one SelectedDateChanged is expected.
            Tap(view, Text(Draw(view), "12"));

            Assert.Empty(clicked);
            Assert.Equal(new[] { March.AddDays(11) }, selected);
            Assert.Equal(March.AddDays(11), view.SelectedDate);
        }

        [Fact]
        public void ASubjectLongerThanItsCellEndsWithAnEllipsisInsideTheCell()
        {
            // The appointment is placed on the 20th, and its neighbour, the 21st, gives the column
            // width below.
            _appointments.Add(new Appointment { Id = "3", Subject = "Manutenzione straordinaria impianto", Start = March.AddDays(19).AddHours(8), End = March.AddDays(19).AddHours(9), ResourceId = "r1" });
            var ops = Draw(CreateView());

            // Single also checks that the subject is drawn only once, in its shortened form.
            var subject = ops.Single(o => o.Kind == Canvas.OpKind.Text && o.Text.StartsWith("Manut"));
            var dayNumber = Text(ops, "20");
            float columnWidth = Text(ops, "21").Left - dayNumber.Left;

            Assert.EndsWith("\u2026", subject.Text);
            // The right edge of the 20th's cell is its number's centre plus half a column.
            Assert.True(subject.Right <= (dayNumber.Left + dayNumber.Right + columnWidth) / 2);
        }

        [Fact]
        public void ACollapsedNavigationHeaderIsNotDrawn()
        {
            var view = CreateView();

            // The header carries the month title, so with it collapsed no '2026 March' is drawn,
            // while the grid's subjects still are.
            view.NavigationHeaderVisibility = Infragistics.Core.Visibility.Collapsed;
            Lay(view);
            var ops = Draw(view);

            Assert.Equal(Infragistics.Core.Visibility.Collapsed, view.NavigationHeaderVisibility);
            Assert.Null(Text(ops, "2026 March"));
            Assert.NotNull(Text(ops, "Riunione"));
        }

        [Fact]
        public void TappingAFreeTimeSlotRaisesTimeSlotClickedAndSelectsTheSlot()
        {
            var view = CreateView();
            view.SelectedDate = _appointments[0].Start.Date;
            view.ViewMode = SchedulerViewMode.DayView;
            Lay(view);
            var clicked = new List<string>();
            var selected = new List<string>();
            // Each event is recorded as its date followed by the slot's start and end TimeSpans. A
            // 30-minute slot at eleven on the 10th therefore reads '2026-03-10 11:00:00-11:30:00'.
            view.TimeSlotClicked += (sender, e) => clicked.Add(e.ClickedInDate.ToString("yyyy-MM-dd ") + e.ClickedTimeRange.Start + "-" + e.ClickedTimeRange.End);
            view.TimeSlotSelected += (sender, e) => selected.Add(e.SelectedInDate.ToString("yyyy-MM-dd ") + e.SelectedTimeRange.Start + "-" + e.SelectedTimeRange.End);

            // Just under the 11:00 line of the time ruler, in the day's column.
            var eleven = Text(Draw(view), "11:00");
            // Half the phone width is taken to lie in the day's column, right of the time ruler. A
            // point 10 px below the label's bottom falls inside the slot that starts at 11:00.
            Tap(view, PhoneWidth / 2, eleven.Bottom + 10);

            Assert.Equal(new[] { "2026-03-10 11:00:00-11:30:00" }, clicked);
            // Clicking a free slot also selects it, with the same date and time range.
            Assert.Equal(clicked, selected);
            Assert.Equal(new TimeSpan(11, 0, 0), view.SelectedTimeRange.Start);
        }

        [Fact]
        public void AfterALandscapeProbeMeasureThePortraitLayoutSplitsMonthAndAgendaForPortrait()
        {
            var view = CreateView();
            // The split orientation chosen by the first portrait layout is the reference.
            var portrait = view.ViewSplitOrientation;

            // A parent measures a landscape size twice, then measures and lays out the portrait size again.
            int wide = View.MeasureSpec.MakeMeasureSpec(PhoneHeight, MeasureSpecMode.Exactly);
            int low = View.MeasureSpec.MakeMeasureSpec(PhoneWidth, MeasureSpecMode.Exactly);
            // Landscape is the portrait size with its sides swapped: 1280 wide by 720 high.
            view.Measure(wide, low);
            view.RequestLayout();
            view.Measure(wide, low);
            Lay(view);

            // Only the final portrait layout decides the split; the landscape measures before it
            // must leave no trace.
            Assert.Equal(portrait, view.ViewSplitOrientation);
        }

        [Theory]
        [InlineData("16", "DayClicked 2026-03-16")]
        [InlineData("MON", "DayOfWeekHeaderClicked 1 3/2026")]
        [InlineData("2026 March", "MonthHeaderClicked 3/2026")]
        [InlineData("10", "WeekNumberClicked 10 3/2026")]
        public void TappingAMonthElementRaisesItsEvent(string text, string expected)
        {
            var view = CreateView();
            // The month's own name is drawn instead of the navigation header, and week numbers lead the rows.
            view.NavigationHeaderVisibility = Infragistics.Core.Visibility.Collapsed;
            view.MonthViewNameVisibility = Infragistics.Core.Visibility.Visible;
            view.MonthViewWeekNumberVisibility = Infragistics.Core.Visibility.Visible;
            Lay(view);
            var raised = new List<string>();
            // Each handler records its event name and arguments as one string, so the single
            // expected entry also proves no other event fired. The day of the week is checked as a
            // number: 1 for the MON header.
            view.DayClicked += (sender, e) => raised.Add("DayClicked " + e.ClickedDate.ToString("yyyy-MM-dd"));
            view.DayOfWeekHeaderClicked += (sender, e) => raised.Add("DayOfWeekHeaderClicked " + e.DayOfWeek + " " + e.Month + "/" + e.Year);
#pragma warning disable CS0618 // MonthHeaderClicked is marked obsolete but still raised.
            view.MonthHeaderClicked += (sender, e) => raised.Add("MonthHeaderClicked " + e.Month + "/" + e.Year);
#pragma warning restore CS0618
            view.WeekNumberClicked += (sender, e) => raised.Add("WeekNumberClicked " + e.WeekNumber + " " + e.Month + "/" + e.Year);

            // The week number column is left of the day cells, so a number's leftmost drawing is its week number.
            Tap(view, Draw(view).Where(o => o.Kind == Canvas.OpKind.Text && o.Text == text).OrderBy(o => o.Left).First());

            // Each tap must raise exactly one event.
            Assert.Equal(new[] { expected }, raised);
        }
    }
}
