/*
 * Shows a user's service calls in a tabbed page with three lists, Personale, Settore and Totali,
 * each with a count badge. The constructor reads the technician id from the user, turns three
 * counts into badge text, drops tabs by role and loads the first list. The shared titolo field
 * decides which set ChargeList asks ChiamateViewModel for, so every reload first sets titolo to
 * the matching tab's Title. Switching tabs, pulling to refresh and the three text filters on
 * Totali all rebuild their list through ChargeList. The Totali filters also rewrite CountTotal and
 * re-bind that tab's badge.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TestInfragistics.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;
using System.Linq;
using TestInfragistics.ViewModel;
using Acr.UserDialogs;
using Plugin.Badge.Abstractions;

namespace TestInfragistics.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestCall : TabbedPage
    {
        /// <summary>
        /// Technician id taken from the user in the constructor; ChargeList passes it to every
        /// query.
        /// </summary>
        int IdAss;
        /// <summary>
        /// Category passed with IdAss to GetChiamate; it starts as the constructor argument and is
        /// then set to the current tab's Title before each reload.
        /// </summary>
        string titolo;
        public Utente ut;
        /// <summary>
        /// Replaced with a fresh list on every ChargeList call, so it always holds the most
        /// recently loaded set, filtered or not.
        /// </summary>
        public IList<ListViewModelCall> calls { get; private set; }
        /// <summary>
        /// Badge text for the tab counts; stays null when the count is zero.
        /// </summary>
        public string CountPersonal { get; set; }
        public string CountSector { get; set; }
        public string CountTotal { get; set; }
        /// <summary>
        /// Parameterless constructor that sets no fields and does not run InitializeComponent, so
        /// the named lists and tabs are never created.
        /// </summary>
        public TestCall()
        {

        }
        /// <summary>
        /// Both ut and Titolo are needed: ut supplies the id and role flags, and Titolo picks the
        /// first list loaded.
        /// </summary>
        public TestCall(Utente ut,string Titolo)
        {
            //ottengo id tecnico

            IdAss = ut.ute_samIdTecnico;
            titolo = Titolo;
            this.ut = ut;
            // Badge text follows one rule for all three counts: above 999 it becomes "999+", zero
            // becomes null, and 1 to 999 is the number as text. For example, 1500 gives "999+" and
            // 42 gives "42". A negative count matches no branch and leaves the property null.
            CounterCallViewModel Counter = new CounterCallViewModel();
            int countP = Counter.getCount(IdAss, "Personale");
            int countS = Counter.getCount(IdAss, "Settore");
            int countT = Counter.getCount(IdAss, "Totali");
            if (countP > 999)
            {
                CountPersonal = "999+";
            }
            else if (countP == 0)
            {
                CountPersonal = null;
            }
            else if (countP > 0 && countP <= 999)
            {
                CountPersonal = countP.ToString();
            }
            if (countS > 999)
            {
                CountSector = "999+";
            }
            else if (countS == 0)
            {
                CountSector = null;
            }
            else if (countS > 0 && countS <= 999)
            {
                CountSector = countS.ToString();
            }
            if (countT > 999)
            {
                CountTotal = "999+";
            }
            else if (countT == 0)
            {
                CountTotal = null;
            }
            else if (countT > 0 && countT <= 999)
            {
                CountTotal = countT.ToString();
            }

            // Must run before ChargeList and the tab removals, because those use ContentSettore,
            // ContentTotali and the lists that InitializeComponent creates.
            InitializeComponent();

            //Carico la prima pagina Di list view --> Personale

            ChargeList();

            // Administrators lose the Settore tab, so Totali moves to child position 1; this is
            // why the badge code later picks index 1 for them.
            if (ut.amministratore == true)
            {
                this.Children.Remove(ContentSettore);
            }
            // Users who are neither administrator nor responsabile lose the Totali tab, so its
            // refresh and filters cannot be reached by them.
            if (ut.amministratore == false && ut.responsabile == false)
            {
                this.Children.Remove(ContentTotali);
            }
            this.Title = "Chiamate";
            // Set after the counts and ChargeList, so the CountPersonal, CountSector and
            // CountTotal bindings read values that are already filled.
            this.BindingContext = this;
            //richiamo la funzione che mi richiama il cambio title della toolbar quando cambio pagina ( personale, settore)
            CurrentPageChanged += CurrentPageHasChanged;

        }

        /// <summary>
        /// Matches on the Title of the newly selected tab. The toolbar is cleared on every switch
        /// and rebuilt only for Totali, so the filter items appear on that tab alone and are not
        /// added twice on repeat visits.
        /// </summary>
        private void CurrentPageHasChanged(object sender, EventArgs e)
        {
            var tabbedPage = (TabbedPage)sender;
            if (tabbedPage.CurrentPage.Title == "Personale")
            {
                //aggiorno titolo toolbar con valore della nuova pagina
                titolo = ContentPersonale.Title;
                //ricarica la lista con il valore proveniente dalla toolbar
                ListPersonale.ItemsSource = ChargeList();
                // rimuove l'ultima toolbar creata dalla toolbar
                base.ToolbarItems.Clear();
            }
            else if (tabbedPage.CurrentPage.Title == "Settore")
            {
                //aggiorno titolo toolbar con valore della nuova pagina
                titolo = ContentSettore.Title;
                //ricarica la lista con il valore proveniente dalla toolbar
                ListSettore.ItemsSource = ChargeList();
                // rimuove l'ultima toolbar creata dalla toolbar
                base.ToolbarItems.Clear();
            }
            else if (tabbedPage.CurrentPage.Title == "Totali")
            {
                //aggiorno titolo toolbar con valore della nuova pagina
                titolo = ContentTotali.Title;
                //ricarica la lista con il valore proveniente dalla toolbar
                ListTotali.ItemsSource = ChargeList();
                // rimuove l'ultima toolbar creata dalla toolbar
                base.ToolbarItems.Clear();
                //aggiungo 3 nuove toolbar
                BuildBar();
            }
        }
        //funzione caricamento lista
        private List<ListViewModelCall> ChargeList()
        {
            // Calls GetChiamate with the current IdAss and titolo, so set titolo before calling
            // this. Each Chiamata becomes a ListViewModelCall in calls, which is also returned.
            ChiamateViewModel ca = new ChiamateViewModel();

            List<Chiamata> ca2 = ca.GetChiamate(IdAss, titolo).ToList<Chiamata>();

            Color ColorStatus;

            ObservableCollection<String> DescrizioneChiamata = new ObservableCollection<String>();
            ObservableCollection<String> Ente = new ObservableCollection<String>();
            ObservableCollection<String> Contratto = new ObservableCollection<String>();
            ObservableCollection<String> Cliente = new ObservableCollection<String>();
            ObservableCollection<DateTime> Data = new ObservableCollection<DateTime>();
            ObservableCollection<String> tipoChiamata = new ObservableCollection<String>();
            calls = new List<ListViewModelCall>();
            
            foreach (Chiamata t in ca2)
            {
                DescrizioneChiamata.Add(t.Descrizione);
                Ente.Add(t.Cliente);
                Contratto.Add(t.Richiedente);
                Cliente.Add(t.Stato);
                Data.Add(t.DataSegnalazione);
                tipoChiamata.Add(t.tipoSoftware);

                // A status id of 2 gives orange; every other status gives green.
                if (t.IdStato == 2)
                    ColorStatus = Color.Orange;
                else
                    ColorStatus = Color.Green;

                // Ente is upper-cased and Richiedente and Descrizione are trimmed. A null Cliente,
                // Richiedente or Descrizione throws here, and that aborts the whole load.
                calls.Add(new ListViewModelCall { Id = t.Id, Stato = t.Stato, Color = ColorStatus, Ente = t.Cliente.ToUpper(), Richiedente = t.Richiedente.Trim(), Descrizione = t.Descrizione.Trim(), DataSegnalazione = t.DataSegnalazione, DataScadenza = t.DataScadenza, tipoSoftware = t.tipoSoftware, EmailRichiedente = t.EmailRichiedente, Telefono = t.Telefono, NomeTecnico = t.NomeTecnico, CognomeTecnico = t.CognomeTecnico });

            }

            return (calls as List<ListViewModelCall>);

        }

        /// <summary>
        /// Shows the tapped call's details in an alert titled with its Ente. This Personale version
        /// leaves out service type and assignee, which the Settore and Totali versions include. The
        /// date uses the current culture's default format.
        /// </summary>
        private void ListPersonale_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListViewModelCall call = e.Item as ListViewModelCall;
            DisplayAlert(call.Ente, "ID TICKET: \n" + call.Id.ToString() + "\nRICHIESTA: \n" + call.Descrizione + "\nRICHIEDENTE: \n" + call.Richiedente + "\nDATA SEGNALAZIONE: \n" + call.DataSegnalazione.ToString() + "\nEMAIL RICHIEDENTE: \n" + call.EmailRichiedente + "\nTELEFONO: \n" + call.Telefono + "\n", "Ok");
        }

        /// <summary>
        /// Reloads with the current titolo and then calls EndRefresh so the pull-to-refresh spinner
        /// stops.
        /// </summary>
        private void ListPersonale_Refreshing(object sender, EventArgs e)
        {
            this.ListPersonale.ItemsSource = ChargeList();
            ListPersonale.EndRefresh();
        }

        /// <summary>
        /// Same alert as for Personale, with TIPO SERVIZIO and ASSEGNATARIO (technician name and
        /// surname) added.
        /// </summary>
        private void ListSettore_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListViewModelCall call = e.Item as ListViewModelCall;
            DisplayAlert(call.Ente, "ID TICKET: \n" + call.Id.ToString() + "\nRICHIESTA: \n" + call.Descrizione + "\nRICHIEDENTE: \n" + call.Richiedente + "\nDATA SEGNALAZIONE: \n" + call.DataSegnalazione.ToString() + "\nTIPO SERVIZIO: \n" + call.tipoSoftware + "\nEMAIL RICHIEDENTE: \n" + call.EmailRichiedente + "\nTELEFONO: \n" + call.Telefono + "\nASSEGNATARIO: \n" + call.NomeTecnico + " " + call.CognomeTecnico, "Ok");
        }

        private void ListSettore_Refreshing(object sender, EventArgs e)
        {
            this.ListSettore.ItemsSource = ChargeList();
            ListSettore.EndRefresh();
        }

        private void ListTotali_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListViewModelCall call = e.Item as ListViewModelCall;
            DisplayAlert(call.Ente, "ID TICKET: \n" + call.Id.ToString() + "\nRICHIESTA: \n" + call.Descrizione + "\nRICHIEDENTE: \n" + call.Richiedente + "\nDATA SEGNALAZIONE: \n" + call.DataSegnalazione.ToString() + "\nTIPO SERVIZIO: \n" + call.tipoSoftware + "\nEMAIL RICHIEDENTE: \n" + call.EmailRichiedente + "\nTELEFONO: \n" + call.Telefono + "\nASSEGNATARIO: \n" + call.NomeTecnico + " " + call.CognomeTecnico, "Ok");
        }

        /// <summary>
        /// Unlike the constructor, this sets CountTotal to the exact list size with no "999+" cap;
        /// for example, 1500 calls gives "1500".
        /// </summary>
        private void ListTotali_Refreshing(object sender, EventArgs e)
        {
            List<ListViewModelCall> chiamate= ChargeList();
            this.ListTotali.ItemsSource = chiamate;
            CountTotal = chiamate.Count().ToString();
            // Administrators have Totali at child index 1 after Settore is removed; for other
            // users who can reach this tab, both earlier tabs remain and Totali is at index 2.
            // CountTotal is a plain property that raises no change notice, so the binding is set
            // again to make the badge show the new value.
            if (ut.amministratore == false)
            {
                this.GetChildPageWithBadge(2).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
            }
            else
            {
                this.GetChildPageWithBadge(1).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
            }
            ListTotali.EndRefresh();
        }
        //funzione che mi crea la nuova toolbar quando cambio pagina
        private void BuildBar()
        {
            //Toolbar Filtro per Ente
            ToolbarItem myNewMenuItem = new ToolbarItem
            {
                Text = "Filtra per ente",
                Order = ToolbarItemOrder.Secondary,
                Priority = 0
            };
            myNewMenuItem.Clicked += OnItemClicked;
            this.ToolbarItems.Add(myNewMenuItem);

            //Toolbar Filtro per Richiedente
            ToolbarItem MenuItemContratto = new ToolbarItem
            {
                Text = "Filtra per richiedente",
                Order = ToolbarItemOrder.Secondary,
                Priority = 0
            };
            MenuItemContratto.Clicked += ClienteOnItemClicked;
            this.ToolbarItems.Add(MenuItemContratto);

            //Toolbar Filtro per oggetto chiamata
            ToolbarItem MenuItemCliente = new ToolbarItem
            {
                Text = "Filtra per oggetto chiamata",
                Order = ToolbarItemOrder.Secondary,
                Priority = 0
            };
            MenuItemCliente.Clicked += OggettoOnItemClicked;
            this.ToolbarItems.Add(MenuItemCliente);
        }
        //funzione che mi gestisce il filtro per Ente nella lista Totali
        async void OnItemClicked(object sender, EventArgs e)
        {
            var mi = ((ToolbarItem)sender);
            try
            {
                await EnteFiltroAsync();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Errore", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Asks for a search text with a dialog from Acr.UserDialogs. Cancel or blank input changes
        /// nothing. Otherwise the full Totali set is reloaded, so filters do not stack on a
        /// previous result, and calls whose Ente contains the text are kept, ignoring case. For
        /// example, "ros" matches an Ente of "ROSSI SPA".
        /// </summary>
        private async Task EnteFiltroAsync()
        {
            var result = await UserDialogs.Instance.PromptAsync(new PromptConfig
            {
                InputType = InputType.Name,
                OkText = "Cerca",
                CancelText = "Annulla",
                Title = "Filtra per Ente",
            });
            if (result.Ok && !string.IsNullOrWhiteSpace(result.Text))
            {
                // Resets titolo to the Totali title so the reload fetches the Totali set, whatever
                // titolo held before.
                titolo = ContentTotali.Title;
                List<ListViewModelCall> chiamate = ChargeList();
                List<ListViewModelCall> chiamatefinal = new List<ListViewModelCall>();

                foreach (ListViewModelCall c in chiamate)
                {
                    if (c.Ente.ToLower().Contains(result.Text.ToLower()))
                    {
                        chiamatefinal.Add(c);
                    }
                }                
                this.ListTotali.ItemsSource = chiamatefinal;
                // The badge shows the number of matches, not the full total, until the list is
                // refreshed or filtered again.
                CountTotal = chiamatefinal.Count().ToString();
                if (ut.amministratore == false)
                {
                    this.GetChildPageWithBadge(2).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                else
                {
                    this.GetChildPageWithBadge(1).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                // Assigns the page as its own binding context again after the filtered list and
                // count are in place.
                this.BindingContext = this;

            }

        }

        //funzione che mi gestisce il filtro per Richiedente nella lista Totali
        async void ClienteOnItemClicked(object sender, EventArgs e)
        {
            try
            {
                await ClienteFiltroAsync();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Errore", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Same flow as the Ente filter, but it compares the text with Richiedente, which
        /// ChargeList has already trimmed.
        /// </summary>
        private async Task ClienteFiltroAsync()
        {
            var result = await UserDialogs.Instance.PromptAsync(new PromptConfig
            {
                InputType = InputType.Name,
                OkText = "Cerca",
                CancelText = "Annulla",
                Title = "Filtra per Richiedente",
            });
            if (result.Ok && !string.IsNullOrWhiteSpace(result.Text))
            {
                titolo = ContentTotali.Title;
                List<ListViewModelCall> chiamate = ChargeList();
                List<ListViewModelCall> chiamatefinal = new List<ListViewModelCall>();

                foreach (ListViewModelCall c in chiamate)
                {
                    // The match is a case-insensitive substring test made by lower-casing both
                    // sides.
                    if (c.Richiedente.ToLower().Contains(result.Text.ToLower()))
                    {
                        chiamatefinal.Add(c);
                    }
                }
                this.ListTotali.ItemsSource = chiamatefinal;
                CountTotal = chiamatefinal.Count().ToString();
                if (ut.amministratore == false)
                {
                    this.GetChildPageWithBadge(2).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                else
                {
                    this.GetChildPageWithBadge(1).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                this.BindingContext = this;

            }

        }

        //funzione che mi gestisce il filtro per Oggetto nella lista Totali
        async void OggettoOnItemClicked(object sender, EventArgs e)
        {
            var mi = ((ToolbarItem)sender);
            try
            {
                await OggettoFiltroAsync();
            }
            catch (Exception ex)
            {
                await DisplayAlert("Errore", ex.Message, "Ok");
            }
        }
        /// <summary>
        /// Same flow as the other filters, but it matches on Descrizione, the call's subject, which
        /// ChargeList has already trimmed.
        /// </summary>
        private async Task OggettoFiltroAsync()
        {
            var result = await UserDialogs.Instance.PromptAsync(new PromptConfig
            {
                InputType = InputType.Name,
                OkText = "Cerca",
                CancelText = "Annulla",
                Title = "Filtra per Oggetto della chiamata",
            });
            if (result.Ok && !string.IsNullOrWhiteSpace(result.Text))
            {
                titolo = ContentTotali.Title;
                List<ListViewModelCall> chiamate = ChargeList();
                List<ListViewModelCall> chiamatefinal = new List<ListViewModelCall>();

                foreach (ListViewModelCall c in chiamate)
                {
                    if (c.Descrizione.ToLower().Contains(result.Text.ToLower()))
                    {
                        chiamatefinal.Add(c);
                    }
                }
                this.ListTotali.ItemsSource = chiamatefinal;
                // As with the other filters, this count is not capped, and a search with no
                // matches sets the badge to "0" rather than null.
                CountTotal = chiamatefinal.Count().ToString();
                if (ut.amministratore == false)
                {
                    this.GetChildPageWithBadge(2).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                else
                {
                    this.GetChildPageWithBadge(1).SetBinding(TabBadge.BadgeTextProperty, "CountTotal");
                }
                this.BindingContext = this;

            }

        }
    }
}
