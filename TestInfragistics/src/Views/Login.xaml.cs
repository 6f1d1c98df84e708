/*
 * Prefills the login form from saved application properties, then on button click checks both
 * fields after a one-second delay and calls the view model's login. It saves or clears the
 * remembered credentials and, on success, swaps the main page for the menu.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TestInfragistics.ViewModel;
using TestInfragistics.Model;
using Acr.UserDialogs;
using TestInfragistics.Menu;

namespace TestInfragistics.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : ContentPage
    {
        private UtenteLogin utLog;
        public Login()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);

            // Prefill happens only when both keys exist and the stored username is not empty;
            // ticking the checkbox means the next login keeps saving them.
            if(Xamarin.Forms.Application.Current.Properties.ContainsKey("Username") && Xamarin.Forms.Application.Current.Properties.ContainsKey("Password") && (string)Xamarin.Forms.Application.Current.Properties["Username"] != "" && (string)Xamarin.Forms.Application.Current.Properties["Username"] != "")
            {
                CheckboxRemember.IsChecked = true;
                if (CheckboxRemember.IsChecked)
                {
                    Username.Text = (string)Xamarin.Forms.Application.Current.Properties["Username"];
                    Password.Text = (string)Xamarin.Forms.Application.Current.Properties["Password"];
                }
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Base handling of the button press
            base.OnBackButtonPressed();
            // Exit terminates the process, so back on this page closes the app rather than
            // navigating; returning true marks the press as handled.
            System.Environment.Exit(0);
            return true;
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // GetAsyncUser runs synchronously up to its first await, so the loading dialog below
            // appears while the delay is pending.
            GetAsyncUser();
            UserDialogs.Instance.ShowLoading("Accesso...");
        }

        private async void GetAsyncUser()
        {
            await Task.Delay(1000);
            if (string.IsNullOrEmpty(Username.Text) || string.IsNullOrEmpty(Password.Text))
            {
                UserDialogs.Instance.ShowError("Inserisci i campi mancanti", 5000);
                this.IsBusy = false;
                Stack1.IsVisible = true;
            }
            else
            {
                string user = Username.Text;
                string password = Password.Text;
                LoginViewModel lv = new LoginViewModel();
                UtenteLogin ut = lv.Login(user, password);
                // Credentials are saved or cleared before the login result is checked, so they are
                // written even when the login then fails.
                if (CheckboxRemember.IsChecked)
                {
                    Xamarin.Forms.Application.Current.Properties["Username"] = "";
                    Xamarin.Forms.Application.Current.Properties["Password"] = "";
                    Xamarin.Forms.Application.Current.Properties["Username"] = Username.Text;
                    Xamarin.Forms.Application.Current.Properties["Password"] = Password.Text;
                }
                else if (!CheckboxRemember.IsChecked)
                {
                    Xamarin.Forms.Application.Current.Properties["Username"] = "";
                    Xamarin.Forms.Application.Current.Properties["Password"] = "";
                }
                // A non-null messaggioErrore marks a failed login; the page stays and Stack1 is
                // shown again.
                if (ut.messaggioErrore != null)
                {
                    UserDialogs.Instance.ShowError(ut.messaggioErrore, 5000);
                    this.IsBusy = false;
                    Stack1.IsVisible = true;
                }
                else
                {
                    // Assigning MainPage replaces the root, so going back cannot return to this
                    // page.
                    Application.Current.MainPage = new MasterMenu(ut.utente, "Personale", Username.Text);
                    UserDialogs.Instance.HideLoading();
                }
            }
        }
    }
}
