using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.XamarinForms.Controls.Scheduler;
using TestInfragistics;
using TestInfragistics.JSONData;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using TestInfragistics.Options;
using TestInfragistics.ViewModel;
using Xamarin.Forms;
using Xunit;
using static App.Tests.AppHost;

namespace App.Tests
{
    // The calendar, its appointments' details and the display settings it uses.
    public class CalendarTests
    {
        static List<Appuntamenti> Month(int user, int technician, string tip, DateTime month) =>
            Get<JSONAppuntamento>("http://scheduling.example/api/Appuntamento/GetAppuntamentoTecnico?u=" + user + "&t=" + technician + "&tip=" + tip + "&year=" + month.Year + "&month=" + month.Month + "&day=1").appuntamenti;

        // The page loads its appointments without blocking: what it shows once they have come.
        static List<Appuntamento> Shown(MainPage page) =>
            ((ScheduleListDataSource)WaitFor(() => page.FindByName<XamScheduler>("scheduler").DataSource)).AppointmentItemsSource.Cast<Appuntamento>().ToList();

        static MainPage Open(string user, string password, string view, IDictionary<string, object> properties = null)
        {
            NewApp(properties);
            var page = new MainPage(User(user, password), view, user);
            Enable(page);
            // Waits until the first data source exists, so each test starts with the appointments
            // loaded; the list itself is not used.
            Shown(page);
            return page;
        }

        // The page on the platform stand-in's screen, its scheduler drawn by its native view.
        static void Show(Page page)
        {
            // A new platform per call: SetPage lays the page out and makes renderers, among them
            // the scheduler's that TapOn looks up, and Settle then runs what that posted.
            new Xamarin.Forms.Platform.Android.Platform(Xamarin.Forms.Forms.Context).SetPage(page);
            Settle();
        }

        // A finger on the appointment's day in the month, then on its start time in that day's list.
        static void TapOn(MainPage page, Appuntamento app)
        {
            // GetRenderer gives null until Show has run on this page, so without Show this throws
            // NullReferenceException.
            var view = Xamarin.Forms.Platform.Android.Platform.GetRenderer(page.FindByName<XamScheduler>("scheduler")).View;
            // Only a day number drawn fully opaque (alpha 255) is touched, not the same number
            // drawn translucent; the second text is the start formatted as HH:mm, for example
            // 09:30.
            Touch(view, o => o.Text == app.Start.Day.ToString() && o.Color.A == 255);
            Touch(view, o => o.Text == app.Start.ToString("HH:mm"));
        }

        static void Touch(Android.Views.View view, Func<Android.Graphics.Canvas.Op, bool> text)
        {
            var canvas = new Android.Graphics.Canvas();
            view.Draw(canvas);
            // First throws InvalidOperationException when no text op matches; the touch goes to
            // the centre of the op's box.
            var op = canvas.Ops.First(o => o.Kind == Android.Graphics.Canvas.OpKind.Text && text(o));
            float x = (op.Left + op.Right) / 2, y = (op.Top + op.Bottom) / 2;
            long t = Android.OS.SystemClock.UptimeMillis();
            // A down and an up at the same point, 50 ms apart, make a tap; Settle then runs the
            // work it posted.
            view.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(t, t, Android.Views.MotionEventActions.Down, x, y, 0));
            view.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(t, t + 50, Android.Views.MotionEventActions.Up, x, y, 0));
            Settle();
        }

        static void Refresh(MainPage page)
        {
            var scheduler = page.FindByName<XamScheduler>("scheduler");
            // The source from before the reload is kept so that the wait below returns only once
            // the page has set a different instance; a reload that reuses the same one times out
            // after 10 seconds.
            var before = WaitFor(() => scheduler.DataSource);
            ((IMenuItemController)page.ToolbarItems.First(t => t.Text == "Aggiorna")).Activate();
            WaitFor(() => scheduler.DataSource == before ? null : scheduler.DataSource);
        }

        /// <summary>
        /// An empty name gives an empty string, the value expected where a row names no field; any
        /// other name is read by reflection, and a name that is not a property of Appuntamenti
        /// throws NullReferenceException.
        /// </summary>
        static string Field(Appuntamenti a, string name) => name == "" ? "" : (string)typeof(Appuntamenti).GetProperty(name).GetValue(a);

        [Fact]
        public void Calendar_AfterLogIn_ShowsTheMonthsPersonalAppointments()
        {
            var menu = LogIn("mario.rossi", "rossi2026");

            // The menu's detail is a NavigationPage whose current page is the calendar.
            var page = (MainPage)((NavigationPage)menu.Detail).CurrentPage;

            // Same ids, in the same order, as the service returns for user 1, technician 101 and
            // view Personale in the current month.
            Assert.Equal(Month(1, 101, "Personale", DateTime.Today).Select(a => a.Id), Shown(page).Select(a => a.Id));
            Assert.Contains(page.ToolbarItems, t => t.Text == "Aggiorna");
        }

        /// <summary>
        /// Each row gives a user and view, an appointment colour, the resource id expected, and the
        /// Appuntamenti properties expected as subject and location of every appointment of that
        /// colour; "" means an empty location.
        /// </summary>
        [Theory]
        [InlineData("mario.rossi", "Personale", "ff1172bc", "ID3", "Ubicazione", "Macchina")]
        [InlineData("mario.rossi", "Personale", "ffdca86c", "ID5", "Descrizione", "Ubicazione")]
        [InlineData("mario.rossi", "Personale", "ffff3737", "ID2", "Descrizione", "")]
        [InlineData("mario.rossi", "Personale", "ff30e44e", "ID1", "Descrizione", "")]
        [InlineData("luca.bianchi", "Personale", "ffc1c115", "ID4", "Descrizione", "Macchina")]
        [InlineData("giulia.neri", "Personale", "ff252850", "ID6", "Descrizione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Tutti", "ff252850", "ID3", "Ubicazione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Tutti", "ff1172bc", "ID3", "Ubicazione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Tutti", "ffdca86c", "ID5", "Descrizione", "Ubicazione")]
        [InlineData("mario.rossi", "Tutti", "ffc1c115", "ID4", "Descrizione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Settore", "ffff3737", "ID2", "Descrizione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Tutti", "CornflowerBlue", "ID6", "Descrizione", "TecniciPartecipanti")]
        public void Calendar_ResourceSubjectAndLocation_ByColourAndView(string user, string view, string colour, string resource, string subject, string location)
        {
            // The password is the part after the dot plus 2026: "luca.bianchi" gives
            // "bianchi2026".
            var page = Open(user, user.Split('.')[1] + "2026", view);

            // All appointments of the month keyed by id, so every shown one can be looked up
            // whatever its technician; ToDictionary throws if the service repeats an id.
            var served = Month(0, 0, "Tutti", DateTime.Today).ToDictionary(a => a.Id);
            var shown = Shown(page).Where(a => a.Color.Name == colour).ToList();
            // Keeps a row from passing with nothing checked when no appointment has its colour.
            Assert.NotEmpty(shown);
            foreach (var a in shown)
            {
                Assert.Equal(resource, a.ResourceId);
                Assert.Equal(Field(served[a.Id], subject), a.Subject);
                Assert.Equal(Field(served[a.Id], location), a.Location);
            }
        }

        /// <summary>
        /// Like the rows above, but with the saved Campo1 and Campo2 settings in place of a view.
        /// </summary>
        [Theory]
        [InlineData("giulia.neri", "Nome1", "Luogo2", "ff1172bc", "ID3", "TecniciPartecipanti", "Ubicazione")]
        [InlineData("mario.rossi", "Auto1", "Attività2", "ff1172bc", "ID3", "Macchina", "Descrizione")]
        [InlineData("mario.rossi", "Nome1", "Luogo2", "ffdca86c", "ID5", "Descrizione", "Ubicazione")]
        [InlineData("giulia.neri", "Nome1", "Luogo2", "ff252850", "ID6", "Descrizione", "TecniciPartecipanti")]
        [InlineData("mario.rossi", "Nome1", "Altro", "ff1172bc", "ID3", "Ubicazione", "Macchina")]
        public void Calendar_Personale_UsesTheSavedSettings(string user, string campo1, string campo2, string colour, string resource, string subject, string location)
        {
            // Campo1 and Campo2 are stored as the previous run's properties, so the page starts
            // with these display settings.
            var page = Open(user, user.Split('.')[1] + "2026", "Personale", new Dictionary<string, object> { ["Campo1"] = campo1, ["Campo2"] = campo2 });

            var served = Month(0, 0, "Tutti", DateTime.Today).ToDictionary(a => a.Id);
            var shown = Shown(page).Where(a => a.Color.Name == colour).ToList();
            Assert.NotEmpty(shown);
            foreach (var a in shown)
            {
                Assert.Equal(resource, a.ResourceId);
                Assert.Equal(subject == null ? null : Field(served[a.Id], subject), a.Subject);
                Assert.Equal(Field(served[a.Id], location), a.Location);
            }
        }

        [Fact]
        public void Calendar_Aggiorna_ReloadsFromTheService()
        {
            var page = Open("giulia.neri", "neri2026", "Personale");
            // 06:00 on the first day of the current month, lasting one hour, so it falls in the
            // month the page has loaded.
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 6, 0, 0);
            Assert.True(new CreaAppuntamentoViewModel().PostAppuntamento(new TestInfragistics.Model.CreaAppuntamento
            {
                IdCliente = 1, Descrizione = "Sopralluogo", DataInizio = start, DataFine = start.AddHours(1), idMotivo = 1,
                idTecnico = new List<IdTecnico> { new IdTecnico { idTecnico = 104, idUtente = 4 } }
            }));
            // Created after the first load, the appointment stays absent until the reload.
            Assert.DoesNotContain(Shown(page), a => a.Descrizione == "Sopralluogo");

            Refresh(page);

            Assert.Contains(Shown(page), a => a.Descrizione == "Sopralluogo");
        }

        /// <summary>
        /// With 12 the month matches today's but is a year on, so only a correct year sent to the
        /// service gives the expected ids.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(12)]
        public void Calendar_AnotherMonth_IsWhatTheNextReloadAsksFor(int months)
        {
            var page = Open("mario.rossi", "rossi2026", "Personale");
            Show(page);
            var next = DateTime.Today.AddMonths(months);

            // Changing the date does not reload by itself: the next line still expects this
            // month's ids, and only after Refresh come the ids of the chosen month.
            page.FindByName<XamScheduler>("scheduler").SelectedDate = next;
            Assert.Equal(Month(1, 101, "Personale", DateTime.Today).Select(a => a.Id), Shown(page).Select(a => a.Id));
            Refresh(page);

            Assert.Equal(Month(1, 101, "Personale", next).Select(a => a.Id), Shown(page).Select(a => a.Id));
        }

        [Fact]
        public void Details_TapOnAnAppointment_ShowsThem()
        {
            var page = Open("mario.rossi", "rossi2026", "Tutti");
            Show(page);
            // The first appointment with idMotivo 1 that starts this month, so its day is in the
            // month shown.
            var app = Shown(page).First(a => a.idMotivo == 1 && a.Start.Month == DateTime.Today.Month);

            TapOn(page, app);

            var alert = WaitAlert();
            Assert.Equal(app.Descrizione, alert.Title);
            // One line per field, each ending with a newline, the last included.
            Assert.Equal("Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nUbicazione: " + app.Ubicazione + "\nMacchina: " + app.Macchina + "\nTecnici: " + app.TecniciPartecipanti + "\n", alert.Message);
        }

        /// <summary>
        /// Only for luca.bianchi in Settore does the tap push Convalida, whose Motivo label shows
        /// the description; the other rows give an alert whose message has no Ubicazione line.
        /// </summary>
        [Theory]
        [InlineData("luca.bianchi", "Settore", true)]
        [InlineData("mario.rossi", "Settore", false)]
        [InlineData("luca.bianchi", "Tutti", false)]
        public void Details_AbsenceInSettoreForTheManager_OpensTheValidation(string user, string view, bool validation)
        {
            var page = Open(user, user.Split('.')[1] + "2026", view);
            // The page is wrapped so that a page it pushes becomes nav.CurrentPage.
            var nav = new NavigationPage(page);
            Show(nav);
            // The first appointment this month whose idMotivo is 2, 5 or 11.
            var absence = Shown(page).First(a => (a.idMotivo == 2 || a.idMotivo == 5 || a.idMotivo == 11) && a.Start.Month == DateTime.Today.Month);

            TapOn(page, absence);

            if (validation)
                Assert.Equal(absence.Descrizione, WaitFor(() => nav.CurrentPage as TestInfragistics.Views.Convalida).FindByName<Label>("Motivo").Text);
            else
                Assert.DoesNotContain("Ubicazione", WaitAlert().Message);
            // No alert is left over: none in the validation case, and only the one already taken
            // otherwise.
            Assert.Empty(Alerts);
        }

        [Fact]
        public void Settings_FromThePersonalCalendar_ChangeWhatItShows()
        {
            var page = Open("mario.rossi", "rossi2026", "Personale");
            var nav = new NavigationPage(page);

            ((IMenuItemController)page.ToolbarItems.First(t => t.Text == "Example Item")).Activate();
            // The toolbar item "Example Item" pushes the settings page onto nav.
            var options = WaitFor(() => nav.CurrentPage as OptionsCheck);
            options.FindByName<Plugin.InputKit.Shared.Controls.RadioButton>("Attività1").IsChecked = true;
            // Saving with Attività1 checked makes a menu the main page again, whose calendar must
            // then use Descrizione as the subject of the appointments coloured ff1172bc.
            Click(options, "Salva");

            var menu = WaitFor(() => Application.Current.MainPage as MasterMenu);
            var shown = Shown((MainPage)((NavigationPage)menu.Detail).CurrentPage).Where(a => a.Color.Name == "ff1172bc").ToList();
            Assert.NotEmpty(shown);
            Assert.All(shown, a => Assert.Equal(a.Descrizione, a.Subject));
        }
    }
}
