/*
 * Shared application object; it opens on the Login view.
 */
using Xamarin.Forms;

namespace TestInfragistics
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new Views.Login();
        }
    }
}
