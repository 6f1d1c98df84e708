/*
 * Checks start-up, login and the master menu by driving the real pages through AppHost. NewApp
 * starts the application with seeded Properties, LogIn reaches a MasterMenu, Click and Tap
 * simulate input, and dialogs and loading changes are read as logged text lines. Remembered
 * credentials travel through Properties: the login page reads them at start and Login writes or
 * clears them. SendSleep followed by Restart shows which values survive a new start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TestInfragistics.Menu;
using TestInfragistics.Views;
using Xamarin.Forms;
using Xunit;
using static App.Tests.AppHost;

namespace App.Tests
{
    // Start, log in and the menu.
    public class LoginMenuTests
    {
        [Fact]
        public void Start_OpensLoginWithRememberedCredentials()
        {
            // Seeded Username and Password fill both entries and tick the remember box.
            var app = NewApp(new Dictionary<string, object> { ["Username"] = "mario.rossi", ["Password"] = "rossi2026" });

            var login = Assert.IsType<Login>(app.MainPage);
            Assert.Equal("mario.rossi", login.FindByName<Entry>("Username").Text);
            Assert.Equal("rossi2026", login.FindByName<Entry>("Password").Text);
            Assert.True(login.FindByName<CheckBox>("CheckboxRemember").IsChecked);
        }

        [Fact]
        public void Start_WithClearedCredentials_LeavesFieldsEmpty()
        {
            // Empty stored strings count as no credentials: the entry text stays null rather than
            // empty, and the box is unticked.
            var login = NewApp(new Dictionary<string, object> { ["Username"] = "", ["Password"] = "" }).MainPage;

            Assert.Null(login.FindByName<Entry>("Username").Text);
            Assert.False(login.FindByName<CheckBox>("CheckboxRemember").IsChecked);
        }

        [Fact]
        public void LogIn_OpensMenuWithNameEmailAndDate()
        {
            var menu = LogIn("mario.rossi", "rossi2026");

            Assert.Equal("Personale", menu.Title);
            Assert.Equal("Rossi Mario", menu.FindByName<Label>("Name").Text);
            Assert.Equal("mario.rossi@example.com", menu.FindByName<Label>("Email").Text);
            // The date label uses the Italian culture with the dd MMMM yyyy pattern: a two-digit
            // day, the full month name and the year.
            Assert.Equal(DateTime.Today.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("it")), menu.FindByName<Label>("Hour").Text);
            Assert.Equal("Personale", ((NavigationPage)menu.Detail).CurrentPage.Title);
            // The loading indicator must be hidden once login has finished.
            WaitLine("loading hidden");
        }

        [Theory]
        [InlineData("mario.rossi", "", "Inserisci i campi mancanti")]
        [InlineData("mario.rossi", "sbagliata", "Username o password errati.")]
        [InlineData("paolo.galli", "galli2026", "Utente Bloccato o Disattivato.")]
        [InlineData("sara.conti", "conti2026", "Utente Bloccato o Disattivato.")]
        public void LogIn_Refused_ShowsTheErrorAndStaysOnLogin(string user, string password, string error)
        {
            // Cases: an empty password fails the missing-fields check and a wrong password fails
            // the credential check. Two accounts are refused as blocked or deactivated. In every
            // case the same Login instance stays the main page.
            var login = NewApp().MainPage;
            login.FindByName<Entry>("Username").Text = user;
            login.FindByName<Entry>("Password").Text = password;

            Click(login, "Login");

            Assert.Equal("error dialog: " + error, WaitLine("error dialog: "));
            Assert.Same(login, Application.Current.MainPage);
        }

        [Theory]
        [InlineData(true, "mario.rossi")]
        [InlineData(false, null)]
        public void LogIn_RememberMe_StoresOrClearsTheCredentials(bool remember, string remembered)
        {
            // Properties start with other values, so the test shows that Login overwrites them or
            // clears them.
            var app = NewApp(new Dictionary<string, object> { ["Username"] = "x", ["Password"] = "y" });
            var login = app.MainPage;
            login.FindByName<Entry>("Username").Text = "mario.rossi";
            login.FindByName<Entry>("Password").Text = "rossi2026";
            login.FindByName<CheckBox>("CheckboxRemember").IsChecked = remember;

            Click(login, "Login");
            WaitFor(() => Application.Current.MainPage as MasterMenu);
            // Xamarin.Forms persists Application.Properties when the app goes to sleep, so
            // SendSleep must come before Restart for the saved values to be seen.
            app.SendSleep();

            var next = Restart().MainPage;
            // With remember off the restarted entry is null, which matches the behaviour when
            // stored credentials are empty.
            Assert.Equal(remembered, next.FindByName<Entry>("Username").Text);
            Assert.Equal(remember, next.FindByName<CheckBox>("CheckboxRemember").IsChecked);
        }

        [Theory]
        [InlineData("mario.rossi", "rossi2026", "Personale,Settore,Tutti,Chiamate,Crea appuntamento")]
        [InlineData("anna.verdi", "verdi2026", "Personale,Tutti,Chiamate,Crea appuntamento")]
        public void Menu_ItemsByRole(string user, string password, string items)
        {
            var menu = LogIn(user, password);

            var list = menu.FindByName<ListView>("ListMenu");
            // Menu items are compared in order. Settore appears only for some users, so the rows
            // differ by role.
            Assert.Equal(items, string.Join(",", list.ItemsSource.Cast<MasterMenu.Menu>().Select(m => m.Title)));
        }

        [Theory]
        [InlineData("Chiamate", typeof(TestCall), "Chiamate")]
        [InlineData("Crea appuntamento", typeof(CreaAppuntamento), "Crea appuntamento")]
        [InlineData("Tutti", typeof(TestInfragistics.MainPage), "Tutti")]
        [InlineData("Settore", typeof(TestInfragistics.MainPage), "Settore")]
        public void Menu_ItemOpensItsPage(string item, Type page, string title)
        {
            var menu = LogIn("mario.rossi", "rossi2026");
            // The master is opened first so the test can check that choosing an item closes it
            // again.
            menu.IsPresented = true;

            Tap(menu.FindByName<ListView>("ListMenu"), m => ((MasterMenu.Menu)m).Title == item);

            // Each item must produce a page of the given type and title. Tutti and Settore both
            // open MainPage and differ only in title.
            WaitFor(() => ((NavigationPage)menu.Detail).CurrentPage is Page p && p.GetType() == page && p.Title == title ? p : null);
            Assert.False(menu.IsPresented);
        }

        [Fact]
        public void Menu_LogOut_ReturnsToLogin()
        {
            var menu = LogIn("mario.rossi", "rossi2026");

            // The main page is a Login right after Click returns, so no wait is used.
            Click(menu.Master, "Log Out");

            Assert.IsType<Login>(Application.Current.MainPage);
        }
    }
}
