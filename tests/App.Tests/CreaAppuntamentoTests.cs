/*
 * Covers creating an appointment through the CreaAppuntamento page and its view model against the
 * scheduling service. Appointments reads a technician's month back, either to confirm what was
 * stored or to find a busy slot. Period sets the split date and time pickers, Cars lists the car
 * picker's descriptions, and Fill sets every required field and taps one technician. The tests
 * check the loaded pickers, which cars are offered for a period, the success path back to the
 * menu, and the error dialogs for an overlap, an unknown client and missing fields, read from the
 * host's logged lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TestInfragistics.JSONData;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using CreaAppuntamento = TestInfragistics.Views.CreaAppuntamento;
using TestInfragistics.ViewModel;
using TestInfragistics.Views;
using Xamarin.Forms;
using Xunit;
using static App.Tests.AppHost;

namespace App.Tests
{
    // Creating an appointment.
    public class CreaAppuntamentoTests
    {
        /// <summary>
        /// u selects the user, t the technician and tip the tab filter. The year and month of the
        /// given date, with day 1, select the month that is read.
        /// </summary>
        static List<Appuntamenti> Appointments(int user, int technician, string tip, DateTime month) =>
            Get<JSONAppuntamento>("http://scheduling.example/api/Appuntamento/GetAppuntamentoTecnico?u=" + user + "&t=" + technician + "&tip=" + tip + "&year=" + month.Year + "&month=" + month.Month + "&day=1").appuntamenti;

        /// <summary>
        /// Date and time are set on separate pickers. The car test relies on these changes to make
        /// the page offer a different car list.
        /// </summary>
        static void Period(CreaAppuntamento page, DateTime start, DateTime end)
        {
            page.FindByName<DatePicker>("DataInizio").Date = start.Date;
            page.FindByName<TimePicker>("OraInizio").Time = start.TimeOfDay;
            page.FindByName<DatePicker>("DataFine").Date = end.Date;
            page.FindByName<TimePicker>("OraFine").Time = end.TimeOfDay;
        }

        /// <summary>
        /// Returns the car picker's items as descriptions, in the order the page offers them.
        /// </summary>
        static List<string> Cars(CreaAppuntamento page) => page.FindByName<Picker>("Macchina").ItemsSource.Cast<TestInfragistics.Model.Macchina>().Select(m => m.Descrizione).ToList();

        /// <summary>
        /// Uses fixed values: the first client, Motivo "1", and fixed requester and location texts.
        /// The technician is chosen by tapping the row whose ItemName (surname then name) matches.
        /// </summary>
        static void Fill(CreaAppuntamento page, string description, DateTime start, DateTime end, string technician)
        {
            page.FindByName<Picker>("Cliente").SelectedIndex = 0;
            Period(page, start, end);
            page.FindByName<Entry>("Motivo").Text = "1";
            page.FindByName<Entry>("Richiedente").Text = "Giorgio Fontana";
            page.FindByName<Entry>("Ubicazione").Text = "Sede";
            page.FindByName<Editor>("Descrizione").Text = description;
            Tap(page.FindByName<ListView>("ListTecnici"), t => ((ListModel)t).ItemName == technician);
        }

        [Fact]
        public void Create_FromMenu_PostsTheAppointmentAndReturnsToTheMenu()
        {
            var menu = LogIn("mario.rossi", "rossi2026");
            Tap(menu.FindByName<ListView>("ListMenu"), m => ((MasterMenu.Menu)m).Title == "Crea appuntamento");
            var page = WaitFor(() => ((NavigationPage)menu.Detail).CurrentPage as CreaAppuntamento);
            Enable(page);
            // The start is today at 09:00 one year ahead, and the appointment is later read back
            // from that month.
            var start = DateTime.Today.AddYears(1).AddHours(9);

            Fill(page, "Installazione rete", start, start.AddHours(2), "Rossi Mario");
            Click(page, "Salva");

            Assert.Equal("Appuntamento creato con successo", WaitAlert().Message);
            // WaitFor polls until the main page is a MasterMenu other than the one used to log in,
            // showing that a new menu was built after saving.
            Assert.NotSame(menu, WaitFor(() => Application.Current.MainPage as MasterMenu == menu ? null : Application.Current.MainPage as MasterMenu));
            // Reading the month that contains start for user 1, technician 101 and tab Personale
            // must find the new appointment by its description.
            Assert.Contains(Appointments(1, 101, "Personale", start), a => a.Descrizione == "Installazione rete");
        }

        [Fact]
        public void Create_LoadsClientsCarsAndActiveTechnicians()
        {
            NewApp();
            var page = new CreaAppuntamento(User("mario.rossi", "rossi2026"), "mario.rossi");

            var info = Get<JSONInfoAppuntamento>("http://services.example/api/Appuntamento/GetInfoAppuntamento");
            Assert.Equal(info.cliente.Select(c => c.Descrizione), page.FindByName<Picker>("Cliente").ItemsSource.Cast<TestInfragistics.Model.Cliente>().Select(c => c.Descrizione));
            // Expected cars are the fixed "Auto Propria" entry first, then every car not marked
            // Cancellata, in service order.
            Assert.Equal(new[] { "Auto Propria" }.Concat(info.macchina.Where(m => m.Cancellata != true).Select(m => m.Descrizione)), Cars(page));
            // Active technicians exclude blocked ones and those with uteDisattivato true. The next
            // assert requires at least one excluded technician so the filter is really tested, and
            // rows read surname then name.
            var active = info.tecnici.Where(t => !t.uteBloccato && t.uteDisattivato != true).ToList();
            Assert.True(active.Count < info.tecnici.Count);
            Assert.Equal(active.Select(t => t.uteCognome + " " + t.uteNome), page.FindByName<ListView>("ListTecnici").ItemsSource.Cast<ListModel>().Select(t => t.ItemName));
        }

        [Fact]
        public void Create_Period_OffersTheCarsFreeInIt()
        {
            NewApp();
            var page = new CreaAppuntamento(User("mario.rossi", "rossi2026"), "mario.rossi");
            // Takes the first appointment this month for another user and technician that uses a
            // real car. First throws if none exists.
            var booked = Appointments(3, 103, "Tutti", DateTime.Today).First(a => a.Macchina != "Auto Propria");

            // While that car is booked it is missing from the list but Auto Propria stays first.
            // For a period two years ahead the same car is offered again.
            Period(page, booked.DataInizio, booked.DataFine);
            Assert.Equal("Auto Propria", Cars(page)[0]);
            Assert.DoesNotContain(booked.Macchina, Cars(page));

            Period(page, DateTime.Today.AddYears(2), DateTime.Today.AddYears(2).AddHours(1));
            Assert.Contains(booked.Macchina, Cars(page));
        }

        [Fact]
        public void Create_OverlappingOneOfTheTechnician_ShowsTheOverlapError()
        {
            NewApp();
            var page = new CreaAppuntamento(User("mario.rossi", "rossi2026"), "mario.rossi");
            Enable(page);
            var taken = Appointments(1, 101, "Personale", DateTime.Today)[0];

            // Reusing the exact period of an existing appointment of the selected technician must
            // log the overlap dialog, hide the loading indicator and raise no alert.
            Fill(page, "Doppione", taken.DataInizio, taken.DataFine, "Rossi Mario");
            Click(page, "Salva");

            Assert.Equal("error dialog: Hai già un appuntamento nella fascia oraria da te scelta", WaitLine("error dialog: "));
            WaitLine("loading hidden");
            Assert.Empty(Alerts);
        }

        [Fact]
        public void Create_UnknownClient_ShowsTheUnavailableError()
        {
            NewApp();
            var start = DateTime.Today.AddYears(3);

            // Calls the view model directly with client 999 and an empty technician list.
            // PostAppuntamento returns false and logs the generic creation error.
            bool created = new CreaAppuntamentoViewModel().PostAppuntamento(new TestInfragistics.Model.CreaAppuntamento { IdCliente = 999, DataInizio = start, DataFine = start.AddHours(1), idTecnico = new List<IdTecnico>() });

            Assert.False(created);
            Assert.Equal("error dialog: Impossibile Creare appuntamento in questo momento, riprovare più tardi", WaitLine("error dialog: "));
        }

        [Fact]
        public void Create_WithoutClient_AsksForTheMissingFields()
        {
            NewApp();
            var page = new CreaAppuntamento(User("mario.rossi", "rossi2026"), "mario.rossi");

            // Saving with no fields set fails before any request: the missing-fields dialog is
            // logged and no loading line appears.
            Click(page, "Salva");

            Assert.Contains("error dialog: Inserisci i campi mancanti", Lines);
            Assert.DoesNotContain(Lines, l => l.StartsWith("loading: "));
        }
    }
}
