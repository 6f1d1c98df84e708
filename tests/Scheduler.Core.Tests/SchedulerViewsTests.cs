/*
 * Builds a scheduler over a small list data source through `SchedulerHost`, shows one view mode at
 * a fixed size, and checks what the core produced, either in the flat export or in the live
 * models. Each scenario creates its own data source and host, changes scheduler settings before
 * `Show` and reads results after it, because `Show` is what sizes the view and runs the layout.
 * Placement is checked geometrically: an export belongs to the day cell or header whose bounds
 * contain its centre.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using Xunit;

namespace Scheduler.Core.Tests
{
    /// <summary>
    /// The scheduler core's views, through its own classes as a platform host drives them: a data
    /// source of appointments and resources shown in the month, day/week and agenda views.
    /// </summary>
    public class SchedulerViewsTests
    {
        /// <summary>
        /// Every appointment, selected date and expected date below is an offset from this one day,
        /// so the scenarios stay consistent with each other.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 10);

        /// <summary>
        /// Returns fresh collections on each call, so the test that edits a subject changes only
        /// its own data: A1 (resource R1) runs from 9 to 10 on `Day`, and A2 (resource R2) from 14
        /// to 15 two days later.
        /// </summary>
        private static ScheduleListDataSource CreateDataSource()
        {
            var resources = new ObservableCollection<ScheduleResource>
            {
                new ScheduleResource("R1", "Convalidato") { ColorScheme = ScheduleResourceColorScheme.Green },
                new ScheduleResource("R2", "Malattia") { ColorScheme = ScheduleResourceColorScheme.HotPink },
            };
            var appointments = new ObservableCollection<Appointment>
            {
                new Appointment { Id = "A1", Subject = "Riunione", Location = "Sala 1", ResourceId = "R1", Start = Day.AddHours(9), End = Day.AddHours(10) },
                new Appointment { Id = "A2", Subject = "Visita", Location = "Ospedale", ResourceId = "R2", Start = Day.AddDays(2).AddHours(14), End = Day.AddDays(2).AddHours(15) },
            };
            return new ScheduleListDataSource { ResourceItemsSource = resources, AppointmentItemsSource = appointments };
        }

        /// <summary>
        /// Flattens all layers into one sequence; the tests look exports up by role, so they don't
        /// depend on which layer holds a model.
        /// </summary>
        private static IEnumerable<ModelBaseExport> AllExports(VisualModelExport export)
        {
            return export.LayerExports.SelectMany(layer => layer.ModelExports);
        }

        /// <summary>
        /// Tests only the centre of `inner`, using half-open bounds, so a centre on a shared edge
        /// belongs to the right or lower cell. Example: inner X=100, Width=40 gives a centre of
        /// 120, and an outer cell from 100 to 200 contains it.
        /// </summary>
        private static bool Contains(ModelBaseExport outer, ModelBaseExport inner)
        {
            double x = inner.X + inner.Width / 2, y = inner.Y + inner.Height / 2;
            return outer.X <= x && x < outer.X + outer.Width && outer.Y <= y && y < outer.Y + outer.Height;
        }

        [Fact]
        public void MonthView_ShowsEachSubjectInItsDayColouredByItsResource()
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.MonthView, Day);
            // Subject display mode makes each day cell show appointment subjects as text exports
            // with the `MonthViewDayAppointment` role.
            host.Scheduler.MonthViewDayContentDisplayMode = MonthViewDayContentDisplayMode.ActivitySubject;

            VisualModelExport export = host.Show(SchedulerViewMode.MonthView, 700, 700);

            var exports = AllExports(export).ToList();
            // Both day roles are taken because the cell for the current date carries the "today"
            // role instead of the plain one.
            var days = exports.OfType<TimeSlotModelExport>().Where(d => d.Role == SchedulerElementRole.MonthViewDay || d.Role == SchedulerElementRole.MonthViewDayToday).ToList();
            foreach (var expected in new[] { (Subject: "Riunione", Date: Day, Color: Color.FromArgb(0xFF, 0x00, 0x80, 0x00)),
                                             (Subject: "Visita", Date: Day.AddDays(2), Color: Color.FromArgb(0xFF, 0xFF, 0x69, 0xB4)) })
            {
                // `Single` also asserts that each subject appears exactly once in the month grid.
                var subject = exports.OfType<TextModelExport>().Single(t => t.Role == SchedulerElementRole.MonthViewDayAppointment && t.Text == expected.Subject);
                Assert.Equal(expected.Date, days.Single(d => Contains(d, subject)).Start.Date);
                Assert.Equal(expected.Color, subject.BackgroundBrushData.Color);
            }
        }
            /// <summary>
            /// The subject's day comes from the live model's `Path`, which the export lacks; its
            /// colour is checked against the exported colour bars.
            /// </summary>
            [Fact]
        public void WeekView_ShowsEachSubjectInItsDayColumnColouredByItsResource()
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.WeekView, Day);

            VisualModelExport export = host.Show(SchedulerViewMode.WeekView, 700, 1600);

            // `ToDictionary` throws if a subject text occurs twice, so this also checks that each
            // appointment produces one subject model.
            var subjects = host.Models(SchedulerViewMode.WeekView).OfType<TextModel>()
                .Where(m => m.Role == SchedulerElementRole.DayWeekApptSubject)
                .ToDictionary(m => m.Text, m => m.Path.IdentifierDate.Date);
            Assert.Equal(Day, subjects["Riunione"]);
            Assert.Equal(Day.AddDays(2), subjects["Visita"]);

            var exports = AllExports(export).ToList();
            // Sorted before comparing, so the order in which the view emits subjects doesn't
            // matter.
            Assert.Equal(new[] { "Riunione", "Visita" }, exports.OfType<TextModelExport>().Where(e => e.Role == SchedulerElementRole.DayWeekApptSubject).Select(e => e.Text).OrderBy(t => t));
            var colorBars = exports.OfType<ShapeModelExport>().Where(e => e.Role == SchedulerElementRole.DayWeekApptColorBar).Select(e => e.Fill.Color).ToList();
            Assert.Contains(Color.FromArgb(0xFF, 0x00, 0x80, 0x00), colorBars);
            Assert.Contains(Color.FromArgb(0xFF, 0xFF, 0x69, 0xB4), colorBars);
        }

        [Fact]
        public void AgendaView_ListsTheSelectedDaysAppointmentsUnderItsHeader()
        {
            // The selected date is A2's day, so the agenda should list only A2 under its day
            // header.
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.AgendaView, Day.AddDays(2));

            VisualModelExport export = host.Show(SchedulerViewMode.AgendaView, 700, 700);

            var exports = AllExports(export).ToList();
            var header = exports.OfType<TextModelExport>().Single(e => e.Role == SchedulerElementRole.AgendaViewDayHeader);
            // Only checks that the header text contains the day-of-month number, leaving the rest
            // of the header format to the culture.
            Assert.Contains("12", header.Text);
            var subject = exports.OfType<TextModelExport>().Single(e => e.Role == SchedulerElementRole.AgendaApptSubject);
            Assert.Equal("Visita", subject.Text);
            // The subject must start at or below the header's bottom edge, i.e. it is laid out
            // under it.
            Assert.True(subject.Y >= header.Y + header.Height);
            Assert.Equal("Ospedale", exports.OfType<TextModelExport>().Single(e => e.Role == SchedulerElementRole.AgendaApptLocation).Text);
            Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x69, 0xB4), exports.OfType<ShapeModelExport>().Single(e => e.Role == SchedulerElementRole.AgendaApptColorBar).Fill.Color);
        }

        [Fact]
        public void WeekView_WorkingHoursFollowTheDaysOfWeekSettings()
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.WeekView, Day);
            // Moves a workday from Monday to Saturday and gives Tuesday through Saturday a 7–13
            // range, so a missing Monday key and a present Saturday key show that the settings
            // were applied.
            host.Scheduler.DaysOfWeekSettings[DayOfWeek.Monday].IsWorkday = false;
            host.Scheduler.DaysOfWeekSettings[DayOfWeek.Saturday].IsWorkday = true;
            foreach (DayOfWeek day in new[] { DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday })
                host.Scheduler.DaysOfWeekSettings[day].WorkingHours.Add(TimeSpan.FromHours(7), TimeSpan.FromHours(13));

            host.Show(SchedulerViewMode.WeekView, 700, 1600);

            // The date filter keeps the dictionary to dates up to two days after `Day`;
            // `ToDictionary` would throw if a weekday produced two working-hour slots in that
            // span.
            var workingHours = host.Models(SchedulerViewMode.WeekView).OfType<ShapeModel>()
                .Where(m => m.Role == SchedulerElementRole.DayWeekTimeSlotWorkingHour && m.Path.IdentifierDate <= Day.AddDays(2))
                .ToDictionary(m => m.Path.IdentifierDate.DayOfWeek, m => m.Path.IdentifierTimeRange);
            Assert.Equal(new[] { DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday }, workingHours.Keys.OrderBy(d => d));
            // Each remaining slot must carry exactly the added 7–13 range.
            Assert.All(workingHours.Values, range =>
            {
                Assert.Equal(TimeSpan.FromHours(7), range.Start);
                Assert.Equal(TimeSpan.FromHours(13), range.End);
            });
        }

        [Fact]
        public void ClickOnAnAppointment_RaisesAppointmentClickedAndSelectsItsDay()
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.MonthView, Day);
            host.Scheduler.MonthViewDayContentDisplayMode = MonthViewDayContentDisplayMode.ActivitySubject;
            host.Show(SchedulerViewMode.MonthView, 700, 700);
            AppointmentClickedEventArgs clicked = null;
            DateTime? selectedDateChanged = null;
            // Handlers are attached after `Show`, so only events raised by the click are recorded.
            host.Scheduler.AppointmentClicked += (sender, e) => clicked = e;
            host.Scheduler.SelectedDateChanged += (sender, e) => selectedDateChanged = e.SelectedDate;

            // The click goes to A2's subject text, so the clicked, selected and changed dates
            // should all be A2's day.
            host.Click(host.Models(SchedulerViewMode.MonthView).OfType<TextModel>().Single(m => m.Role == SchedulerElementRole.MonthViewDayAppointment && m.Text == "Visita"));

            Assert.Equal("Visita", clicked.ClickedAppointment.Subject);
            Assert.Equal(Day.AddDays(2), clicked.ClickedInDate);
            Assert.Equal(Day.AddDays(2), host.Scheduler.SelectedDate);
            Assert.Equal(Day.AddDays(2), selectedDateChanged);
            Assert.Equal("Visita", host.Scheduler.SelectedAppointment.Subject);
        }
            /// <summary>
            /// Both grouping orders must give the same answer, since each subject is located by the
            /// day header and resource header above its centre.
            /// </summary>
            [Theory]
        [InlineData(ActivityGroupingMode.ResourcesWithinDate)]
        [InlineData(ActivityGroupingMode.DatesWithinResource)]
        public void WeekViewGroupedByResource_PutsEachSubjectUnderItsDayAndResourceHeaders(ActivityGroupingMode groupingMode)
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.WeekView, Day);
            host.Scheduler.ActivityGroupingMode = groupingMode;

            var exports = AllExports(host.Show(SchedulerViewMode.WeekView, 700, 1600)).ToList();

            // the headers are placed from the left of the page, the scroll area from the left of all pages
            double pageLeft = exports.Where(e => e.Role == SchedulerElementRole.DayWeekTimeSlot || e.Role == SchedulerElementRole.DayWeekTimeSlotWorkingHour).Min(e => e.X);
            // Shifts a scroll-area x by `pageLeft` into header coordinates, then returns the first
            // header of the role spanning it. Example: with pageLeft=2100 and a subject centre at
            // 2250, the header must span x=150.
            Func<SchedulerElementRole, double, string> headerAt = (role, x) => exports.OfType<TextModelExport>()
                .First(h => h.Role == role && h.X <= x - pageLeft && x - pageLeft < h.X + h.Width).Text;
            foreach (var (subject, day, resource) in new[] { ("Riunione", 10, "Convalidato"), ("Visita", 12, "Malattia") })
            {
                var subjectExport = exports.OfType<TextModelExport>().Single(e => e.Role == SchedulerElementRole.DayWeekApptSubject && e.Text == subject);
                double x = subjectExport.X + subjectExport.Width / 2;
                // Day headers end with a space and the day number, for example " 12" for A2.
                Assert.EndsWith(" " + day, headerAt(SchedulerElementRole.DayWeekDayHeader, x));
                Assert.Equal(resource, headerAt(SchedulerElementRole.DayWeekResourceHeader, x));
            }
        }

        [Fact]
        public void SerializedExport_EscapesQuotesBackslashesAndLineBreaksOfTexts()
        {
            var dataSource = CreateDataSource();
            ((ObservableCollection<Appointment>)dataSource.AppointmentItemsSource)[0].Subject = "Riunione \"C:\\Sala\"\nPiano 1";
            var host = new SchedulerHost(dataSource, SchedulerViewMode.AgendaView, Day);
            host.Show(SchedulerViewMode.AgendaView, 700, 700);

            // In the serialized text, quotes become `\"`, the backslash becomes `\\` and the line
            // break becomes `\n`; the C# literal doubles every backslash once more.
            Assert.Contains("text : \"Riunione \\\"C:\\\\Sala\\\"\\nPiano 1\"", host.Scheduler.ExportVisualModelSerialized(SchedulerViewMode.AgendaView));
        }

        [Fact]
        public void PositionModel_ScalesPercentOffsetsByTheNewSize()
        {
            var model = new TextModel { LeftPercentOffset = 0.5, TopPercentOffset = 0.25 };

            // The expected result is left plus percent times width, and top plus percent times
            // height: X = 10 + 0.5 × 100 = 60 and Y = 20 + 0.25 × 40 = 30.
            new SchedulerLayerController().PositionModel(model, null, 10, 20, 100, 40);

            Assert.Equal((60, 30), (model.X, model.Y));
        }

        [Fact]
        public void EnsureMonthVisible_TimeOnTheMaximumDate_IsWithinRange()
        {
            var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.MonthView, Day);
            // `MaximumDate` is at midnight, so a later time on that same day has to still count as
            // inside the range.
            host.Scheduler.MaximumDate = new DateTime(2027, 3, 31);
            host.Show(SchedulerViewMode.MonthView, 700, 700);
            Assert.True(host.Scheduler.EnsureMonthVisibleInMonthView(new DateTime(2027, 3, 31, 14, 0, 0)));
            // Selection keeps only the date part of the requested 14:00 time.
            Assert.Equal(new DateTime(2027, 3, 31), host.Scheduler.SelectedDate);
        }

        [Fact]
        public void AgendaView_UnderANonGregorianCulture_NextAppointmentIsSelected()
        {
            // The current culture is global to the thread, so it is saved here and restored in
            // `finally`; otherwise later tests would run under this culture.
            var saved = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                // Thai culture uses the Buddhist calendar by default, so any date arithmetic that
                // relies on the culture's calendar sees different year numbers.
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("th-TH");
                var host = new SchedulerHost(CreateDataSource(), SchedulerViewMode.AgendaView, Day);
                host.Show(SchedulerViewMode.AgendaView, 700, 700);
                Assert.True(host.Scheduler.SelectNextAgendaViewAppointment());
                // With `Day` selected, the next agenda appointment is A1, which falls on that same
                // day.
                Assert.Equal("Riunione", host.Scheduler.SelectedAppointment.Subject);
            }
            finally { System.Globalization.CultureInfo.CurrentCulture = saved; }
        }
    }
}
