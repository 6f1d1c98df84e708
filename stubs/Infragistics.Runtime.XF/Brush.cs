// Stand-in for the library runtime's Xamarin.Forms brushes: a brush knows the controls it is wired
// to (Wire/Unwire), and when one of its properties changes those controls report their properties
// that hold it as changed, so that their native side takes the new value.
using System.Collections.Generic;
using Infragistics.XamarinForms.Controls;
using Xamarin.Forms;

namespace Infragistics.XamarinForms
{
    public abstract class Brush : BindableObject
    {
        private readonly List<object> _owners = new List<object>();

        public void Wire(object owner)
        {
            lock (_owners)
                _owners.Add(owner);
        }

        public void Unwire(object owner)
        {
            lock (_owners)
                _owners.Remove(owner);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            object[] owners;
            lock (_owners)
                owners = _owners.ToArray();
            foreach (var owner in owners)
            {
                var view = owner as ViewBase;
                if (view != null)
                    view.OnBrushChanged(this);
            }
        }
    }

    public class SolidColorBrush : Brush
    {
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(SolidColorBrush), Color.Default);

        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
