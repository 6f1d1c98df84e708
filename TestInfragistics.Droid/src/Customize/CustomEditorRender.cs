/*
 * Replaces the Android renderer for every Xamarin.Forms Editor, giving the native control a
 * transparent background and multi-line text input.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using TestInfragistics.Droid.Customize;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Editor), typeof(CustomEditorRender))]
namespace TestInfragistics.Droid.Customize
{
    [System.Obsolete]
    public class CustomEditorRender : EditorRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            // Control exists only after the base call has built the native view, so styling is
            // skipped until then.
            if (Control != null)
            {

                GradientDrawable gd = new GradientDrawable();
                gd.SetColor((int)Xamarin.Forms.Color.Transparent.ToAndroid());
                Control.SetBackgroundDrawable(gd);
                // OR-ing the flag keeps the input type the base renderer set and only adds
                // multi-line.
                Control.SetRawInputType(Control.InputType | InputTypes.TextFlagMultiLine);
            }
        }
    }
}
