/*
 * Registers a renderer for every Xamarin.Forms Picker on Android. Once the base renderer has built
 * the native control, it restyles it with white hint text, a single bold centered line and a
 * stroke-only gradient background.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using TestInfragistics.Droid.Customize;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRendererAttribute(typeof(Picker), typeof(CustomPickerEditor))]
namespace TestInfragistics.Droid.Customize
{
    [System.Obsolete]
    class CustomPickerEditor : PickerRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            var nativePicker = e.NewElement;
            var picker = Element;

            // NewElement is null when the renderer is being detached, and Control may not exist
            // yet.
            if (Control != null && nativePicker != null)
            {
                nativePicker.TextColor = picker.TextColor;
                nativePicker.BackgroundColor = picker.BackgroundColor;

                Control.SetHintTextColor(Android.Graphics.Color.White);
                Control.SetSingleLine(true);
                Control.SetTypeface(null, TypefaceStyle.Bold);
                Control.Gravity = GravityFlags.Center;

                GradientDrawable gd = new GradientDrawable();
                // A stroke width of zero draws no visible border.
                gd.SetStroke(0, Android.Graphics.Color.LightGray);

                Control.SetBackgroundDrawable(gd);
            }
        }
    }
}
