// Stand-in for the library runtime's Xamarin.Forms wrapper base classes: a view, an element and a
// bindable object that remember which of their properties were assigned (MarkHasValue), so that a
// mediator attaching later replays those values into the native object (GetPropertiesWithValues).
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>The names of the assigned properties, in the order of their first assignment.</summary>
    internal sealed class AssignedProperties
    {
        private readonly List<string> _names = new List<string>();

        internal void Mark(string propertyName)
        {
            lock (_names)
            {
                if (!_names.Contains(propertyName))
                    _names.Add(propertyName);
            }
        }

        internal IEnumerable<string> Names
        {
            get
            {
                lock (_names)
                    return _names.ToArray();
            }
        }
    }

    public class ViewBase : View
    {
        private readonly AssignedProperties _assigned = new AssignedProperties();

        protected void MarkHasValue(string propertyName)
        {
            _assigned.Mark(propertyName);
        }

        public IEnumerable<string> GetPropertiesWithValues()
        {
            return _assigned.Names;
        }

        // A wired brush changed: the assigned properties that hold it report a change, so that the
        // native side picks up the brush again.
        internal void OnBrushChanged(Brush brush)
        {
            foreach (string name in _assigned.Names)
            {
                var property = GetType().GetProperty(name);
                if (property != null && property.GetIndexParameters().Length == 0 && ReferenceEquals(property.GetValue(this), brush))
                    OnPropertyChanged(name);
            }
        }
    }

    public class ElementBase : Element
    {
        private readonly AssignedProperties _assigned = new AssignedProperties();

        protected void MarkHasValue(string propertyName)
        {
            _assigned.Mark(propertyName);
        }

        public IEnumerable<string> GetPropertiesWithValues()
        {
            return _assigned.Names;
        }
    }

    public class BindableBase : BindableObject
    {
        private readonly AssignedProperties _assigned = new AssignedProperties();
        private BindableObject _bindingInheritanceParent;

        protected void MarkHasValue(string propertyName)
        {
            _assigned.Mark(propertyName);
        }

        public IEnumerable<string> GetPropertiesWithValues()
        {
            return _assigned.Names;
        }

        /// <summary>
        /// The object whose BindingContext this one inherits (and keeps following), or null.
        /// </summary>
        public BindableObject BindingInheritanceParent
        {
            get { return _bindingInheritanceParent; }
            set
            {
                if (ReferenceEquals(_bindingInheritanceParent, value))
                    return;
                if (_bindingInheritanceParent != null)
                    _bindingInheritanceParent.BindingContextChanged -= OnInheritanceParentBindingContextChanged;
                _bindingInheritanceParent = value;
                if (value != null)
                    value.BindingContextChanged += OnInheritanceParentBindingContextChanged;
                SetInheritedBindingContext(this, value == null ? null : value.BindingContext);
            }
        }

        private void OnInheritanceParentBindingContextChanged(object sender, System.EventArgs e)
        {
            SetInheritedBindingContext(this, ((BindableObject)sender).BindingContext);
        }
    }
}
