/*
 * Shows an appointment's participants, description and start and end times on a Xamarin.Forms
 * page, and lets the user validate it with a switch and a confirm button. The constructor decides
 * whether the switch and the button stay usable. A tap shows a loading dialog and starts
 * TransactionConvalidaAsync, which waits a second and then runs PostDataAsync on a worker thread
 * to POST an AppuntamentoLog as JSON. On success, a transaction completion handler replaces the
 * main page with a MasterMenu. The validato field, set by the switch handler, carries the user's
 * choice into the posted record.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestInfragistics.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Convalida : ContentPage
    {
        bool clicked;
        bool validato;
        Appuntamento app;
        Utente ut;
        string titolo;
        string username;

        int year;
        int month;
        int day;

        public Convalida(Appuntamento appuntamento, Utente ut, string title, int year, int month, int day, string username)
        {
            app = appuntamento;
            this.ut = ut;
            titolo = title;
            this.username = username;
            this.year = year;
            this.month = month;
            this.day = day;

            InitializeComponent();

            var toolbarItem = new ToolbarItem();

            if (Application.Current.Properties.ContainsKey("valida"))
            {
                // The cast assumes the stored "valida" value is a bool; any other type throws
                // InvalidCastException.
                @switch.IsToggled = (bool)Application.Current.Properties["valida"];
            }

            NavigationPage.SetHasBackButton(this, true);

            // Each label keeps the prefix text it already has, and the appointment data is
            // appended to it.
            nome.Text = nome.Text + appuntamento.TecniciPartecipanti;
            Motivo.Text = appuntamento.Descrizione;
            init.Text = init.Text + appuntamento.Start.ToString("HH:mm");
            fine.Text = fine.Text + appuntamento.End.ToString("HH:mm");

            // For a validated appointment the two date checks together cover every start time, so
            // the switch is always disabled and the button hidden.
            if (appuntamento.Validato == true)
            {
                @switch.IsToggled = true;
                if (appuntamento.Start <= DateTime.Today)
                {
                    @switch.IsEnabled = false;
                    convalida.IsVisible = false;
                    return;
                }

                if (appuntamento.Start >= DateTime.Today)
                {
                    @switch.IsEnabled = false;
                    convalida.IsVisible = false;
                    return;
                }
            }
            else
            {
                // DateTime.Today is midnight, so only appointments starting at or before today's
                // midnight are locked. For example, one starting yesterday is locked, while one
                // starting today at 09:00 stays editable.
                if (appuntamento.Start <= DateTime.Today)
                {
                    @switch.IsEnabled = false;
                    convalida.IsVisible = false;
                }
            }

        }

        private void switch_Toggled(object sender, ToggledEventArgs e)
        {
            // This value is what PostDataAsync sends as Validato.
            validato = e.Value;

            // The confirm button is shown only while the switch is on.
            if (@switch.IsToggled == false)
            {
                convalida.IsVisible = false;
            }
            else
            {
                convalida.IsVisible = true;
            }
        }

        async Task TransactionConvalidaAsync()
        {
            await Task.Delay(1000);

            try
            {
                // PostDataAsync blocks on the HTTP call, so Task.Run keeps it off the calling
                // thread. It reports network errors as false rather than throwing them.
                bool inviato = await Task.Run(() => PostDataAsync());
                using (System.Transactions.TransactionScope transaction = new System.Transactions.TransactionScope())
                {
                    if (inviato)
                        {
                            // The handler runs when the scope's transaction completes, after
                            // Complete and disposal of the scope. It rebuilds the menu from ut,
                            // titolo and username and makes it the main page.
                            System.Transactions.Transaction.Current.TransactionCompleted +=
                                (Object Sender, System.Transactions.TransactionEventArgs EventArgs) =>
                            {

                                try
                                {
                                    var masterMenu = new MasterMenu(ut, titolo, username);
                                    Application.Current.MainPage = masterMenu;

                                    OnDisappearing();
                                    UserDialogs.Instance.HideLoading();

                                    DisplayAlert(app.Descrizione, "Validazione appuntamento eseguita con successo", "Ok");
                                }
                                catch(Exception ex)
                                {
                                    // The post has already succeeded at this point, so the success
                                    // message is still shown even if the page swap throws.
                                    DisplayAlert(app.Descrizione, "Validazione appuntamento eseguita con successo", "Ok");
                                    UserDialogs.Instance.HideLoading();
                                }
                            };
                            clicked = true;
                            // Complete marks the scope so that disposing it commits, which raises
                            // the handler above.
                            transaction.Complete();
                        }
                        else
                        {
                            // This branch is reached when the server returned a non-success status
                            // or the request threw inside PostDataAsync.
                            DisplayAlert(app.Descrizione, "Validazione appuntamento fallita", "Ok");
                            UserDialogs.Instance.HideLoading();
                        }

                    }


            }
            catch (Exception ex)
            {
                // This catches exceptions from the delay, the Task.Run call or the transaction
                // scope itself.
                DisplayAlert(app.Descrizione, "Validazione appuntamento fallita", "Ok");
                UserDialogs.Instance.HideLoading();
            }
            
        }

        private void convalida_ClickedAsync(object sender, EventArgs e)
        {
            UserDialogs.Instance.ShowLoading("Convalida appuntamento...");

            // The task is not awaited. The loading dialog is hidden later by whichever branch
            // TransactionConvalidaAsync takes.
            TransactionConvalidaAsync();
        }

        /// <summary>
        /// Joins technician IDs with commas, for example IDs 3 and 7 give "3,7". The result is null
        /// when the appointment has no technicians.
        /// </summary>
        private string GetIdTecnici(Appuntamento Rendicontazione)
        {
            string IdTecnici = null;

            foreach (Tecnico item in Rendicontazione.Tecnico)
            {
                IdTecnici = IdTecnici == null ? item.IdTecnico.ToString() : IdTecnici + "," + item.IdTecnico;
            }

            return IdTecnici;
        }

        /// <summary>
        /// Takes the IdUtente of the last technician in the list. It falls back to 0 when the list
        /// is empty or that value is null, so the Value read in PostDataAsync always has a value.
        /// </summary>
        private int? GetIdUtente(Appuntamento Rendicontazione)
        {
            int? IdUtente = 0;

            foreach (Tecnico item in Rendicontazione.Tecnico)
            {
                IdUtente = item.IdUtente;
            }

            if (IdUtente == null)
            {
                IdUtente = 0;
            }

            return IdUtente;
        }

        /// <summary>
        /// Returns true only for a success status code; any exception while building or sending the
        /// request gives false.
        /// </summary>
        private bool PostDataAsync()
        {
            string IdTecnici = GetIdTecnici(app);
            int? IdUtente = GetIdUtente(app);


            try
            {
                
                // Most fields are copied from the appointment and the rest are fixed. Validato
                // comes from the switch, and Utente is "username - surname name".
                AppuntamentoLog rendicontazione = new AppuntamentoLog
                {
                    IdAppuntamento = app.Id,
                    Versione = 0,
                    Inizio = app.Start,
                    Fine = app.End,
                    IdCliente = 24,
                    IdBene = 0,
                    Richiedente = app.TecniciPartecipanti,
                    Attivita = app.Descrizione,
                    Anomalia = null,
                    IdMotivo = 2,
                    IdMacchina = 0,
                    Descrizione = null,
                    InContratto = false,
                    InGaranzia = false,
                    Ubicazione = app.Ubicazione,
                    IdUfficio = null,
                    IdSettore = null,
                    Scadenza = false,
                    Validato = validato,
                    Notificato = false,
                    IdContratto = 0,
                    KmIniziali = null,
                    kmFinali = null,

                    Tecnici = IdTecnici,
                    IdUtente = IdUtente.Value,
                    Utente = username + " - " + ut.uteCognome + " " + ut.uteNome,
                    Operazione = "Modifica",
                    Data = DateTime.Now,
                };

                // Newtonsoft.Json serializes the record into a UTF-8 JSON body.
                var content = new StringContent(JsonConvert.SerializeObject(rendicontazione), Encoding.UTF8, "application/json");

                using (var httpPostClient = new System.Net.Http.HttpClient())
                {
                    // GetAwaiter().GetResult() blocks the worker thread until the response
                    // arrives.
                    var result = httpPostClient.PostAsync("http://servizisam.example/api/Appuntamento/PostConvalida", content).GetAwaiter().GetResult();

                    if (result.IsSuccessStatusCode)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
