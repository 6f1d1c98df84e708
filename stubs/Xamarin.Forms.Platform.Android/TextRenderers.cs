// Stand-in for Xamarin.Forms' Android platform: the renderers of Entry, Editor and Picker. Each
// shows its element in a native edit text (its text, the placeholder or title as hint, its font
// size) and keeps it up to date when the element changes.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public abstract class TextRendererBase<TView, TControl> : ViewRenderer<TView, TControl> where TView : View where TControl : EditText
    {
        protected TextRendererBase(Context context) : base(context)
        {
        }

        [Obsolete]
        protected TextRendererBase()
        {
        }

        protected abstract TControl CreateNativeControl();

        /// <summary>The text the control shows, and the hint it shows while that is empty.</summary>
        internal abstract void GetTexts(out string text, out string hint, out double fontSize);

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement == null)
                return;
            if (Control == null)
                SetNativeControl(CreateNativeControl());
            UpdateTexts();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null)
                UpdateTexts();
        }

        /// <summary>
        /// Only the element's values reach the control here, and text typed into the control is
        /// never written back. Xamarin.Forms' entry and editor renderers set the element's Text as
        /// the user types.
        /// </summary>
        void UpdateTexts()
        {
            GetTexts(out string text, out string hint, out double fontSize);
            if (Control.Text != (text ?? ""))
                Control.Text = text;
            if (Control.Hint != hint)
                Control.Hint = hint;
            if (fontSize > 0 && Math.Abs(Control.TextSize - TypedValue.ApplyDimension(ComplexUnitType.Sp, (float)fontSize, Resources.DisplayMetrics)) > 0.01)
                Control.SetTextSize(ComplexUnitType.Sp, (float)fontSize);
        }
    }

    public class EntryRenderer : TextRendererBase<Entry, FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        internal override void GetTexts(out string text, out string hint, out double fontSize)
        {
            text = Element.Text;
            hint = Element.Placeholder;
            fontSize = Element.FontSize;
        }
    }

    public class EditorRenderer : TextRendererBase<Editor, FormsEditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use EditorRenderer(Context) instead.")]
        public EditorRenderer()
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        internal override void GetTexts(out string text, out string hint, out double fontSize)
        {
            text = Element.Text;
            hint = Element.Placeholder;
            fontSize = Element.FontSize;
        }
    }

    public class PickerRenderer : TextRendererBase<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use PickerRenderer(Context) instead.")]
        public PickerRenderer()
        {
        }

        /// <summary>
        /// In this stub the picker's edit text opens nothing when touched, whereas Xamarin.Forms'
        /// picker renderer opens a dialog for choosing an item.
        /// </summary>
        protected override EditText CreateNativeControl() => new EditText(Context);

        internal override void GetTexts(out string text, out string hint, out double fontSize)
        {
            int index = Element.SelectedIndex;
            text = index >= 0 && index < Element.Items.Count ? Element.Items[index] : null;
            hint = Element.Title;
            fontSize = Element.FontSize;
        }
    }
}
