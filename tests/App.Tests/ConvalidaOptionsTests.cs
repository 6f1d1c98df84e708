/*
 * Tests the appointment validation page (Convalida) and the calendar options page (OptionsCheck)
 * against the scheduling service. Month reads a month of appointments, Absence builds an in-memory
 * absence to hand to the page, and Open starts a fresh app and builds an enabled validation page
 * for one fixed user on the Settore tab. Validation tests toggle the switch, press Convalida, and
 * check the alert, the single posted JSON body, the page that follows and the validation state
 * read back from the service. Options tests check radio selections against
 * Application.Current.Properties, both when saving and when reopening.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Plugin.InputKit.Shared.Controls;
using TestInfragistics.JSONData;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using TestInfragistics.Options;
using TestInfragistics.Views;
using Xamarin.Forms;
using RadioButton = Plugin.InputKit.Shared.Controls.RadioButton;
using Tecnico = TestInfragistics.Model.Tecnico;
using Xunit;
using static App.Tests.AppHost;

namespace App.Tests
{
    // The validation page and the calendar's settings page.
    public class ConvalidaOptionsTests
    {
        /// <summary>
        /// User, technician and tip=Tutti are fixed here, so only the year and month vary, always
        /// with day 1.
        /// </summary>
        static List<Appuntamenti> Month(DateTime month) =>
            Get<JSONAppuntamento>("http://scheduling.example/api/Appuntamento/GetAppuntamentoTecnico?u=2&t=102&tip=Tutti&year=" + month.Year + "&month=" + month.Month + "&day=1").appuntamenti;

        // An absence of the service, shown as starting at start.
        static Appuntamento Absence(int id, DateTime start, bool? validato) => new Appuntamento
        {
            Id = id, Descrizione = "Ferie", Start = start, End = start.AddHours(9), TecniciPartecipanti = "Rossi Mario",
            Tecnico = new List<Tecnico> { new Tecnico { IdTecnico = 101, IdUtente = 1 } }, Validato = validato, idMotivo = 2
        };

        /// <summary>
        /// NewApp runs first so each page gets a new Application with fresh Properties. The page
        /// receives today's year and month with day 1, and Enable is applied before it is returned.
        /// </summary>
        static Convalida Open(Appuntamento app)
        {
            NewApp();
            var page = new Convalida(app, User("luca.bianchi", "bianchi2026"), "Settore", DateTime.Today.Year, DateTime.Today.Month, 1, "luca.bianchi");
            Enable(page);
            return page;
        }

        [Fact]
        public void Validate_PostsTheValidationAndReturnsToTheMenu()
        {
            // Picks the last unvalidated appointment with idMotivo 2, 5 or 11 across this month
            // and next. Last throws if there is none, which fails the test rather than validating
            // nothing.
            var absence = Month(DateTime.Today).Concat(Month(DateTime.Today.AddMonths(1))).Last(a => (a.idMotivo == 2 || a.idMotivo == 5 || a.idMotivo == 11) && a.Validato != true);
            // Reuses the real appointment's id but starts tomorrow with Validato false, which
            // keeps the switch enabled. A second technician is added so the posted technician list
            // holds two entries.
            var app = Absence(absence.Id, DateTime.Today.AddDays(1).AddHours(9), false);
            app.Tecnico.Add(new Tecnico { IdTecnico = 102, IdUtente = 2 });
            var page = Open(app);
            // Posts is cleared after the page opens so that Single below sees only the validation
            // request.
            Posts.Clear();

            page.FindByName<Switch>("switch").IsToggled = true;
            Click(page, "Convalida");

            var alert = WaitAlert();
            Assert.Equal("Validazione appuntamento eseguita con successo", alert.Message);
            // Tecnici is the comma-joined technician ids in list order: 101 from Absence, then 102
            // added above, gives "101,102".
            Assert.Equal("101,102", Newtonsoft.Json.Linq.JObject.Parse(Posts.Single())["Tecnici"].ToString());
            // On success the app returns to a MasterMenu titled with the tab the page was opened
            // with.
            Assert.Equal("Settore", Assert.IsType<MasterMenu>(Application.Current.MainPage).Title);
            // Re-reads the month of the real appointment's DataInizio to confirm the service now
            // reports it as validated.
            Assert.True(Month(absence.DataInizio).Single(a => a.Id == absence.Id).Validato);
            WaitLine("loading hidden");
        }

        [Fact]
        public void Validate_Refused_SaysItFailed()
        {
            var page = Open(Absence(999999, DateTime.Today.AddDays(1).AddHours(9), false));
            page.FindByName<Switch>("switch").IsToggled = true;

            Click(page, "Convalida");

            // A refused validation shows the failure message and ends on the Login page, not on
            // the menu.
            Assert.Equal("Validazione appuntamento fallita", WaitAlert().Message);
            Assert.IsType<TestInfragistics.Views.Login>(Application.Current.MainPage);
        }

        [Theory]
        [InlineData(true, 1, true, false)]
        [InlineData(false, -1, false, false)]
        [InlineData(false, 1, false, true)]
        public void Validate_SwitchRules(bool validato, int days, bool on, bool enabled)
        {
            // Cases: validated and starting tomorrow gives the switch on and locked; unvalidated
            // and starting yesterday gives it off and locked; unvalidated and starting tomorrow
            // gives it off and enabled. The Convalida button starts hidden and follows the switch
            // only when the switch is enabled.
            var page = Open(Absence(1, DateTime.Today.AddDays(days).AddHours(9), validato));
            var @switch = page.FindByName<Switch>("switch");
            var button = page.FindByName<Button>("convalida");

            Assert.Equal(on, @switch.IsToggled);
            Assert.Equal(enabled, @switch.IsEnabled);
            Assert.False(button.IsVisible);
            if (enabled)
            {
                @switch.IsToggled = true;
                Assert.True(button.IsVisible);
                @switch.IsToggled = false;
                Assert.False(button.IsVisible);
            }
        }

        [Fact]
        public void Settings_SaveStoresTheChoicesAndReturnsToTheMenu()
        {
            NewApp();
            var page = new OptionsCheck(User("mario.rossi", "rossi2026"), "Personale", "mario.rossi");
            Enable(page);
            // With nothing saved, the groups default to Luogo1 and Auto2.
            Assert.Equal("Luogo1", page.FindByName<RadioButtonGroupView>("Campo1").SelectedItem);
            Assert.Equal("Auto2", page.FindByName<RadioButtonGroupView>("Campo2").SelectedItem);

            // Checking a radio button selects it within its group. Salva then stores each group's
            // selection under its group name in Application.Current.Properties and returns to the
            // menu.
            page.FindByName<RadioButton>("Attività1").IsChecked = true;
            page.FindByName<RadioButton>("Nome2").IsChecked = true;
            Click(page, "Salva");

            Assert.Equal("Dettagli", WaitAlert().Title);
            Assert.Equal("Personale", Assert.IsType<MasterMenu>(Application.Current.MainPage).Title);
            Assert.Equal("Attività1", Application.Current.Properties["Campo1"]);
            Assert.Equal("Nome2", Application.Current.Properties["Campo2"]);
        }

        [Fact]
        public void Settings_SavedChoicesAreRestored()
        {
            // Properties seeded through NewApp are applied when the page is constructed, both to
            // the radio groups and to inf1 and inf2.
            NewApp(new Dictionary<string, object> { ["Campo1"] = "Auto1", ["Campo2"] = "Luogo2" });

            var page = new OptionsCheck(User("mario.rossi", "rossi2026"), "Personale", "mario.rossi");

            Assert.Equal("Auto1", page.FindByName<RadioButtonGroupView>("Campo1").SelectedItem);
            Assert.Equal("Luogo2", page.FindByName<RadioButtonGroupView>("Campo2").SelectedItem);
            Assert.Equal(("Auto1", "Luogo2"), (page.inf1, page.inf2));
        }
    }
}
