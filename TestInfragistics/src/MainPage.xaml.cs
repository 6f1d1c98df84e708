/*
 * Loads the appointments for one day into an Infragistics scheduler and shows details when one is
 * tapped. The constructor stores the user, sets the page title from the chosen view kind, records
 * today's year, month and day, and starts PopulateActivities. PopulateActivities requests the
 * appointments over HTTP and deserializes the JSON. It then maps each item to a
 * Model.Appuntamento, picking a resource, Subject and Location from its Color.Name and the view
 * kind. The year, month and day fields are shared: a scheduler date change updates them, and both
 * the next refresh and the Convalida page read them. On the "Personale" view an extra toolbar item
 * opens OptionsCheck, whose inf1 and inf2 values steer how later loads label appointments.
 */
using System;
using System.Net.Http;
using System.ComponentModel;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.XamarinForms.Controls.Scheduler;
using Xamarin.Forms;
using System.Collections.Generic;
using TestInfragistics.Model;
using System.Collections.ObjectModel;
using TestInfragistics.JSONData;
using Newtonsoft.Json;
using TestInfragistics.Options;
using TestInfragistics.Views;

namespace TestInfragistics
{
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// User passed in by the caller; its uteId and ute_samIdTecnico go into the request query,
        /// and responsabile decides whether "Settore" taps open Convalida.
        /// </summary>
        public Utente ut;
        /// <summary>
        /// Passed unchanged to every OptionsCheck and Convalida page this page creates.
        /// </summary>
        public string username;
        /// <summary>
        /// Date the next load asks for. The constructor sets it to today and
        /// scheduler_SelectedDateChanged moves it, so a refresh after picking another day requests
        /// that day.
        /// </summary>
        public int month;
        public int year;
        public int day;
        /// <summary>
        /// Copy of Title taken in the constructor. ToolbarItem_Clicked reloads with it, so a later
        /// change to Title does not change which view kind is requested.
        /// </summary>
        string titolo;
        /// <summary>
        /// The display choices copied from OptionsCheck. They are only overwritten when both of its
        /// values are non-empty, so otherwise they keep what an earlier load stored, which starts
        /// as null.
        /// </summary>
        string infor1;
        string infor2;
        /// <summary>
        /// Builds the page without InitializeComponent or any data load; every field keeps its
        /// default value.
        /// </summary>
        public MainPage()
        {

        }
        /// <summary>
        /// tipologia is both the page title and the "tip" query value. The checks in
        /// PopulateActivities and the click handler compare it with "Personale", "Tutti" and
        /// "Settore".
        /// </summary>
        public MainPage(Utente ut,string tipologia,string username)
        {
            this.username = username;
            this.ut = ut;
            IsEnabled = true;
            // Hides the navigation bar's back button; together with OnBackButtonPressed this keeps
            // the user on this page.
            NavigationPage.SetHasBackButton(this, false);
            Title = tipologia;
            // Captured before InitializeComponent so the refresh handler reuses the constructor's
            // view kind.
            titolo = Title;
            // Must run before anything touches scheduler or ToolbarItems, since both come from the
            // XAML it loads.
            InitializeComponent();
            // The settings toolbar item exists only on the personal view.
            if (Title=="Personale")
            {
                BuilBar();
            }
            // The date fields must be set before PopulateActivities because it builds the request
            // from them. For example, a page opened on 5 March 2024 asks for year=2024, month=3,
            // day=5.
            DateTime date = DateTime.Now;
            month = date.Month;
            year = date.Year;
            day = date.Day;
            // PopulateActivities is async void, so the constructor returns before the response
            // arrives, and the scheduler stays empty until the data source is assigned.
            PopulateActivities(tipologia);
        }

        /// <summary>
        /// Returning true tells Xamarin.Forms the back press is handled, so the hardware back
        /// button does not pop this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            return true;
        }


        /// <summary>
        /// Fetches and maps one day of appointments, then replaces the scheduler's data source.
        /// Errors in the request, the parsing or the mapping show an "Errore" alert instead of
        /// escaping, because an async void method has no caller to catch them. When the reply is
        /// null, carries messaggioErrore or has no appuntamenti, nothing is assigned and the
        /// scheduler keeps its previous data.
        /// </summary>
        public async void PopulateActivities(string tipologia)
        {
            //risorse
            ObservableCollection<ScheduleResource> resources = new ObservableCollection<ScheduleResource>();
            // The mapping below refers to these resources by position, resources[0] to
            // resources[5], so inserting or reordering entries changes which resource each colour
            // gets. Positions 2 and 5 share the same colour scheme.
            resources.Add(new ScheduleResource("ID1", "Convalidato") { ColorScheme = ScheduleResourceColorScheme.Green });
            resources.Add(new ScheduleResource("ID2", "Non Convalidato") { ColorScheme = ScheduleResourceColorScheme.Red });
            resources.Add(new ScheduleResource("ID3", "Appuntamento") { ColorScheme = ScheduleResourceColorScheme.CornflowerBlue });
            resources.Add(new ScheduleResource("ID4", "Malattia") { ColorScheme = ScheduleResourceColorScheme.HotPink });
            resources.Add(new ScheduleResource("ID5", "Straordinario") { ColorScheme = ScheduleResourceColorScheme.Blue });
            resources.Add(new ScheduleResource("ID6", "Smart Working") { ColorScheme = ScheduleResourceColorScheme.CornflowerBlue });

            // A new OptionsCheck is built on every load just to read its inf1 and inf2 values for
            // this user, title and username.
            OptionsCheck opt = new OptionsCheck(ut, Title, username);
            // Both values must be non-empty to be adopted; if either is empty, infor1 and infor2
            // keep their earlier values.
            if (!string.IsNullOrEmpty(opt.inf1) && !string.IsNullOrEmpty(opt.inf2) && opt.inf1 != null && opt.inf2 != null)
            {
                infor1 = opt.inf1;
                infor2 = opt.inf2;
            }
            try
            {
                // The inner try reports failures from the request, deserialization and mapping;
                // the outer one catches anything thrown by creating or disposing the client.
                using (var client = new HttpClient())
                {
                    try
                    {
                        ObservableCollection<Infragistics.Scheduler.Appointment> activities = new ObservableCollection<Infragistics.Scheduler.Appointment>();
                        // The query carries the user id, the technician id, the view kind and the
                        // current year, month and day fields.
                        string uri = "http://scheduling.example" + "/api/Appuntamento/GetAppuntamentoTecnico?u=" + ut.uteId.ToString() + "&t=" + ut.ute_samIdTecnico.ToString() + "&tip=" + tipologia + "" + "&year=" + year.ToString() + "&month=" + month.ToString() + "&day=" + day.ToString() + "";

                        var response = await client.GetStringAsync(uri);
                        var app = JsonConvert.DeserializeObject<JSONAppuntamento>(response);
                        if (app != null)
                        {
                            if (app.messaggioErrore == null)
                            {
                                if (app.appuntamenti != null)
                                {
                                    int i = 0;
                                    foreach (var s in app.appuntamenti)
                                    {
                                        Model.Appuntamento sc = new Model.Appuntamento();
                                        sc.Id = s.Id;
                                        sc.Macchina = s.Macchina;
                                        sc.Descrizione = s.Descrizione;
                                        sc.Ubicazione = s.Ubicazione;
                                        sc.Validato = s.Validato;
                                        sc.idMotivo = s.idMotivo;
                                        sc.Color = s.Color;
                                        sc.Start = s.DataInizio;
                                        sc.End = s.DataFine;
                                        sc.Location = s.Macchina;
                                        sc.TecniciPartecipanti = s.TecniciPartecipanti;

                                        // The technicians are copied into a new Model.Tecnico
                                        // list, keeping only IdTecnico and IdUtente for each
                                        // entry.
                                        sc.Tecnico = new List<Model.Tecnico>();
                                        foreach (var item in s.Tecnico)
                                        {
                                            Model.Tecnico t = new Model.Tecnico();
                                            t.IdTecnico = item.IdTecnico;
                                            t.IdUtente = item.IdUtente;
                                            sc.Tecnico.Add(t);
                                        }

                                        i++;
                                        // For "Personale", the layout depends on whether display
                                        // choices exist. Any other view kind uses the fixed colour
                                        // mapping in the else branch.
                                        if (tipologia == "Personale")
                                        {
                                            // infor1 sets only Subject, and only for appointments
                                            // whose Color.Name is "ff1172bc". The infor2 chain
                                            // then sets Location. Its final else runs whenever no
                                            // infor2 test matched, and that includes every
                                            // appointment of another colour.
                                            if (infor1 != null && infor2 != null)
                                            {
                                                if (infor1 == "Nome1")
                                                {
                                                    if (sc.Color.Name == "ff1172bc")
                                                    {
                                                        sc.ResourceId = resources[2].Id;
                                                        sc.Subject = s.TecniciPartecipanti;

                                                    }
                                                }
                                                else if (infor1 == "Luogo1")
                                                {
                                                    if (sc.Color.Name == "ff1172bc")
                                                    {
                                                        sc.ResourceId = resources[2].Id;
                                                        sc.Subject = s.Ubicazione;

                                                    }
                                                }
                                                else if (infor1 == "Attività1")
                                                {
                                                    if (sc.Color.Name == "ff1172bc")
                                                    {
                                                        sc.ResourceId = resources[2].Id;
                                                        sc.Subject = s.Descrizione;

                                                    }
                                                }
                                                else if (infor1 == "Auto1")
                                                {
                                                    if (sc.Color.Name == "ff1172bc")
                                                    {
                                                        sc.ResourceId = resources[2].Id;
                                                        sc.Subject = s.Macchina;

                                                    }
                                                }

                                                // Each infor2 test also requires "ff1172bc". For
                                                // example, with infor2 "Nome2", a "ffff3737" item
                                                // fails every test and reaches the else, getting
                                                // resources[1] and Subject Descrizione. With infor1
                                                // "Attività1" and infor2 "Nome2", a "ff1172bc" item
                                                // gets resources[2], Subject Descrizione and
                                                // Location TecniciPartecipanti.
                                                if (infor2 == "Nome2" && sc.Color.Name == "ff1172bc")
                                                {
                                                    sc.ResourceId = resources[2].Id;
                                                    sc.Location = s.TecniciPartecipanti;

                                                }
                                                else if (infor2 == "Luogo2" && sc.Color.Name == "ff1172bc")
                                                {
                                                    sc.ResourceId = resources[2].Id;
                                                    sc.Location = s.Ubicazione;

                                                }
                                                else if (infor2 == "Attività2" && sc.Color.Name == "ff1172bc")
                                                {
                                                    sc.ResourceId = resources[2].Id;
                                                    sc.Location = s.Descrizione;

                                                }
                                                else if (infor2 == "Auto2" && sc.Color.Name == "ff1172bc")
                                                {
                                                    sc.ResourceId = resources[2].Id;
                                                    sc.Location = s.Macchina;

                                                }
                                                else
                                                {
                                                    if (sc.Color.Name == "ff1172bc")
                                                    {
                                                        sc.ResourceId = resources[2].Id;
                                                        sc.Subject = s.Ubicazione;
                                                        sc.Location = s.Macchina;

                                                    }
                                                    else if (sc.Color.Name == "ffdca86c")
                                                    {
                                                        sc.ResourceId = resources[4].Id;
                                                        sc.Subject = s.Descrizione;
                                                        sc.Location = s.Ubicazione;
                                                    }
                                                    else if (sc.Color.Name == "ffff3737")
                                                    {
                                                        sc.ResourceId = resources[1].Id;
                                                        sc.Subject = s.Descrizione;
                                                        sc.Location = "";
                                                    }
                                                    else if (sc.Color.Name == "ff30e44e")
                                                    {
                                                        sc.ResourceId = resources[0].Id;
                                                        sc.Subject = s.Descrizione;
                                                        sc.Location = "";
                                                    }
                                                    else if (sc.Color.Name == "ffc1c115")
                                                    {
                                                        sc.ResourceId = resources[3].Id;
                                                        sc.Subject = s.Descrizione;

                                                    }
                                                    else
                                                    {
                                                        sc.ResourceId = resources[5].Id;
                                                        sc.Subject = s.Descrizione;
                                                        sc.Location = s.TecniciPartecipanti;
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (sc.Color.Name == "ff1172bc")
                                                {
                                                    sc.ResourceId = resources[2].Id;
                                                    sc.Subject = s.Ubicazione;
                                                    sc.Location = s.Macchina;

                                                }
                                                else if (sc.Color.Name == "ffdca86c")
                                                {
                                                    sc.ResourceId = resources[4].Id;
                                                    sc.Subject = s.Descrizione;
                                                    sc.Location = s.Ubicazione;
                                                }
                                                else if (sc.Color.Name == "ffff3737")
                                                {
                                                    sc.ResourceId = resources[1].Id;
                                                    sc.Subject = s.Descrizione;
                                                    sc.Location = "";
                                                }
                                                else if (sc.Color.Name == "ff30e44e")
                                                {
                                                    sc.ResourceId = resources[0].Id;
                                                    sc.Subject = s.Descrizione;
                                                    sc.Location = "";
                                                }
                                                else if (sc.Color.Name == "ffc1c115")
                                                {
                                                    sc.ResourceId = resources[3].Id;
                                                    sc.Subject = s.Descrizione;

                                                }
                                                else
                                                {
                                                    sc.ResourceId = resources[5].Id;
                                                    sc.Subject = s.Descrizione;
                                                    sc.Location = s.TecniciPartecipanti;
                                                }
                                            }
                                        }
                                        else // tutti e settore
                                        {
                                            if (sc.Color.Name == "ff252850" || sc.Color.Name == "ff1172bc")
                                            {
                                                sc.ResourceId = resources[2].Id;
                                                sc.Subject = s.Ubicazione;
                                                sc.Location = s.TecniciPartecipanti;



                                            }
                                            else if (sc.Color.Name == "ffdca86c")
                                            {
                                                sc.ResourceId = resources[4].Id;
                                                sc.Subject = s.Descrizione;
                                                sc.Location = s.Ubicazione;

                                            }
                                            else if (sc.Color.Name == "ffff3737")
                                            {
                                                sc.ResourceId = resources[1].Id;
                                                sc.Subject = s.Descrizione;
                                                sc.Location = s.TecniciPartecipanti;

                                            }
                                            else if (sc.Color.Name == "ff30e44e")
                                            {
                                                sc.ResourceId = resources[0].Id;
                                                sc.Subject = s.Descrizione;
                                                sc.Location = s.TecniciPartecipanti;

                                            }
                                            else if (sc.Color.Name == "ffc1c115")
                                            {
                                                sc.ResourceId = resources[3].Id;
                                                sc.Subject = s.Descrizione;
                                                sc.Location = s.TecniciPartecipanti;



                                            }
                                            else
                                            {
                                                sc.ResourceId = resources[5].Id;
                                                sc.Subject = s.Descrizione;
                                                sc.Location = s.TecniciPartecipanti;


                                            }

                                        }

                                        activities.Add(sc);
                                    }

                                    // A fresh data source is built after the whole list has been
                                    // mapped, so the scheduler switches from the old day's
                                    // appointments to the new ones in one assignment.
                                    ScheduleListDataSource dataSource = new ScheduleListDataSource();
                                    dataSource.AppointmentItemsSource = activities;
                                    dataSource.ResourceItemsSource = resources;
                                    scheduler.DataSource = dataSource;

                                }

                            }

                        }
                        
                    }
                    catch (Exception ex)
                    {
                        string str = ex.StackTrace;
                        await DisplayAlert("Errore", ex.Message, "ok");
                    }
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Errore", ex.Message, "ok");
            }



        }

        /// <summary>
        /// Last date seen by scheduler_SelectedDateChanged, used to skip updates when the selected
        /// date has not changed.
        /// </summary>
        public DateTime date= DateTime.Now;


        /// <summary>
        /// The cast works because PopulateActivities fills the scheduler only with
        /// Model.Appuntamento items. For every view, idMotivo 2, 5 and 11 get a shorter alert
        /// without Ubicazione and Macchina, except on "Settore" for a responsabile user, where they
        /// open Convalida.
        /// </summary>
        private void scheduler_AppointmentClicked(object sender, AppointmentClickedEventArgs e)
        {
            var app = (Model.Appuntamento)e.ClickedAppointment;
            if (Title == "Personale")
            {
                if (app.idMotivo == 2 || app.idMotivo == 5 || app.idMotivo == 11)
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
                else
                {
                    // The "Macchina" line shows Location, which holds whatever field
                    // PopulateActivities chose for this appointment under the current display
                    // choices.
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nUbicazione: " + app.Ubicazione + "\nMacchina: " + app.Location + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
            }
            else if (Title == "Tutti")
            {
                if (app.idMotivo == 2 || app.idMotivo == 5 || app.idMotivo == 11)
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
                else
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nUbicazione: " + app.Ubicazione + "\nMacchina: " + app.Macchina + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
            }
            else if (Title == "Settore" && ut.responsabile == true)
            {
                if (app.idMotivo == 2 || app.idMotivo == 5 || app.idMotivo == 11)
                {
                    // Convalida receives the currently selected year, month and day rather than
                    // the appointment's own date.
                    Convalida con = new Convalida(app, ut, Title, this.year, this.month, this.day, username);
                    Navigation.PushAsync(con);
                }
                else
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nUbicazione: " + app.Ubicazione + "\nMacchina: " + app.Macchina + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
            }
            else // personale e settore
            {
                if (app.idMotivo == 2 || app.idMotivo == 5 || app.idMotivo == 11)
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
                else
                {
                    base.DisplayAlert(app.Descrizione, "Ora Inizio: " + app.Start.ToString("HH:mm") + "\nOra Fine: " + app.End.ToString("HH:mm") + "\nDescrizione: " + app.Descrizione + "\nUbicazione: " + app.Ubicazione + "\nMacchina: " + app.Macchina + "\nTecnici: " + app.TecniciPartecipanti + "\n", "ok");
                }
            }
               
        }

        /// <summary>
        /// Keeps the shared date fields in step with the scheduler's selection. It does not reload;
        /// the next PopulateActivities call, from the refresh handler, requests the new day.
        /// </summary>
        private void scheduler_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
        {
             DateTime date = scheduler.SelectedDate.Date;
             if (date != this.date)
             {
                this.date = date;
                this.year = date.Year; 
                this.month = date.Month;
                this.day = date.Day;
             }
        }

        /// <summary>
        /// Reloads using the view kind stored at construction together with the latest selected
        /// date.
        /// </summary>
        private void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            PopulateActivities(titolo);
        }

    
        /// <summary>
        /// Adds one primary toolbar item that opens the options page. The constructor calls it only
        /// for the "Personale" view.
        /// </summary>
        private void BuilBar()
        {
            ToolbarItem ti = new ToolbarItem
            {
            Text = "Example Item",
            IconImageSource = ImageSource.FromFile("settings.png"),
            Order = ToolbarItemOrder.Primary,
            Priority = 0
            };
            ti.Clicked += OnItemClicked;

            ToolbarItems.Add(ti);
        }

        /// <summary>
        /// The options page always opens for "Personale". Its inf1 and inf2 values take effect on
        /// the next PopulateActivities call, because that call builds its own OptionsCheck to read
        /// them.
        /// </summary>
        void OnItemClicked(object sender, EventArgs e)
        {
            ToolbarItem toolbarItem = (ToolbarItem)sender;
            OptionsCheck p = new OptionsCheck(ut, "Personale", username);
            Navigation.PushAsync(p);
        }
    }
}
