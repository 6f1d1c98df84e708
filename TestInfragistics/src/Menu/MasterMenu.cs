/*
 * Builds the post-login side-menu shell. The constructor stores the user and username, fills the
 * header labels and calls MyMenu, which puts a MainPage in the detail pane and binds a menu list
 * that depends on the user's role. A tap goes through ListMenu_ItemTapped into ListMenAsync, which
 * matches the entry's Title text, shows a loading overlay for one second, closes the flyout and
 * swaps in a new detail page. The ut and username fields are passed to every page built here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TestInfragistics.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestInfragistics.Menu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterMenu : MasterDetailPage
    {
        /// <summary>
        /// User handed to each detail page; its amministratore flag decides which menu set is
        /// bound.
        /// </summary>
        Model.Utente ut;
        string username;
        public MasterMenu(Model.Utente ut, string tipologia, string username)
        {
            this.username = username;
            this.ut = ut;
            // Title keeps tipologia and must be set before MyMenu, which passes it to the first
            // MainPage.
            Title = tipologia;
            InitializeComponent();

            // Uppercases the first letter of surname and name, e.g. "rossi" and "mario" give
            // "Rossi Mario"; an empty surname or name throws here because [0] is read first.
            Name.Text = char.ToUpper(ut.uteCognome[0]) + ut.uteCognome.Substring(1) + " " + char.ToUpper(ut.uteNome[0]) + ut.uteNome.Substring(1);
            // Shows today's date with the month name in Italian.
            Hour.Text = DateTime.Today.ToString("dd MMMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("it"));
            Email.Text = ut.uteEmail;
            // Runs after InitializeComponent because it writes to ListMenu, which that call
            // creates.
            MyMenu();

        }

        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            // Returning true marks the back press as handled, so the hardware back button never
            // leaves this page; the base result is ignored.
            return true;
        }

        //crea il menu
        public void MyMenu()
        {
            // The first detail page uses the tipologia title, while menu taps pass fixed section
            // names.
            Detail = new NavigationPage(new MainPage(ut, Title, username));
            // Non-administrators get five entries including Settore; administrators get four,
            // without it.
            if (!ut.amministratore)
            {
                var MenuListData = new List<Menu>();
                MenuListData.Add(new Menu()
                {
                    Title = "Personale",
                    Detail = "Appuntamenti personali",
                    Icon = "personale.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Settore",
                    Detail = "Appuntamenti settore",
                    Icon = "settore.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Tutti",
                    Detail = "Appuntamenti totali",
                    Icon = "totali.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Chiamate",
                    Detail = "Registro chiamate",
                    Icon = "headset.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Crea appuntamento",
                    Detail = "Crea un appuntamento sul SAM",
                    Icon = "edit.png"
                });
                // Each Title must match a literal in ListMenAsync exactly, or tapping it does
                // nothing.
                ListMenu.ItemsSource = MenuListData;
               
            }
            else
            {
                var MenuListData = new List<Menu>();
                MenuListData.Add(new Menu()
                {
                    Title = "Personale",
                    Detail = "Appuntamenti personali",
                    Icon = "personale.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Tutti",
                    Detail = "Appuntamenti totali",
                    Icon = "totali.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Chiamate",
                    Detail = "Registro chiamate",
                    Icon = "headset.png"
                });
                MenuListData.Add(new Menu()
                {
                    Title = "Crea appuntamento",
                    Detail = "Crea un appuntamento sul SAM",
                    Icon = "edit.png"
                });
                ListMenu.ItemsSource = MenuListData;

            }
        }

        /// <summary>
        /// Catching here keeps a failure inside this async void handler; HideLoading clears an
        /// overlay left open if the error came between show and hide.
        /// </summary>
        private async void ListMenu_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var menu = e.Item as Menu;
            try
            {
                await ListMenAsync(menu);
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        //click del menu
        public async Task ListMenAsync(Menu menu)
        {
            // A null item, or a title that matches none of the five branches, leaves the page
            // unchanged.
            if (menu != null && menu.Title != "Logout" && menu.Title == "Personale")
            {
                UserDialogs.Instance.ShowLoading("Caricamento appuntamenti personali...");
                // The overlay stays up for a fixed second before the new page is built.
                await Task.Delay(1000);
                // Closing the flyout lets the new detail page show at once.
                IsPresented = false;
                Detail = new NavigationPage(new MainPage(ut, "Personale", username));
                UserDialogs.Instance.HideLoading();
            } 
            else if (menu != null && menu.Title != "Logout" && menu.Title == "Settore")
            {
                UserDialogs.Instance.ShowLoading("Caricamento appuntamenti settore...");
                await Task.Delay(1000);
                IsPresented = false;
                Detail = new NavigationPage(new MainPage(ut, "Settore", username));
                UserDialogs.Instance.HideLoading();
            }
            else if (menu != null && menu.Title != "Logout" && menu.Title == "Tutti")
            {
                UserDialogs.Instance.ShowLoading("Caricamento appuntamenti totali...");
                await Task.Delay(1000);
                IsPresented = false;
                Detail = new NavigationPage(new MainPage(ut, "Tutti", username));
                UserDialogs.Instance.HideLoading();
            }
            else if (menu != null && menu.Title != "Logout" && menu.Title == "Chiamate")
            {
                UserDialogs.Instance.ShowLoading("Caricamento chiamate...");
                await Task.Delay(1000);
                IsPresented = false;
                // The call log page always gets "Personale", whatever the current section.
                Detail = new NavigationPage(new TestInfragistics.Views.TestCall(ut, "Personale"));
                UserDialogs.Instance.HideLoading();
            }
            else if (menu != null && menu.Title != "Logout" && menu.Title == "Crea appuntamento")
            {
                UserDialogs.Instance.ShowLoading("Caricamento sezione...");
                await Task.Delay(1000);
                IsPresented = false;
                Detail = new NavigationPage(new TestInfragistics.Views.CreaAppuntamento(ut, username));
                UserDialogs.Instance.HideLoading();
            }
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // Replaces the application's root page, so this shell and its detail navigation stack
            // are dropped.
            Application.Current.MainPage = new Views.Login();
        }

        /// <summary>
        /// Item type bound to the list; the icon file names assigned above become ImageSource
        /// values through Xamarin.Forms' implicit string conversion.
        /// </summary>
        public class Menu
        {
            public string Title { get; set; }
            public string Detail { get; set; }
            public ImageSource Icon { get; set; }
        }
    }
}
