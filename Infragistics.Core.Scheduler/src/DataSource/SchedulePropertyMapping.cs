/*
 * Describes one mapping between a schedule property, held as the integer PropertyValue, and a
 * member of a data object named by DataObjectPropertyName, with optional delegates for converting
 * values forward and back. Each setter stores its value and raises PropertyChanged, even when the
 * value is unchanged. PropertyValue first passes through the overridable VerifyProperty, which in
 * this class accepts any integer. A mapping whose DataObjectPropertyName is null or empty counts
 * as disabled. The base PropertyName throws NotSupportedException, so ToString works only when a
 * subclass overrides PropertyName.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    [XamWidget(IgnoreScope = true)]
    [WidgetDependencyProperty]
    [XamWrapper]
    [XamiOSSuppressWidgetMember]
    [XamAndroidSuppressWidgetMember]
    public class SchedulePropertyMapping : IWidgetExternalObject, IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Weak reference so the mapping does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;

        #endregion // Members

        #region Properties

        #region Public Properties

        #region DataObjectPropertyName

        /// <summary>
        /// Each constant holds the property name raised by the matching setter.
        /// </summary>
        private const string DataObjectPropertyNamePropertyName = "DataObjectPropertyName";
        private string _dataObjectPropertyName;
        public string DataObjectPropertyName
        {
            get
            {
                return _dataObjectPropertyName;
            }
            set
            {
                _dataObjectPropertyName = value;
                OnPropertyChanged(DataObjectPropertyNamePropertyName);
            }
        }

        #endregion // DataObjectPropertyName

        #region ConvertCallback
        private const string ConvertCallbackPropertyName = "ConvertCallback";
        private Func<object, object> _convertCallback;
        /// <summary>
        /// Optional delegate; a null value is stored and announced like any other.
        /// </summary>
        public Func<object, object> ConvertCallback
        {
            get
            {
                return _convertCallback;
            }
            set
            {
                _convertCallback = value;
                OnPropertyChanged(ConvertCallbackPropertyName);
            }
        }
        #endregion // ConvertCallback

        #region ConvertBackCallback
        private const string ConvertBackCallbackPropertyName = "ConvertBackCallback";
        private Func<object, object> _convertBackCallback;
        public Func<object, object> ConvertBackCallback
        {
            get
            {
                return _convertBackCallback;
            }
            set
            {
                _convertBackCallback = value;
                OnPropertyChanged(ConvertBackCallbackPropertyName);
            }
        }
        #endregion // ConvertBackCallback
        #endregion
        #region Internal Properties

        /// <summary>
        /// Plain auto-property with no change notification, unlike the public properties.
        /// </summary>
        internal PropertyAccessor PropertyAccessor { get; set; }

        #region PropertyValue
        private const string PropertyPropertyName = "Property";
        private int _propertyValue;
        /// <summary>
        /// VerifyProperty runs before the store, so if an override throws, the old value stays and
        /// no event is raised. The name raised in the event is "Property", not "PropertyValue".
        /// </summary>
        internal int PropertyValue
        {
            get
            {
                return _propertyValue;
            }
            set
            {
                this.VerifyProperty(value);
                _propertyValue = value;
                this.OnPropertyChanged(PropertyPropertyName);
            }
        }
        #endregion // PropertyValue

        #region PropertyName
        internal virtual string PropertyName
        {
            get
            {
                
                // The base class has no name to report, so any call that reaches this getter,
                // including ToString, throws unless a subclass overrides it.
                throw new NotSupportedException();
            }
        }
        #endregion // PropertyName

        #region IsDisabled
        internal bool IsDisabled
        {
            get
            {
                // Null and empty names both count as disabled; a string of spaces does not.
                return string.IsNullOrEmpty( DataObjectPropertyName );
            }
        }

        #endregion // IsDisabled

        #endregion // Internal Properties

        #region Embedded Mapping Properties
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }
                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // Falls back to a wrapper built by ExternalObjectFactory when none is stored or the
            // stored one was collected; the fallback is not saved.
            get { return this.XfExternalObject ?? Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return this; }
        }

        object IWidgetExternalObject.InternalObject
        {
            get { return this; }
        }

        #endregion // Embedded Mapping Properties

        #endregion // Properties

        #region Methods

        #region INotifyPropertyChanged Members

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                System.ComponentModel.PropertyChangedEventArgs args = new System.ComponentModel.PropertyChangedEventArgs(propertyName);
                PropertyChanged(this, args);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region ToString
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(this.DataObjectPropertyName))
            {
                // With PropertyName "Start" and DataObjectPropertyName "BeginsAt", the result is:
                // Start -> 'BeginsAt'.
                return String.Format("{0} -> '{1}'", this.PropertyName, this.DataObjectPropertyName);
            }

            // An unmapped mapping shows its own name followed by (not mapped).
            return String.Format("{0} (not mapped)", this.PropertyName);
        }
        #endregion // ToString

        #region VerifyProperty
        /// <summary>
        /// Empty in this class, so any integer is accepted; overrides can throw to reject a value
        /// before PropertyValue stores it.
        /// </summary>
        protected virtual void VerifyProperty(int propertyValue)
        {
        }
        #endregion // VerifyProperty
        #endregion Methods
    }
}
