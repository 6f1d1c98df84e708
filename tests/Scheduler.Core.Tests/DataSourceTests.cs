/*
 * Checks the list data source that the scheduler views query. It covers data objects whose
 * property names are mapped to appointment and resource properties, appointment objects used
 * directly, and how bad data, edits, creation and deletion reach the underlying collection. Most
 * tests build a source with MappedDataSource over Visita and Tecnico objects, query it for
 * December 2026, and inspect the appointments or resources it returns. The last tests check how a
 * resource's workdays fall back from the resource to the scheduler and then to the defaults, and
 * how appointment colours are chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Infragistics.Core;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using Xunit;

namespace Scheduler.Core.Tests
{
    /// <summary>
    /// The rules the views rest on: data objects mapped to appointments and resources, the data
    /// errors of bad data, edits, and the workdays and colours of resources.
    /// </summary>
    public class DataSourceTests
    {
        /// <summary>
        /// Every appointment here lies inside the query range below, which runs from December 1st
        /// up to January 1st.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 10);
        private static readonly DateTimeRange Month = new DateTimeRange(new DateTime(2026, 12, 1), new DateTime(2027, 1, 1));

        /// <summary>
        /// A data object mapped by property name. Only Titolo raises PropertyChanged, and that is
        /// what lets a change to it reach an appointment that was already created.
        /// </summary>
        public class Visita : INotifyPropertyChanged
        {
            private string _titolo;
            public string Codice { get; set; }
            public string Titolo { get { return _titolo; } set { _titolo = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Titolo")); } }
            public string Luogo { get; set; }
            public DateTime Inizio { get; set; }
            public DateTime Fine { get; set; }
            public string Tecnico { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;
        }

        /// <summary>
        /// A resource data object. Colore holds a colour scheme name and Orari holds the
        /// days-of-week settings as text, and the source converts both.
        /// </summary>
        public class Tecnico
        {
            public string Id { get; set; }
            public string Nome { get; set; }
            public string Colore { get; set; }
            public string Orari { get; set; }
        }

        /// <summary>
        /// Maps six Visita properties to appointment properties and three Tecnico properties to
        /// resource properties; the resource Id is not among them, yet appointments still find
        /// their resource T1. Resources are copied into an ObservableCollection so a test can cast
        /// ItemsSource back and change it. Appointments are used as passed, whether a fixed array
        /// or an observable collection.
        /// </summary>
        private static ScheduleListDataSource MappedDataSource(IEnumerable<Visita> visite, IEnumerable<Tecnico> tecnici)
        {
            var dataSource = new ScheduleListDataSource();
            foreach (var (property, name) in new[] { (AppointmentProperty.Id, "Codice"), (AppointmentProperty.Subject, "Titolo"), (AppointmentProperty.Location, "Luogo"),
                                                     (AppointmentProperty.Start, "Inizio"), (AppointmentProperty.End, "Fine"), (AppointmentProperty.ResourceId, "Tecnico") })
                dataSource.AppointmentPropertyMappings.Add(new AppointmentPropertyMapping { Property = property, DataObjectPropertyName = name });
            foreach (var (property, name) in new[] { (ScheduleResourceProperty.DisplayName, "Nome"), (ScheduleResourceProperty.ColorScheme, "Colore"), (ScheduleResourceProperty.DaysOfWeekSettings, "Orari") })
                dataSource.ResourcePropertyMappings.Add(new ResourcePropertyMapping { Property = property, DataObjectPropertyName = name });
            dataSource.ResourceItemsSource = new ObservableCollection<Tecnico>(tecnici);
            dataSource.AppointmentItemsSource = visite;
            return dataSource;
        }

        /// <summary>
        /// One two-hour visit, from 9 to 11 on December 10th, for resource T1. The codice argument
        /// varies only its Id.
        /// </summary>
        private static Visita NewVisita(string codice = "V1")
        {
            return new Visita { Codice = codice, Titolo = "Caldaia", Luogo = "Via Roma 1", Inizio = Day.AddHours(9), Fine = Day.AddHours(11), Tecnico = "T1" };
        }

        [Fact]
        public void MappedDataObjects_BecomeAppointmentsOfTheirResource()
        {
            var visita = NewVisita();
            var dataSource = MappedDataSource(new ObservableCollection<Visita> { visita }, new[] { new Tecnico { Id = "T1", Nome = "Mario", Colore = "Red", Orari = "<Saturday><IsWorkday>true</IsWorkday><WorkingHours>9-13</WorkingHours></Saturday>" } });

            // Single also checks that one visit gives exactly one appointment in the month.
            Appointment appointment = dataSource.GetAppointmentsInRange(Month).Appointments.Single();

            Assert.Equal(("V1", "Caldaia", "Via Roma 1", Day.AddHours(9), Day.AddHours(11)), (appointment.Id, appointment.Subject, appointment.Location, appointment.Start, appointment.End));
            Assert.Equal("Mario", appointment.Resource.DisplayName);
            Assert.Equal(ScheduleResourceColorScheme.Red, appointment.Resource.ColorScheme);
            // The Red scheme becomes an opaque, pure red brush.
            Assert.Equal(Color.FromArgb(0xFF, 0xFF, 0x00, 0x00), appointment.BackgroundBrush.Color);
            // No scheduler settings are passed, so Saturday counts as a workday only because of
            // the Orari text. Without it, Saturday is not a workday, as the workday theory shows.
            Assert.True(appointment.Resource.IsWorkday(DayOfWeek.Saturday, null));

            // The data object is changed after the query, and the appointment shows the change
            // because Visita raises PropertyChanged for Titolo.
            visita.Titolo = "Caldaia guasta";
            Assert.Equal("Caldaia guasta", appointment.Subject);
        }

        [Theory]
        [InlineData(null, "Start")]
        [InlineData("Orario", "Orario")]
        public void AppointmentMappingErrors_AreThrownNamingTheProperty(string startPropertyName, string expectedInMessage)
        {
            // An empty resource array is enough, since the error under test concerns appointment
            // mapping.
            var dataSource = MappedDataSource(new[] { NewVisita() }, new Tecnico[0]);
            // Start's mapping is removed. In the null case it stays missing; otherwise it is added
            // back, naming a property Visita lacks.
            dataSource.AppointmentPropertyMappings.Remove(dataSource.AppointmentPropertyMappings.Single(m => ((AppointmentPropertyMapping)m).Property == AppointmentProperty.Start));
            if (startPropertyName != null)
                dataSource.AppointmentPropertyMappings.Add(new AppointmentPropertyMapping { Property = AppointmentProperty.Start, DataObjectPropertyName = startPropertyName });

            // Any exception type is accepted; only its message is checked.
            Exception error = Assert.ThrowsAny<Exception>(() => dataSource.GetAppointmentsInRange(Month));

            Assert.Contains(expectedInMessage, error.Message);
            // A second query must fail the same way, not only the first.
            Assert.Contains(expectedInMessage, Assert.ThrowsAny<Exception>(() => dataSource.GetAppointmentsInRange(Month)).Message);
        }

        [Theory]
        [InlineData("T1", "Red", "T1")]
        [InlineData(null, "Red", null)]
        [InlineData("T2", "Mauve", "Mauve")]
        public void BadResourceData_RaisesADataErrorAndLeavesTheResourceOut(string secondId, string secondColour, string expectedInMessage)
        {
            // The first resource is always valid. The second has a duplicate Id, no Id, or a
            // colour name that is not a scheme.
            var dataSource = MappedDataSource(new Visita[0], new[] { new Tecnico { Id = "T1", Nome = "Mario", Colore = "Green" }, new Tecnico { Id = secondId, Nome = "Luigi", Colore = secondColour } });
            var errors = new List<DataErrorEventArgs>();
            dataSource.DataError += (sender, e) => errors.Add(e);

            var resources = dataSource.GetResources().ToList();

            // The bad resource is left out and reported through DataError, instead of making the
            // read throw.
            Assert.Equal(new[] { "Mario" }, resources.Select(r => r.DisplayName));
            DataErrorEventArgs error = Assert.Single(errors);
            Assert.Equal(DataSourceOperation.InitializeDataObject, error.Operation);
            // A missing Id has no value to name, so only the other two cases check the message.
            if (expectedInMessage != null)
                Assert.Contains(expectedInMessage, error.Error.Exception.Message);
        }

        [Fact]
        public void ResourceItemsSourceChanges_AreNotifiedWithTheirResourcesAndRead()
        {
            var dataSource = MappedDataSource(new Visita[0], new[] { new Tecnico { Id = "T1", Nome = "Mario" }, new Tecnico { Id = "T2", Nome = "Luigi" } });
            var tecnici = (ObservableCollection<Tecnico>)dataSource.ResourceItemsSource;
            var changes = new List<string>();
            dataSource.ResourcesChanged += (sender, e) => changes.Add(e.Action + " " + string.Join(",", e.AffectedResources.Select(r => r.DisplayName)));
            dataSource.GetResources().ToList();

            // Each change is expected as one ResourcesChanged event naming its action and the
            // resources it affects: Add Anna first, then Remove Mario for RemoveAt(0).
            tecnici.Add(new Tecnico { Id = "T3", Nome = "Anna" });
            tecnici.RemoveAt(0);
            Assert.Equal(new[] { "Luigi", "Anna" }, dataSource.GetResources().Select(r => r.DisplayName));
            // Clear is reported as one Remove event that carries both remaining resources, Luigi
            // and Anna.
            tecnici.Clear();

            Assert.Equal(new[] { "Add Anna", "Remove Mario", "Remove Luigi,Anna" }, changes);
            Assert.Empty(dataSource.GetResources());
            // A replacement ItemsSource, here a plain array, is what the next GetResources reads.
            dataSource.ResourceItemsSource = new[] { new Tecnico { Id = "T4", Nome = "Sara" } };
            Assert.Equal("Sara", dataSource.GetResources().Single().DisplayName);
        }

        [Fact]
        public void Edit_ReachesTheDataObjectOnlyWhenEnded()
        {
            var visita = NewVisita();
            var dataSource = MappedDataSource(new ObservableCollection<Visita> { visita }, new Tecnico[0]);
            Appointment appointment = dataSource.GetAppointmentsInRange(Month).Appointments.Single();

            Assert.True(dataSource.BeginEdit(appointment));
            appointment.Subject = "Annullata";
            dataSource.CancelEdit(appointment);
            // CancelEdit restores the subject the appointment had at BeginEdit.
            Assert.Equal("Caldaia", appointment.Subject);

            dataSource.BeginEdit(appointment);
            appointment.Subject = "Spostata";
            appointment.Location = "Via Po 2";
            // Until EndEdit, changes stay on the appointment, and the data object keeps its old
            // title.
            Assert.Equal("Caldaia", visita.Titolo);
            AppointmentOperationResult result = dataSource.EndEdit(appointment, false);

            Assert.Null(result.Error);
            // EndEdit writes both changed fields to the data object.
            Assert.Equal(("Spostata", "Via Po 2"), (visita.Titolo, visita.Luogo));
            // Ending an edit that is no longer open returns an error instead of writing again.
            Assert.NotNull(dataSource.EndEdit(appointment, false).Error);
        }

        [Fact]
        public void CreateAndDelete_ChangeTheAppointmentList()
        {
            var list = new ObservableCollection<Visita> { NewVisita() };
            var dataSource = MappedDataSource(list, new Tecnico[0]);
            dataSource.GetAppointmentsInRange(Month);

            // The new appointment reaches the list only at EndEdit, which appends a new Visita.
            Appointment created = dataSource.CreateAppointment();
            created.Subject = "Nuova";
            created.Start = Day.AddDays(1).AddHours(8);
            created.End = Day.AddDays(1).AddHours(9);
            Assert.Null(dataSource.EndEdit(created, false).Error);

            Visita added = list.Last();
            Assert.Equal(("Nuova", Day.AddDays(1).AddHours(8)), (added.Titolo, added.Inizio));
            // Results come in start order: the 10th at 9:00 before the 11th at 8:00.
            Assert.Equal(new[] { "Caldaia", "Nuova" }, dataSource.GetAppointmentsInRange(Month).Appointments.Select(a => a.Subject));

            Assert.Null(dataSource.DeleteAppointment(created).Error);
            // Deleting the created appointment removes its Visita and leaves V1.
            Assert.Equal(new[] { "V1" }, list.Select(v => v.Codice));
        }

        [Fact]
        public void FixedSizeItemsSource_CannotBeChanged()
        {
            // Appointment objects are used directly, with no mappings. An array cannot grow or
            // shrink, so delete reports an error and create gives null.
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = new[] { new Appointment { Id = "A1", Subject = "Fissa", Start = Day, End = Day.AddHours(1) } } };
            Appointment appointment = dataSource.GetAppointmentsInRange(Month).Appointments.Single();

            Assert.NotNull(dataSource.DeleteAppointment(appointment).Error);
            Assert.Null(dataSource.CreateAppointment());
        }

        /// <summary>
        /// Has no parameterless constructor, only one whose single parameter is optional. The
        /// create test checks that the source can still build one.
        /// </summary>
        public class VisitaConNote
        {
            public VisitaConNote(string note = null) { Note = note; }
            public string Note { get; set; }
            public string Codice { get; set; }
            public string Titolo { get; set; }
            public DateTime Inizio { get; set; }
            public DateTime Fine { get; set; }
        }

        [Fact]
        public void Create_ItemTypeWithOnlyOptionalConstructorParameters_AddsTheItem()
        {
            var list = new ObservableCollection<VisitaConNote>();
            var dataSource = new ScheduleListDataSource();
            foreach (var (property, name) in new[] { (AppointmentProperty.Id, "Codice"), (AppointmentProperty.Subject, "Titolo"),
                                                     (AppointmentProperty.Start, "Inizio"), (AppointmentProperty.End, "Fine") })
                dataSource.AppointmentPropertyMappings.Add(new AppointmentPropertyMapping { Property = property, DataObjectPropertyName = name });
            dataSource.AppointmentItemsSource = list;
            dataSource.GetAppointmentsInRange(Month);
            Appointment created = dataSource.CreateAppointment();
            created.Subject = "Nuova"; created.Start = Day.AddHours(8); created.End = Day.AddHours(9);
            Assert.Null(dataSource.EndEdit(created, false).Error);
            // The item was built and added with the mapped title.
            Assert.Equal("Nuova", list.Single().Titolo);
        }

        [Theory]
        [InlineData("2026-11-20", "2027-01-10")]
        [InlineData("2025-12-01", "2027-02-01")]
        public void AppointmentSpanningAWholeMonthOrYear_IsFoundByAQueryStartingAfterMidnight(string start, string end)
        {
            // Item's property names match the appointment's, so no mappings are set. Both spans
            // start before the 10th and end after it: one covers a whole month and the other a
            // whole year.
            var items = new List<RecurrenceTests.Item> { new RecurrenceTests.Item { Id = "1", Subject = "Trasferta", Start = DateTime.Parse(start), End = DateTime.Parse(end) } };
            var dataSource = new ScheduleListDataSource { AppointmentItemsSource = items };
            // The query starts at 9:00 on the 10th rather than at midnight and lasts two hours.
            var query = new DateTimeRange(Day.AddHours(9), Day.AddHours(11));
            Assert.Equal("Trasferta", dataSource.GetAppointmentsInRange(query, null).Appointments.Single().Subject);
        }

        [Theory]
        [InlineData(DayOfWeek.Saturday, false, false, null)]
        [InlineData(DayOfWeek.Monday, true, false, "8-17")]
        [InlineData(DayOfWeek.Tuesday, true, true, "10-12")]
        [InlineData(DayOfWeek.Wednesday, true, true, "14-18")]
        [InlineData(DayOfWeek.Thursday, false, true, null)]
        public void ResourceWorkdays_TakeTheResourceThenTheSchedulerThenTheDefaults(DayOfWeek day, bool isWorkday, bool scheduled, string hours)
        {
            // Scheduler settings: Tuesday 10 to 12, Wednesday 7 to 9, and Thursday not a workday.
            // The resource sets only Wednesday, 14 to 18.
            var schedulerSettings = new ScheduleDaysOfWeekSettings();
            schedulerSettings[DayOfWeek.Tuesday].WorkingHours.Add(TimeSpan.FromHours(10), TimeSpan.FromHours(12));
            schedulerSettings[DayOfWeek.Wednesday].WorkingHours.Add(TimeSpan.FromHours(7), TimeSpan.FromHours(9));
            schedulerSettings[DayOfWeek.Thursday].IsWorkday = false;
            var resource = new ScheduleResource("T1", "Mario") { DaysOfWeekSettings = new ScheduleDaysOfWeekSettings() };
            resource.DaysOfWeekSettings[DayOfWeek.Wednesday].WorkingHours.Add(TimeSpan.FromHours(14), TimeSpan.FromHours(18));

            bool isOutOfRange;
            // Scheduler settings are passed only when scheduled is true. Tracing the cases:
            // without scheduler settings, Monday falls to the defaults, a workday of 8 to 17, and
            // Saturday gets no workday and no hours. Tuesday takes the scheduler's 10 to 12.
            // Wednesday takes the resource's 14 to 18 over the scheduler's 7 to 9. Thursday is off
            // because of the scheduler and has no hours.
            WorkingHoursCollection workingHours = resource.GetResolvedWorkingHours(day, scheduled ? schedulerSettings : null, out isOutOfRange);

            Assert.Equal(isWorkday, resource.IsWorkday(day, scheduled ? schedulerSettings : null));
            // Hours are joined as start-end in hours, or null when none resolve.
            Assert.Equal(hours, workingHours == null ? null : string.Join(",", workingHours.Select(r => r.Start.TotalHours + "-" + r.End.TotalHours)));
        }

        [Fact]
        public void ResourceColours_ComeFromTheSchemeOrTheResourcePosition()
        {
            // R1 and R2 have no scheme, so their colour comes from their position, while R3 sets
            // CornflowerBlue. Appointment A0 has no resource.
            var resources = new ObservableCollection<ScheduleResource> { new ScheduleResource("R1", "A"), new ScheduleResource("R2", "B"), new ScheduleResource("R3", "C") { ColorScheme = ScheduleResourceColorScheme.CornflowerBlue } };
            var appointments = resources.Select(r => new Appointment { Id = r.Id, ResourceId = r.Id, Start = Day, End = Day.AddHours(1) }).Append(new Appointment { Id = "A0", Start = Day, End = Day.AddHours(1) }).ToList();
            var dataSource = new ScheduleListDataSource { ResourceItemsSource = resources, AppointmentItemsSource = new ObservableCollection<Appointment>(appointments) };
            dataSource.GetAppointmentsInRange(Month);

            var colours = appointments.Select(a => a.GetBackgroundBrush(null).Color).ToList();

            // The two positional colours, the scheme colour and the colour for no resource all
            // differ.
            Assert.Equal(4, colours.Distinct().Count());
            // The third appointment belongs to R3 and takes that scheme's colour.
            Assert.Equal(Color.FromArgb(0xFF, 0x64, 0x95, 0xED), colours[2]);
            // Each read of the brush returns the same object.
            Assert.Same(appointments[0].BackgroundBrush, appointments[0].BackgroundBrush);
        }
    }
}
