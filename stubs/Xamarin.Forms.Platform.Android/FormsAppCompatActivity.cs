// Stand-in for Xamarin.Forms' Android platform: the activity that hosts a Xamarin.Forms
// application. LoadApplication makes it the current application, shows its MainPage (and each
// new one) through a Platform, and hands the alerts its pages show to AlertRequested.
using System;
using System.ComponentModel;
using Android.App;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;

        /// <summary>The platform that shows the application's pages (null until LoadApplication).</summary>
        public Platform Platform { get; private set; }

        /// <summary>
        /// Raised, with the page as sender, for each alert a page shows; the handler answers it
        /// with AlertArguments.SetResult.
        /// </summary>
        public event EventHandler<AlertArguments> AlertRequested;

        protected void LoadApplication(Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            if (this.application != null)
                this.application.PropertyChanged -= OnApplicationPropertyChanged;
            this.application = application;
            Application.SetCurrentApplication(application);
            application.PropertyChanged += OnApplicationPropertyChanged;
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, OnAlert);
            if (Platform == null)
            {
                Platform = new Platform(this);
                SetContentView(Platform.RootView);
            }
            Platform.SetPage(application.MainPage);
        }

        void OnApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
                Platform.SetPage(application.MainPage);
        }

        void OnAlert(Page page, AlertArguments arguments)
        {
            AlertRequested?.Invoke(page, arguments);
        }
    }
}
