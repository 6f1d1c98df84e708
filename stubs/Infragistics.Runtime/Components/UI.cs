// Stand-in for the library runtime's platform-free UI basics: alignments, visibility, the
// element base of the layout shapes, and a property-change notifier base class.
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Portable.Components.UI
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    /// <summary>An element placed on a canvas.</summary>
    public class FrameworkElement
    {
        public double CanvasLeft { get; set; }
        public double CanvasTop { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }

    /// <summary>Base class that raises PropertyChanged when a field is set to a new value.</summary>
    public class PropertyChangeNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Sets the field and raises PropertyChanged; false when the value did not change.</summary>
        protected bool SetField<T>(ref T field, T value, string propertyName)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return false;
            field = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }
    }
}
