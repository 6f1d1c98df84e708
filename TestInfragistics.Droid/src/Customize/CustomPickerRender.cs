/*
 * Empty class with only a parameterless constructor; it registers no renderer.
 */
using Xamarin.Forms.Platform.Android;

namespace TestInfragistics.Droid.Customize
{
    class CustomPickerRender
    {
        public CustomPickerRender()
        {
        }
    }
}
