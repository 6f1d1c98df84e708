/*
 * Exercises recurrence rules from parsing through to occurrences. Rule strings are parsed, written
 * back, compared and described, then expanded over date ranges by Expand. Inside the list data
 * source, roots, variances that move or remove one occurrence, and edits combine into the
 * appointments a query returns. Expand is the shared route for the rule cases: a parsed rule, a
 * start and a duration become a recurrence info, a cache over it, and an enumerable of occurrence
 * starts within one range. Further tests cover ISO week numbering, case-blind root lookup, and
 * date rules the views use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Internal.Recurrence;
using Xunit;

namespace Scheduler.Core.Tests
{
    /// <summary>
    /// Item is public because DataSourceTests reuses it for appointments that need no mappings.
    /// </summary>
    public class RecurrenceTests
    {
        // the data objects a ScheduleListDataSource maps by property name
        public class Item
        {
            public string Id { get; set; }
            public string Subject { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
            public string Recurrence { get; set; }
            /// <summary>
            /// As the variance tests use them, RecurrenceId names the root Id a variance belongs
            /// to, OriginalStart is the start of the occurrence it replaces, and IsRemoved marks
            /// that occurrence as deleted.
            /// </summary>
            public string RecurrenceId { get; set; }
            public DateTime OriginalStart { get; set; }
            public bool IsRemoved { get; set; }
        }

        /// <summary>
        /// The duration defaults to one hour. An occurrence that starts before rangeStart but lasts
        /// into the range is also listed, as the far-range test shows.
        /// </summary>
        private static List<DateTime> Expand(string rule, DateTime start, DateTime rangeStart, DateTime rangeEnd, TimeSpan? duration = null)
        {
            // The one-argument parse throws FormatException on a bad rule, as
            // BadRuleGivesItsParseError checks.
            DateRecurrence recurrence = DateRecurrence.FromICalendarString(rule);
            var info = new RecurrenceInfo(recurrence, start, duration ?? TimeSpan.FromHours(1), false, null);
            return new DateRecurrenceEnumerable(new DateRecurrenceCache(info), new DateTimeRange(rangeStart, rangeEnd)).ToList();
        }

        /// <summary>
        /// Parsing with the invariant culture makes the 'yyyy-MM-dd HH:mm' strings read the same
        /// under any current culture.
        /// </summary>
        private static List<DateTime> Dates(params string[] dates)
        {
            return dates.Select(d => DateTime.Parse(d, System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        [Fact]
        public void WeeklyRuleParsesSerializesAndExpands()
        {
            DateRecurrence recurrence = DateRecurrence.FromICalendarString("FREQ=WEEKLY;BYDAY=MO,WE;COUNT=4");

            Assert.Equal(DateRecurrenceFrequency.Weekly, recurrence.Frequency);
            Assert.Equal(4, recurrence.Count);
            // The rule is written back as the same string it was parsed from.
            Assert.Equal("FREQ=WEEKLY;BYDAY=MO,WE;COUNT=4", recurrence.ToICalendarString());
            Assert.Equal("Every week on Monday and Wednesday, 4 times", recurrence.ToString(DateTimeFormatProvider.Create("en-US")));

            // Monday 2024-03-04 09:00
            Assert.Equal(Dates("2024-03-04 09:00", "2024-03-06 09:00", "2024-03-11 09:00", "2024-03-13 09:00"),
                Expand("FREQ=WEEKLY;BYDAY=MO,WE;COUNT=4", new DateTime(2024, 3, 4, 9, 0, 0), new DateTime(2024, 1, 1), new DateTime(2025, 1, 1)));
        }

        [Fact]
        public void RecurringAppointmentAppearsOnEachOfItsDatesInTheMonthView()
        {
            var items = new List<Item>
            {
                // Monday, December 7th, 2026
                new Item { Id = "1", Subject = "Standup", Start = new DateTime(2026, 12, 7, 9, 0, 0), End = new DateTime(2026, 12, 7, 9, 30, 0), Recurrence = "FREQ=WEEKLY;BYDAY=MO,WE;COUNT=4" },
                new Item { Id = "2", Subject = "Single", Start = new DateTime(2026, 12, 8, 10, 0, 0), End = new DateTime(2026, 12, 8, 11, 0, 0) },
            };
            // Hosts a month view with December 10th, 2026 selected, drawing subjects in the day
            // cells.
            var host = new SchedulerHost(new ScheduleListDataSource { AppointmentItemsSource = items }, SchedulerViewMode.MonthView, new DateTime(2026, 12, 10));
            host.Scheduler.MonthViewDayContentDisplayMode = MonthViewDayContentDisplayMode.ActivitySubject;

            // Lays the view out at 700 by 700 and flattens every layer's exported models into one
            // list.
            var exports = host.Show(SchedulerViewMode.MonthView, 700, 700).LayerExports.SelectMany(layer => layer.ModelExports).ToList();

            // Only day cells, today's included, are kept for locating texts.
            var days = exports.OfType<TimeSlotModelExport>().Where(d => d.Role == SchedulerElementRole.MonthViewDay || d.Role == SchedulerElementRole.MonthViewDayToday).ToList();
            // Maps a text to the day whose cell holds the text's centre. Single fails if that
            // centre lies in no cell or in two.
            Func<ModelBaseExport, DateTime> dayOf = text => days.Single(d =>
                d.X <= text.X + text.Width / 2 && text.X + text.Width / 2 < d.X + d.Width &&
                d.Y <= text.Y + text.Height / 2 && text.Y + text.Height / 2 < d.Y + d.Height).Start.Date;
            var texts = exports.OfType<TextModelExport>().Where(t => t.Role == SchedulerElementRole.MonthViewDayAppointment).ToList();

            // A weekly rule on Monday and Wednesday from Monday the 7th, four times, gives the
            // 7th, 9th, 14th and 16th, each in its own cell.
            Assert.Equal(Dates("2026-12-07", "2026-12-09", "2026-12-14", "2026-12-16"), texts.Where(t => t.Text == "Standup").Select(dayOf).OrderBy(d => d).ToList());
            Assert.Equal(Dates("2026-12-08"), texts.Where(t => t.Text == "Single").Select(dayOf).ToList());
        }

        [Theory]
        [InlineData("FREQ=SOMETIMES", "FREQ=SOMETIMES")]
        [InlineData("FREQ=WEEKLY;BYDAY=XX", "BYDAY=XX")]
        [InlineData("FREQ=MONTHLY;BYMONTHDAY=32", "BYMONTHDAY=32")]
        [InlineData("FREQ=DAILY;COUNT=0", "COUNT=0")]
        [InlineData("FREQ=DAILY;UNTIL=2024-01-01", "UNTIL=2024-01-01")]
        [InlineData("FREQ=DAILY;FOO=1", "FOO=1")]
        [InlineData("INTERVAL=2", "INTERVAL=2")]
        public void BadRuleGivesItsParseError(string rule, string context)
        {
            // The out overload returns null together with an error whose Context is the failing
            // part, such as COUNT=0 or BYMONTHDAY=32. An UNTIL written with dashes and a rule with
            // no FREQ fail the same way.
            DateRecurrenceParseError error;
            DateRecurrence recurrence = DateRecurrence.FromICalendarString(rule, out error);

            Assert.Null(recurrence);
            Assert.NotNull(error);
            Assert.Equal(context, error.Context);
            Assert.IsType<FormatException>(error.Exception);
            Assert.Throws<FormatException>(() => DateRecurrence.FromICalendarString(rule));
        }
    
        /// <summary>
        /// Some cases traced. From January 31st, a plain monthly rule skips February and April,
        /// which have no 31st. A yearly rule from February 29th waits until 2028. ISO week 1 of
        /// 2025 begins Monday, December 30th, 2024, and the last week of 2026 ends Sunday, January
        /// 3rd, 2027. WKST moves the week boundary, so after Tuesday the 5th comes Sunday the 10th
        /// with Monday starts, or Sunday the 17th with Sunday starts.
        /// </summary>
        [Theory]
        // month ends: the last day, a day 31 that most months lack, February 29th
        [InlineData("FREQ=MONTHLY;BYMONTHDAY=-1;COUNT=4", "2024-01-31 09:00", "2024-01-31 09:00|2024-02-29 09:00|2024-03-31 09:00|2024-04-30 09:00")]
        [InlineData("FREQ=MONTHLY;COUNT=3", "2024-01-31 09:00", "2024-01-31 09:00|2024-03-31 09:00|2024-05-31 09:00")]
        [InlineData("FREQ=YEARLY;COUNT=2", "2024-02-29 09:00", "2024-02-29 09:00|2028-02-29 09:00")]
        // positions: the last Friday, the last weekday of the month
        [InlineData("FREQ=MONTHLY;BYDAY=-1FR;COUNT=3", "2024-01-01 09:00", "2024-01-26 09:00|2024-02-23 09:00|2024-03-29 09:00")]
        [InlineData("FREQ=MONTHLY;BYDAY=MO,TU,WE,TH,FR;BYSETPOS=-1;COUNT=3", "2024-01-01 09:00", "2024-01-31 09:00|2024-02-29 09:00|2024-03-29 09:00")]
        [InlineData("FREQ=YEARLY;BYMONTH=11;BYDAY=4TH;COUNT=2", "2024-01-01 09:00", "2024-11-28 09:00|2025-11-27 09:00")]
        [InlineData("FREQ=YEARLY;BYDAY=20MO;COUNT=3", "1997-05-19 09:00", "1997-05-19 09:00|1998-05-18 09:00|1999-05-17 09:00")]
        // parts of one level must all match: Friday the 13th
        [InlineData("FREQ=MONTHLY;BYDAY=FR;BYMONTHDAY=13;COUNT=3", "1997-09-02 09:00", "1998-02-13 09:00|1998-03-13 09:00|1998-11-13 09:00")]
        // times chosen by the rules within each day
        [InlineData("FREQ=DAILY;BYHOUR=9,16;BYMINUTE=0,40;COUNT=5", "1997-09-02 09:00", "1997-09-02 09:00|1997-09-02 09:40|1997-09-02 16:00|1997-09-02 16:40|1997-09-03 09:00")]
        // week numbering: week 1 may start in December, the last week may end in January
        [InlineData("FREQ=YEARLY;BYWEEKNO=1;BYDAY=MO;COUNT=3", "2024-01-01 09:00", "2024-01-01 09:00|2024-12-30 09:00|2025-12-29 09:00")]
        [InlineData("FREQ=YEARLY;BYWEEKNO=-1;BYDAY=SU;COUNT=3", "2024-01-01 09:00", "2024-12-29 09:00|2025-12-28 09:00|2027-01-03 09:00")]
        [InlineData("FREQ=WEEKLY;INTERVAL=2;COUNT=4;BYDAY=TU,SU;WKST=MO", "1997-08-05 09:00", "1997-08-05 09:00|1997-08-10 09:00|1997-08-19 09:00|1997-08-24 09:00")]
        [InlineData("FREQ=WEEKLY;INTERVAL=2;COUNT=4;BYDAY=TU,SU;WKST=SU", "1997-08-05 09:00", "1997-08-05 09:00|1997-08-17 09:00|1997-08-19 09:00|1997-08-31 09:00")]
        // UNTIL against COUNT: whichever ends first; a date-only UNTIL takes in its whole day
        [InlineData("FREQ=DAILY;COUNT=3;UNTIL=20240110", "2024-01-01 09:00", "2024-01-01 09:00|2024-01-02 09:00|2024-01-03 09:00")]
        [InlineData("FREQ=DAILY;COUNT=10;UNTIL=20240103", "2024-01-01 09:00", "2024-01-01 09:00|2024-01-02 09:00|2024-01-03 09:00")]
        [InlineData("FREQ=DAILY;UNTIL=20240103T080000", "2024-01-01 09:00", "2024-01-01 09:00|2024-01-02 09:00")]
        // rules coarser than the frequency restrict it
        [InlineData("FREQ=HOURLY;INTERVAL=4;BYHOUR=8,16;COUNT=3", "2024-01-01 00:30", "2024-01-01 08:30|2024-01-01 16:30|2024-01-02 08:30")]
        [InlineData("FREQ=DAILY;BYMONTH=2;COUNT=2", "2024-01-30 09:00", "2024-02-01 09:00|2024-02-02 09:00")]
        public void RuleEdgeCases(string rule, string start, string expected)
        {
            // The 1990 to 2030 range holds every expected date, so COUNT or UNTIL alone ends each
            // list. For FREQ=HOURLY;INTERVAL=4 from 00:30, the candidates are 00:30, 04:30, 08:30,
            // 12:30, 16:30 and 20:30, and BYHOUR keeps only 08:30 and 16:30. Because 24 divides by
            // 4, the next day repeats with 08:30. A date-only UNTIL of the 3rd keeps 09:00 on that
            // day, while UNTIL at 08:00 drops it.
            Assert.Equal(Dates(expected.Split('|')),
                Expand(rule, Dates(start)[0], new DateTime(1990, 1, 1), new DateTime(2030, 1, 1)));
        }

        [Theory]
        [InlineData("FREQ=DAILY;INTERVAL=3")]
        [InlineData("FREQ=WEEKLY;INTERVAL=2;BYDAY=TU,SU;WKST=SU")]
        [InlineData("FREQ=MONTHLY;INTERVAL=5;BYDAY=-1FR")]
        [InlineData("FREQ=YEARLY;BYWEEKNO=1,-1;BYDAY=MO,SU")]
        [InlineData("FREQ=HOURLY;INTERVAL=7;BYHOUR=1,8,15,22")]
        [InlineData("FREQ=MINUTELY;INTERVAL=997")]
        public void RangeFarFromTheStartGivesTheSameOccurrencesAsWalkingFromTheStart(string rule)
        {
            // occurrences last two days, so some that begin before the range reach into it
            DateTime start = new DateTime(2024, 12, 30, 23, 0, 0);
            // The range starts two years after the rule's start, so jumping to it directly must
            // give what walking every occurrence from the start gives.
            DateTime rangeStart = new DateTime(2027, 1, 2), rangeEnd = new DateTime(2027, 3, 1);
            TimeSpan duration = TimeSpan.FromDays(2);

            // Walked from the start to rangeEnd, an occurrence is kept if its two-day span ends at
            // or after rangeStart. For example, one starting December 31st, 2026 at 23:00 would
            // end January 2nd at 23:00 and be kept.
            var walked = Expand(rule, start, start, rangeEnd, duration).Where(d => d + duration >= rangeStart).ToList();

            // Ensures the lists are not both empty, which would make them trivially equal.
            Assert.NotEmpty(walked);
            Assert.Equal(walked, Expand(rule, start, rangeStart, rangeEnd, duration));
        }

        [Fact]
        public void WeekNumbersFollowIsoWeeks()
        {
            // Weeks start on Monday, set on the field directly, so the numbering should match ISO
            // 8601 week numbers.
            var helper = new RecurrenceCalendarHelper { _firstDayOfWeek = DayOfWeek.Monday };

            // Every day from December 2019 to January 2031 covers many year boundaries and the
            // 53-week years 2020 and 2026.
            for (DateTime date = new DateTime(2019, 12, 1); date < new DateTime(2031, 2, 1); date = date.AddDays(1))
            {
                int weekYear;
                Assert.Equal(System.Globalization.ISOWeek.GetWeekOfYear(date), helper.GetWeekNumberForDate(date, out weekYear));
                Assert.Equal(System.Globalization.ISOWeek.GetYear(date), weekYear);
            }

            // Week 1 of 2025 begins Monday, December 30th, 2024, and Sunday, January 5th, 2025 at
            // 13:00 falls in that week. Counting from Monday as 0, Sunday is 6.
            Assert.Equal(new DateTime(2024, 12, 30), helper.GetFirstWeekOfYearDate(2025));
            Assert.Equal(new DateTime(2024, 12, 30), helper.GetFirstDayOfWeekForDate(new DateTime(2025, 1, 5, 13, 0, 0)));
            Assert.Equal(6, helper.GetDayOfWeekNumber(new DateTime(2025, 1, 5)));
        }

        [Fact]
        public void RulesCompareRegardlessOfOrder()
        {
            DateRecurrence x = DateRecurrence.FromICalendarString("FREQ=WEEKLY;BYDAY=MO,WE");
            DateRecurrence y = DateRecurrence.FromICalendarString("FREQ=WEEKLY;BYDAY=WE,MO");

            // BYDAY order changes neither equality nor the hash.
            Assert.Equal(x, y);
            Assert.Equal(x.GetHashCode(), y.GetHashCode());
            Assert.NotEqual(x, DateRecurrence.FromICalendarString("FREQ=WEEKLY;BYDAY=MO,TH"));
            // A repeated day is not folded away, and adding an ordinal to a day makes it a
            // different rule.
            Assert.NotEqual(x, DateRecurrence.FromICalendarString("FREQ=WEEKLY;BYDAY=MO,WE,WE"));
            Assert.NotEqual(DateRecurrence.FromICalendarString("FREQ=MONTHLY;BYDAY=1MO"), DateRecurrence.FromICalendarString("FREQ=MONTHLY;BYDAY=MO"));
        }

        [Fact]
        public void VariancesReplaceTheirOccurrencesInQueriesAndCounts()
        {
            var items = new List<Item>
            {
                new Item { Id = "1", Subject = "Daily", Start = new DateTime(2024, 3, 4, 9, 0, 0), End = new DateTime(2024, 3, 4, 10, 0, 0), Recurrence = "FREQ=DAILY;COUNT=4" },
                // the 2nd occurrence moved to the afternoon, the 3rd one removed
                new Item { Id = "2", Subject = "Moved", RecurrenceId = "1", OriginalStart = new DateTime(2024, 3, 5, 9, 0, 0), Start = new DateTime(2024, 3, 5, 15, 0, 0), End = new DateTime(2024, 3, 5, 16, 0, 0) },
                new Item { Id = "3", RecurrenceId = "1", OriginalStart = new DateTime(2024, 3, 6, 9, 0, 0), Start = new DateTime(2024, 3, 6, 9, 0, 0), End = new DateTime(2024, 3, 6, 10, 0, 0), IsRemoved = true },
                new Item { Id = "4", Subject = "Single", Start = new DateTime(2024, 3, 4, 12, 0, 0), End = new DateTime(2024, 3, 4, 13, 0, 0) },
            };
            // Four daily occurrences start on the 4th. The variances move the 5th's occurrence to
            // 15:00 and remove the 6th's.
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = items };
            var march = new DateTimeRange(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));

            var appointments = dataSource.GetAppointmentsInRange(march, null).Appointments;
            // Starts come sorted across occurrences and plain appointments. The 6th is absent, and
            // the moved occurrence carries the variance's subject.
            Assert.Equal(Dates("2024-03-04 09:00", "2024-03-04 12:00", "2024-03-05 15:00", "2024-03-07 09:00"), appointments.Select(a => a.Start).ToList());
            Assert.Equal("Moved", appointments[2].Subject);

            ActivityCountQueryResult counts = dataSource.GetAppointmentCounts(march, null);
            // Counts are per day, and a day left with no appointments gives null, not 0.
            Assert.Equal(2, counts[new DateTime(2024, 3, 4)]);
            Assert.Equal(1, counts[new DateTime(2024, 3, 5)]);
            Assert.Null(counts[new DateTime(2024, 3, 6)]);
            Assert.Equal(1, counts[new DateTime(2024, 3, 7)]);

            // A range inside the removed day reports no activity.
            DateQueryResult days = dataSource.HasAppointmentsInRange(new DateTimeRange(new DateTime(2024, 3, 6), new DateTime(2024, 3, 6, 23, 0, 0)), null, false);
            Assert.False(days.HasActivity);

            // the month's days with activity include the occurrences beside the plain appointments
            List<DateTime> active = dataSource.HasAppointmentsInRange(march, null, false).Dates;
            // Days whose only activity is an occurrence or a variance, such as the 5th and the
            // 7th, are listed too.
            Assert.Contains(new DateTime(2024, 3, 5), active);
            Assert.Contains(new DateTime(2024, 3, 7), active);
        }
    
        [Fact]
        public void EditingAndDeletingRecurrencesUpdatesTheOccurrences()
        {
            var items = new System.Collections.ObjectModel.ObservableCollection<Item>
            {
                new Item { Id = "1", Subject = "Daily", Start = new DateTime(2024, 3, 4, 9, 0, 0), End = new DateTime(2024, 3, 4, 10, 0, 0), Recurrence = "FREQ=DAILY;COUNT=3" },
                new Item { Id = "2", Subject = "Single", Start = new DateTime(2024, 3, 4, 12, 0, 0), End = new DateTime(2024, 3, 4, 13, 0, 0) },
            };
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = items };
            var march = new DateTimeRange(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));
            // Lists the day numbers of appointments with a given subject. It queries again on each
            // call, so earlier changes show.
            Func<string, List<int>> days = subject => dataSource.GetAppointmentsInRange(march, null).Appointments
                .Where(a => a.Subject == subject).Select(a => a.Start.Day).ToList();

            // deleting an occurrence leaves the others
            Appointment second = dataSource.GetAppointmentsInRange(march, null).Appointments.First(a => a.Subject == "Daily" && a.Start.Day == 5);
            Assert.Equal(OperationStatus.Completed, dataSource.DeleteAppointment(second).Status);
            // Deleting the 5th leaves occurrences on the 4th and the 6th.
            Assert.Equal(new List<int> { 4, 6 }, days("Daily"));

            // a single appointment made recurring, and a recurring one made single
            Appointment single = dataSource.GetAppointmentsInRange(march, null).Appointments.First(a => a.Subject == "Single");
            dataSource.BeginEdit(single, null);
            single.Recurrence = "FREQ=DAILY;COUNT=2";
            Assert.Equal(OperationStatus.Completed, dataSource.EndEdit(single, false).Status);
            // COUNT=2 from the 4th gives the 4th and the 5th.
            Assert.Equal(new List<int> { 4, 5 }, days("Single"));

            // The deleted occurrence still leads to its root. Clearing the root's rule leaves one
            // appointment, on the 4th.
            Appointment root = (Appointment)second.RecurrenceRoot;
            dataSource.BeginEdit(root, null);
            root.Recurrence = null;
            Assert.Equal(OperationStatus.Completed, dataSource.EndEdit(root, false).Status);
            Assert.Equal(new List<int> { 4 }, days("Daily"));

            // deleting a root removes its data object and all its occurrences
            Appointment newRoot = (Appointment)dataSource.GetAppointmentsInRange(march, null).Appointments.First(a => a.Subject == "Single").RecurrenceRoot;
            Assert.Equal(OperationStatus.Completed, dataSource.DeleteAppointment(newRoot).Status);
            Assert.Empty(days("Single"));
            // Deleting the root also removes its Item from the collection.
            Assert.DoesNotContain(items, i => i.Id == "2");
        }

        /// <summary>
        /// Raises PropertyChanged only through Rename, after Subject is set.
        /// </summary>
        public class NotifyingItem : Item, System.ComponentModel.INotifyPropertyChanged
        {
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            public void Rename(string subject) { Subject = subject; PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("Subject")); }
        }

        [Fact]
        public void AChangedRecurringDataObjectReachesItsRoot()
        {
            var daily = new NotifyingItem { Id = "1", Subject = "Daily", Start = new DateTime(2024, 3, 4, 9, 0, 0), End = new DateTime(2024, 3, 4, 10, 0, 0), Recurrence = "FREQ=DAILY;COUNT=2" };
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = new List<Item> { daily, new Item { Id = "2", Subject = "Single", Start = new DateTime(2024, 3, 4, 12, 0, 0), End = new DateTime(2024, 3, 4, 13, 0, 0) } } };
            var march = new DateTimeRange(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));
            // The root is taken from Daily's 9:00 occurrence; Single starts at 12:00.
            ActivityBase root = dataSource.GetAppointmentsInRange(march, null).Appointments.First(a => a.Start.Hour == 9).RecurrenceRoot;

            daily.Rename("Renamed");

            // Renaming the data object after the query reaches the root that was already handed
            // out.
            Assert.Equal("Renamed", root.Subject);
        }

        [Fact]
        public void RootLookupIgnoresCaseAlsoAfterTheEleventhRoot()
        {
            var storage = new RecurrenceStorageManager<ActivityBase>();
            // Eleven roots, R1 to R11, are stored before r1 is added, so the lookup runs over
            // twelve entries.
            for (int i = 1; i <= 11; i++)
                storage.Add(new Appointment { Id = "R" + i });
            storage.Add(new Appointment { Id = "r1" });
            // The lowercase r2 finds R2.
            Assert.Equal("R2", storage["r2"].Id);
        }

        [Fact]
        public void AVarianceMovedToAnotherRootFollowsItsNewRoot()
        {
            var items = new List<Item> {
                new Item { Id = "1", Subject = "Daily", Start = new DateTime(2024, 3, 4, 9, 0, 0), End = new DateTime(2024, 3, 4, 10, 0, 0), Recurrence = "FREQ=DAILY;COUNT=4" },
                new Item { Id = "2", Subject = "Other", Start = new DateTime(2024, 3, 4, 9, 0, 0), End = new DateTime(2024, 3, 4, 10, 0, 0), Recurrence = "FREQ=DAILY;COUNT=4" },
                new Item { Id = "3", Subject = "Moved", RecurrenceId = "1", OriginalStart = new DateTime(2024, 3, 5, 9, 0, 0), Start = new DateTime(2024, 3, 5, 15, 0, 0), End = new DateTime(2024, 3, 5, 16, 0, 0) } };
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = items };
            Appointment variance = dataSource.GetAppointmentsInRange(new DateTimeRange(new DateTime(2024, 3, 1), new DateTime(2024, 4, 1)), null).Appointments.Single(a => a.Subject == "Moved");
            // At first, Moved names root 1.
            Assert.Equal("1", variance.RecurrenceRoot.Id);

            // as an ended edit or a changed data object sets it
            variance.SetPropertyValue(AppointmentProperty.RecurrenceId, "2", out Exception error);

            Assert.Null(error);
            // Setting RecurrenceId alone ties the variance to root 2.
            Assert.Equal("2", variance.RecurrenceRoot.Id);
        }

        [Fact]
        public void DateRulesOfTheViews()
        {
            // one-day pages cover each day of the range, its last included
            Assert.Equal(700, new DWActivityPageManager(null, 1, new DateTime(2026, 3, 1), new DateTimeRange(new DateTime(2026, 3, 1), new DateTime(2026, 3, 7)), DateTimeFormatProvider.Create("en-US"), 100).TotalScrollExtent);
            // the culture's first day of the week, unless one is set
            var provider = DateTimeFormatProvider.Create("it-IT");
            // The Italian culture's week starts on Monday.
            Assert.Equal(DayOfWeek.Monday, provider.FirstDayOfWeekResolved);
            provider.FirstDayOfWeekOverride = DayOfWeek.Sunday;
            Assert.Equal(DayOfWeek.Sunday, provider.FirstDayOfWeekResolved);
            // a format without its day name keeps a trailing day number
            Assert.Equal("yyyy MMMM d", FormatStringParser.RemoveDayOfWeekFormatSpecifier("yyyy MMMM d"));
            // Removing dddd also drops the ', ' that follows it.
            Assert.Equal("yyyy MMMM dd", FormatStringParser.RemoveDayOfWeekFormatSpecifier("dddd, yyyy MMMM dd"));
            // Trim removes separator punctuation, which here leaves nothing.
            Assert.Equal(string.Empty, FormatStringParser.Trim(", ."));
        }
    }
}
