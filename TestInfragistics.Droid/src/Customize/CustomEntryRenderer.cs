/*
 * Registers a renderer for every Xamarin.Forms Entry on Android. After the base renderer has set
 * up the native control, it replaces that control's background with a transparent color drawable.
 */
#region Reference

using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using TestInfragistics.Droid.Customize;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

#endregion

[assembly: ExportRenderer(typeof(Entry), typeof(CustomEntryRenderer))]
namespace TestInfragistics.Droid.Customize
{
    #region Class CustomEntryRenderer
    /// <summary>
    /// CustomEntryRenderer
    /// </summary>
    public class CustomEntryRenderer : EntryRenderer
    {
        #region Contructor

        #region CustomEntryRenderer
        /// <summary>
        /// CustomEntryRenderer
        /// </summary>
        /// <param name="context">context</param>
        public CustomEntryRenderer(Context context) : base(context)
        {
            AutoPackage = false;
        }
        #endregion

        #endregion

        #region Event Override

        #region OnElementChanged
        /// <summary>
        /// On element changed
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            // The base call creates the native control, so the background change has to come after
            // it.
            base.OnElementChanged(e);

            if (Control != null)
            {
                // A new drawable is assigned on each element change, so the background is
                // transparent again whenever the renderer gets a new Entry.
                Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
