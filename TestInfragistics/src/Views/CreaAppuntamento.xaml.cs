/*
 * Form page for creating an appointment. The constructor fills the customer, car and technician
 * lists from InfoCreazioneAppuntamentoViewModel, then watches the four date and time pickers and
 * reloads the car list whenever the period changes. Tapping a technician flips its check image,
 * which also marks it as chosen. The button checks the required pickers, shows a loading indicator
 * and hands over to SalvaAsync, which posts the appointment and on success replaces the main page
 * with the menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using TestInfragistics.Menu;
using TestInfragistics.Model;
using TestInfragistics.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TestInfragistics.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreaAppuntamento : ContentPage
    {
        /// <summary>
        /// The image name doubles as the selection state: a technician counts as chosen when its
        /// CheckboxImage equals Checked.
        /// </summary>
        const string Checked = "checked.png";
        const string Unchecked = "unchecked.png";

        Utente ut;
        string username;
        List<ListModel> tecnici = new List<ListModel>();

        public CreaAppuntamento(Utente ut, string username)
        {
            this.ut = ut;
            this.username = username;
            Title = "Crea appuntamento";
            InitializeComponent();

            InfoAppointmentMain info = new InfoCreazioneAppuntamentoViewModel().InfoCreazioneAppuntamento();
            // With no info or no customers, only an alert is shown and the pickers and technician
            // list stay empty.
            if (info == null || info.cliente == null)
            {
                DisplayAlert(Title, "Riscontrati problemi di Servizio.", "Ok");
            }
            else
            {
                Cliente.ItemsSource = info.cliente;
                Macchina.ItemsSource = info.macchina;
                Macchina.SelectedIndex = 0;
                foreach (Tecnici t in info.tecnici)
                {
                    tecnici.Add(new ListModel { idTecnico = t.ute_samIdTecnico, idUtente = t.uteId, ItemName = t.uteCognome + " " + t.uteNome, CheckboxImage = Unchecked });
                }
                ListTecnici.ItemsSource = tecnici;
            }

            DataInizio.PropertyChanged += Periodo_PropertyChanged;
            OraInizio.PropertyChanged += Periodo_PropertyChanged;
            DataFine.PropertyChanged += Periodo_PropertyChanged;
            OraFine.PropertyChanged += Periodo_PropertyChanged;
        }

        /// <summary>
        /// Adds the time from one picker to the date from the other, so a date at midnight plus
        /// 09:30 gives that date at 09:30.
        /// </summary>
        DateTime Inizio => DataInizio.Date + OraInizio.Time;
        DateTime Fine => DataFine.Date + OraFine.Time;

        //auto libere nel periodo scelto
        private void Periodo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Pickers raise PropertyChanged for many properties. Only Date and Time changes reload
            // the car list, and each reload preselects the first car again.
            if (e.PropertyName == DatePicker.DateProperty.PropertyName || e.PropertyName == TimePicker.TimeProperty.PropertyName)
            {
                Macchina.ItemsSource = new InfoCreazioneAppuntamentoViewModel().AutoOfDay(Inizio, Fine);
                Macchina.SelectedIndex = 0;
            }
        }

        private void ListTecnici_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ListModel tecnico = e.Item as ListModel;
            tecnico.CheckboxImage = tecnico.CheckboxImage == Checked ? Unchecked : Checked;
            // Setting ItemsSource to null and back makes the ListView rebuild its rows from the
            // same list, so the flipped image is shown.
            ListTecnici.ItemsSource = null;
            ListTecnici.ItemsSource = tecnici;
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            // Only customer and car are required; without them an error shows for 5000 ms and
            // nothing is saved.
            if (Cliente.SelectedItem == null || Macchina.SelectedItem == null)
            {
                UserDialogs.Instance.ShowError("Inserisci i campi mancanti", 5000);
                return;
            }
            UserDialogs.Instance.ShowLoading("Creazione appuntamento...");
            SalvaAsync();
        }

        private async Task SalvaAsync()
        {
            await Task.Delay(1000);
            Model.Cliente cliente = (Model.Cliente)Cliente.SelectedItem;
            int motivo;
            // Motivo text that does not parse as an integer, empty included, gives a null
            // idMotivo, while "12" gives 12; idTecnico receives only the checked entries.
            Model.CreaAppuntamento app = new Model.CreaAppuntamento
            {
                IdCliente = cliente.Id,
                Cliente = cliente.Descrizione,
                DataInizio = Inizio,
                DataFine = Fine,
                idMotivo = int.TryParse(Motivo.Text, out motivo) ? motivo : (int?)null,
                Richiedente = Richiedente.Text,
                Ubicazione = Ubicazione.Text,
                Descrizione = Descrizione.Text,
                IdMacchina = ((Model.Macchina)Macchina.SelectedItem).Id,
                IdUtente = ut.uteId,
                idTecnico = tecnici.Where(t => t.CheckboxImage == Checked).ToList<IdTecnico>()
            };
            // On failure only the loading indicator is hidden, and the form stays as it was filled
            // in.
            if (new CreaAppuntamentoViewModel().PostAppuntamento(app))
            {
                UserDialogs.Instance.HideLoading();
                await DisplayAlert(Title, "Appuntamento creato con successo", "Ok");
                Application.Current.MainPage = new MasterMenu(ut, "Personale", username);
            }
            else
            {
                UserDialogs.Instance.HideLoading();
            }
        }
    }
}
