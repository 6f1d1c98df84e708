/*
 * Keeps a Xamarin.Forms SchedulePropertyMapping and a native SchedulePropertyMapping in step.
 * Setting XamarinFormElement runs OnElementChanged, whether set directly, through
 * IXFMediator.SetSource or to null on Dispose. OnElementChanged relinks ConcreteObject and
 * XfExternalObject, moves the PropertyChanged subscriptions from the old element to the new one,
 * and pushes every property the new element has a value for to the native object. After that,
 * element changes are copied to the native side by name, while native changes reach an overridable
 * handler that does nothing here. Both event handlers share _currentInternalPropertyChanged, which
 * stops a change from being relayed back while it is being forwarded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Text;using Infragistics.Portable.Runtime;
using System.Collections.Concurrent;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <summary>
    /// Provides a generic class for passing data between Native Controls and Xamarin Forms Controls.
    /// </summary> 
    internal class SchedulePropertyMappingMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator
        where TNative : Infragistics.Scheduler.DataSource.SchedulePropertyMapping
        where TElement : Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping
    {
        #region Member Variables

        /// <summary>
        /// Holds the element being replaced only while OnElementChanged runs; it is reset to
        /// default afterwards, even if that call throws.
        /// </summary>
        internal TElement _previousXfElement;
        private TElement _xamarinFormElement;
        /// <summary>
        /// Internal name of the change now being forwarded, shared by both directions; its starting
        /// value only needs to differ from real property names, so nothing is blocked while no
        /// change is in progress.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";

        internal readonly TNative NativeElement;

        /// <summary>
        /// Optional renames from native or element property names to a common internal name. Being
        /// static in a generic class, each TElement/TNative pair gets its own tables, and while a
        /// table is empty names pass through unchanged.
        /// </summary>
        internal static readonly IDictionary<string, string> NativeToInternalTable;
        internal static readonly IDictionary<string, string> XfToInternalTable;

        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMappingMediator class.
        /// </summary>
        internal SchedulePropertyMappingMediator(TNative native)
        {
            this.NativeElement = native;
        }

        #endregion //Constructor

        #region Static Constructor

        static SchedulePropertyMappingMediator()
        {
            NativeToInternalTable = new ConcurrentDictionary<string,string>();
            XfToInternalTable = new ConcurrentDictionary<string,string>();
			CTLXfRendererExternalObjectRegistration.Init();
        }

        #endregion //Static Constructor

        #region IDisposable Impl

        /// <summary>
        /// Provides the dispose functionality
        /// </summary>
        void IDisposable.Dispose()
        {
			// Clearing through the property setter runs OnElementChanged with a null new element,
			// which drops both subscriptions and clears the native XfExternalObject.
			if (this._xamarinFormElement != null)
	        {
				this.XamarinFormElement = null;
			}
        }

        #endregion

        #region IMediator Impl

        /// <summary>
        /// Gets the source of the mediator
        /// </summary>
        object IMediator.Source
        {
            get { return this._xamarinFormElement; }
        }

        /// <summary>
        /// Gets the target of the mediator
        /// </summary>
        object IMediator.Target
        {
            get { return this.NativeElement; }
        }

        #endregion //IMediator Impl

        #region XamarinFormElement

        /// <summary>
        /// Gets or sets the current Xamarin forms element
        /// Internal because consumers (native controls) should set it via Runtime.IXFMediator
        /// </summary>
        internal TElement XamarinFormElement
        {
            get
            {
                return this._xamarinFormElement;
            }
            set
            {
                if (value != this._xamarinFormElement)
                {
                    TElement oldElement = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try
                    {
                        this._previousXfElement = oldElement;
                        this.OnElementChanged(oldElement, value);
                    }
                    finally 
                    { 
                        this._previousXfElement = default(TElement); 
                    }
                }
            }
        }

        #endregion //XamarinFormElement
        
        #region Protected Overrides

        /// <summary>
        /// Passes unmatching data to from Xamarin Forms Element to Native.
        /// </summary>
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
			// The old element's ConcreteObject is cleared only while it still points at this
			// native object, so an element already linked to another native object keeps that
			// link.
			if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
			{
				oldElement.ConcreteObject = null;
			}

            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }
            this.NativeElement.XfExternalObject = newElement;
            
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            // The native subscription exists only while an element is attached, so it is removed
            // only when there was an old element.
            if (oldElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged -= OnNativePropertyChanged;
            }

            // Set values are copied to the native object before any handler is attached, so native
            // changes caused by the copy are not relayed back; the names go into a List first so
            // the loop walks a snapshot.
            if (newElement != null)
            {
                // sync up all of the properties that have been set
                foreach (var prop in new List<String>(newElement.GetPropertiesWithValues()))
                {
                    this.OnElementPropertyChanged(prop);
                }
            }

            if (newElement != null)
            {
                newElement.PropertyChanged += OnElementPropertyChanged;
            }

            if (newElement != null && this.NativeElement != null)
            {
                this.NativeElement.PropertyChanged += OnNativePropertyChanged;
            }

            if (newElement != null)
            {
                // Gives the overridable native handler one call with an empty name once both
                // subscriptions are in place; the base handler ignores it.
                this.OnNativePropertyChanged(String.Empty);
            }
        }

        #endregion //Protected Overrides

        #region Private Methods

        /// <summary>
        /// With a non-empty XfToInternalTable, an unmapped name makes TryGetValue fail and null its
        /// out value, so the original name is put back. A mapped name equal to the one being
        /// forwarded is the echo of that forwarding and is dropped. Otherwise the name is held for
        /// this call and the previous one restored in finally, so nested forwarding of other names
        /// still works.
        /// </summary>
        private void OnElementPropertyChanged(object sender,PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
                return;

            string propertyNameAsInternalProperty = e.PropertyName ?? String.Empty;
            if (SchedulePropertyMappingMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !SchedulePropertyMappingMediator<TElement, TNative>.XfToInternalTable.TryGetValue(propertyNameAsInternalProperty,out propertyNameAsInternalProperty))
            {
                // we haven't mapped the property, just pass it along
                propertyNameAsInternalProperty = e.PropertyName;
            }

            // internal property changed, bail out
            if (propertyNameAsInternalProperty == this._currentInternalPropertyChanged)
                return;

            var oldInternalName = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyNameAsInternalProperty;
            
            try
            {
                this.OnElementPropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldInternalName;
            }
        }

        /// <summary>
        /// Called when an xf property changed
        /// </summary>
        internal virtual void OnElementPropertyChanged(String propertyName)
        {
            // Only these three names are copied to the native object and any other name is
            // ignored; each value is read from the element at call time, not from the event.
            switch (propertyName)
            {
                case "ConvertBackCallback":
                    this.NativeElement.ConvertBackCallback = this.XamarinFormElement.ConvertBackCallback;
                    break;
                case "ConvertCallback":
                    this.NativeElement.ConvertCallback = this.XamarinFormElement.ConvertCallback;
                    break;
                case "DataObjectPropertyName":
                    this.NativeElement.DataObjectPropertyName = this.XamarinFormElement.DataObjectPropertyName;
                    break;
            }
        }

        /// <summary>
        /// Same mapping and echo check as the element handler but with NativeToInternalTable;
        /// because the guard field is shared, a native change arriving while the same internal name
        /// is forwarded is not sent on.
        /// </summary>
        private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.XamarinFormElement == null)
                return;

            string propertyNameAsInternalProperty = e.PropertyName ?? String.Empty;
            if (SchedulePropertyMappingMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !SchedulePropertyMappingMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(propertyNameAsInternalProperty, out propertyNameAsInternalProperty))
            {
                // we haven't mapped the property, just pass it along
                propertyNameAsInternalProperty = e.PropertyName;
            }

            // internal property changed, bail out
            if (propertyNameAsInternalProperty == this._currentInternalPropertyChanged)
                return;

            var oldInternalName = this._currentInternalPropertyChanged;
            this._currentInternalPropertyChanged = propertyNameAsInternalProperty;

            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }
            finally
            {
                this._currentInternalPropertyChanged = oldInternalName;
            }
        }

        internal virtual void OnNativePropertyChanged(String propertyName)
        {
           
        }

        #endregion //Private Methods

        #region IXFMediator Impl

        /// <summary>
        /// The cast throws InvalidCastException for an object that is not a TElement; null passes
        /// and detaches the current element.
        /// </summary>
        void IXFMediator.SetSource(object newSource)
        {
            this.XamarinFormElement = (TElement)newSource;
        }

        #endregion
    }
}
