// Stand-in for Xamarin.Forms' Android platform: the renderer base classes. A renderer is an
// Android view for one Xamarin.Forms element: SetElement raises OnElementChanged, the element's
// property changes reach OnElementPropertyChanged, and a ViewRenderer shows its element through a
// native Control that it measures and lays out inside itself.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }
        AView View { get; }
        void SetElement(VisualElement element);
        SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);
        void UpdateLayout();
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; private set; }
        public TElement NewElement { get; private set; }
    }

    public static class ColorExtensions
    {
        public static AColor ToAndroid(this Color self)
        {
            return new AColor(ToByte(self.R), ToByte(self.G), ToByte(self.B), ToByte(self.A));
        }

        static byte ToByte(double component)
        {
            return (byte)Math.Round(Math.Max(0, Math.Min(1, component)) * 255);
        }
    }

    public abstract class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer, IPackager where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
        protected VisualElementRenderer() : this(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        /// <summary>When false the renderer shows the element's children itself: the platform makes no renderers for them.</summary>
        protected bool AutoPackage { get; set; } = true;

        bool IPackager.PackagesChildren => AutoPackage;

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (element != null && !(element is TElement))
                throw new ArgumentException("Element is not of type " + typeof(TElement), nameof(element));
            SetElement((TElement)element);
        }

        /// <summary>
        /// Xamarin.Forms' SetElement also creates a tracker and, while AutoPackage is true, a
        /// packager that makes renderers for the element's children. This stub only moves the
        /// property-changed handler, sets the background and raises OnElementChanged;
        /// Platform.Prepare makes the child renderers instead.
        /// </summary>
        public void SetElement(TElement element)
        {
            TElement oldElement = Element;
            Element = element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            if (element != null)
            {
                if (element.BackgroundColor != (oldElement?.BackgroundColor ?? Color.Default))
                    UpdateBackgroundColor();
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
                UpdateBackgroundColor();
        }

        protected virtual void UpdateBackgroundColor()
        {
            SetBackgroundColor(Element.BackgroundColor.ToAndroid());
        }

        public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Size(MeasuredWidth, MeasuredHeight));
        }

        /// <summary>Lays this view out at its element's bounds on the page (in pixels).</summary>
        public void UpdateLayout()
        {
            // An element Xamarin.Forms has not sized yet is not laid out.
            if (Element == null || Element.Width < 0 || Element.Height < 0)
                return;
            Rectangle bounds = Platform.GetBoundsOnPage(Element);
            double density = Resources.DisplayMetrics.Density;
            int l = (int)Math.Round(bounds.X * density), t = (int)Math.Round(bounds.Y * density);
            int r = (int)Math.Round(bounds.Right * density), b = (int)Math.Round(bounds.Bottom * density);
            Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
            Layout(l, t, r, b);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
                Element.PropertyChanged -= OnElementPropertyChanged;
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
        protected ViewRenderer()
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            if (control != null)
                AddView(control);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (Control == null)
            {
                base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
                return;
            }
            Control.Measure(widthMeasureSpec, heightMeasureSpec);
            SetMeasuredDimension(Control.MeasuredWidth, Control.MeasuredHeight);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            if (Control == null)
                return;
            Control.Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
            Control.Layout(0, 0, r - l, b - t);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Control != null)
            {
                var control = Control;
                SetNativeControl(null);
                control.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
