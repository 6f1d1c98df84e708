/*
 * Runs the Android build of the app end to end and checks three control renderers. The Started
 * fixture, shared by the whole class, hosts the services on a free local port, sets HTTP_PROXY to
 * that address and creates the Phone that takes text commands. The login test types into and taps
 * numbered lines of screen dumps and taps calendar cells. The renderer tests create the native
 * control for a fresh Forms element and read its styling.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Droid.Tests
{
    // The app started from its Android head (MainActivity) on the device stand-in, with the service stand-in.
    public class DroidTests : IClassFixture<DroidTests.Started>
    {
        public class Started : IDisposable
        {
            /// <summary>
            /// Port 0 asks for any free port, and the bound address is read back from Urls after
            /// start.
            /// </summary>
            readonly Microsoft.AspNetCore.Builder.WebApplication services = Services.ServicesHost.Create("http://127.0.0.1:0");
            public readonly Device.Phone Phone;

            public Started()
            {
                // Fixtures are built synchronously, so start-up is blocked on here. HTTP_PROXY is
                // set before the Phone is created.
                services.StartAsync().GetAwaiter().GetResult();
                Environment.SetEnvironmentVariable("HTTP_PROXY", services.Urls.First());
                Phone = new Device.Phone();
            }

            /// <summary>
            /// Stops the hosted services once, after every test in the class has run.
            /// </summary>
            public void Dispose() => services.StopAsync().GetAwaiter().GetResult();
        }

        readonly Started started;

        public DroidTests(Started started) => this.started = started;

        /// <summary>
        /// Takes the first trimmed dump line that starts with "[" and contains text, and returns
        /// the number inside the brackets. For example "[3] entry: x" gives 3, and if no line
        /// matches, First throws.
        /// </summary>
        static int Numbered(string screen, string text) =>
            int.Parse(screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith("[") && l.Contains(text)).Split(']')[0].TrimStart('['));

        [Fact]
        public void LoginOpensTheCalendarWithTheServicesAppointments()
        {
            var phone = started.Phone;
            string login = phone.Run("show");
            Assert.Contains("button: Login", login);
            phone.Run("type " + Numbered(login, "entry:") + " mario.rossi");
            // The second entry is addressed by the fixed index 1 instead of being looked up.
            phone.Run("type 1 rossi2026");
            phone.Run("tap " + Numbered(login, "button: Login"));

            Assert.Contains("== Personale ==", phone.Run("show"));
            string calendar = phone.Run("calendar");
            string month = DateTime.Today.ToString("yyyy MMMM", System.Globalization.CultureInfo.CurrentCulture);
            Assert.Contains(month, calendar);
            // Taps the calendar cell whose line contains "22  @", then expects an absence (Ferie)
            // in the next calendar dump.
            phone.Run("tapcal " + Numbered(calendar, "22  @"));
            Assert.Contains("Ferie", phone.Run("calendar"));

            // a calendar opened from the menu shows the current month too
            phone.Run("menu");
            phone.Run("tap " + Numbered(phone.Run("show"), "Tutti"));
            Assert.Contains(month, phone.Run("calendar"));
        }

        static TControl Control<TElement, TControl>(TElement element) where TElement : Xamarin.Forms.View where TControl : Android.Views.View
        {
            // The renderer is built against the host activity. The cast throws if the element's
            // renderer is not a ViewRenderer with that control type.
            var renderer = Platform.CreateRendererWithContext(element, Device.Host.Activity);
            return ((ViewRenderer<TElement, TControl>)renderer).Control;
        }

        [Fact]
        public void EntriesHaveNoBackground()
        {
            var control = Control<Entry, FormsEditText>(new Entry());
            // Entries must get a transparent ColorDrawable background.
            Assert.Equal(Android.Graphics.Color.Transparent, ((ColorDrawable)control.Background).Color);
        }

        [Fact]
        public void EditorsHaveNoBorderAndAreMultiLine()
        {
            var control = Control<Editor, FormsEditText>(new Editor());
            var background = (GradientDrawable)control.Background;
            // Editors need a fully transparent fill and zero stroke width, plus a text input type
            // with the multi-line flag.
            Assert.Equal(0, background.FillColor.A);
            Assert.Equal(0, background.StrokeWidth);
            Assert.Equal(Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextFlagMultiLine, control.InputType);
        }

        [Fact]
        public void PickersAreBoldCentredSingleLineWithAWhiteHint()
        {
            // Pickers render as an EditText that must be bold, centred, limited to one line and
            // have a white hint colour.
            var control = Control<Picker, EditText>(new Picker());
            Assert.Equal(TypefaceStyle.Bold, control.Typeface.Style);
            Assert.Equal(GravityFlags.Center, control.Gravity);
            Assert.Equal(1, control.MaxLines);
            Assert.Equal(Android.Graphics.Color.White, control.CurrentHintTextColor);
        }
    }
}
