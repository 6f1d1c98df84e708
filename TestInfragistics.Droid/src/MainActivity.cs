/*
 * Starts the test app on Android: initializes Xamarin.Forms and the UserDialogs library with this
 * activity before LoadApplication, because App's constructor already builds its first page.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace TestInfragistics.Droid
{
    [Activity(Label = "TestInfragistics", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            LoadApplication(new App());
        }
    }
}
