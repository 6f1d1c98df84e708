/*
 * Keeps each Xf-side scheduler data object and its native Android counterpart in step. A mediator
 * is built around one native object and later bound to an Xf element through XamarinFormElement or
 * IXFMediator.SetSource. That binding runs OnElementChanged, which links the two objects to each
 * other, swaps PropertyChanged subscriptions and replays every property the new element has a
 * value for. Property names then flow through private event handlers into virtual
 * OnElementPropertyChanged and OnNativePropertyChanged overrides. Each derived class handles its
 * own names and then calls base. A shared name guard stops a change from echoing back and forth,
 * and the list-data-source mediator adds collection mediators for its two mapping collections.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Scheduler;
using Infragistics.Scheduler.DataSource;
using System.Collections;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Scheduler;
using System.Dynamic;
using Infragistics.Collections;
using Infragistics.Scheduler.Data;
using Infragistics.Core;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <exclude />
    internal class AppointmentPropertyMappingMediator<TElement, TNative> : SchedulePropertyMappingMediator<TElement, TNative> 
        where TElement : AppointmentPropertyMapping 
        where TNative : Infragistics.Scheduler.DataSource.AppointmentPropertyMapping
    {
            
        /// <summary>
        /// Only stores the native mapping through the base constructor; no Xf element is bound
        /// until XamarinFormElement is set.
        /// </summary>
        internal AppointmentPropertyMappingMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        /// <summary>
        /// Copies Property from the Xf element to the native mapping; any other name passes
        /// straight to base after this switch. The copy is one-way, since OnNativePropertyChanged
        /// below handles no names.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "Property":
                    {
                        this.NativeElement.Property = XamarinFormElement.Property;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
        }

        /// <summary>
        /// No native property is copied back at this level; every name goes on to the base class
        /// unchanged.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                default:
                    {
                        break;
                    }
            }
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <exclude />
    internal class ResourcePropertyMappingMediator<TElement, TNative> : SchedulePropertyMappingMediator<TElement, TNative> 
        where TElement : ResourcePropertyMapping 
        where TNative : Infragistics.Scheduler.DataSource.ResourcePropertyMapping
    {
            
        internal ResourcePropertyMappingMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        /// <summary>
        /// Like the appointment version, only Property is pushed to native, and base runs after
        /// this class's handling.
        /// </summary>
        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "Property":
                    {
                        this.NativeElement.Property = XamarinFormElement.Property;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                default:
                    {
                        break;
                    }
            }
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <exclude />
    internal class ScheduleDataSourceMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IScheduleDataSourceImplementation
        where TElement : ScheduleDataSource
        where TNative : Infragistics.Scheduler.DataSource.ScheduleDataSource
    {

        /// <summary>
        /// Holds the outgoing element only while OnElementChanged runs; the setter's finally resets
        /// it to default even if a handler throws.
        /// </summary>
        internal TElement _previousXfElement;
        private TElement _xamarinFormElement;

        /// <summary>
        /// Gets the native object that this UI widget behavior is applied to.
        /// </summary>

        internal readonly TNative NativeElement;

        /// <summary>
        /// Static fields of a generic class are separate for each closed type, so each
        /// TElement/TNative pair has its own tables. When a table is empty the raw property name is
        /// used as is; when it is not empty, a name missing from it falls back to the raw name.
        /// </summary>
        internal static readonly IDictionary<string, string> NativeToInternalTable;
        internal static readonly IDictionary<string, string> XfToInternalTable;
            
        /// <summary>
        /// NativeElement is readonly, so a mediator stays tied to one native object for its whole
        /// life; only the Xf side can be swapped.
        /// </summary>
        internal ScheduleDataSourceMediator(TNative native)
        {
            this.NativeElement = native;
        }  
        
        /// <summary>
        /// Calling Init forces the factory tables to be registered before the first mediator of
        /// this closed type is created.
        /// </summary>
        static ScheduleDataSourceMediator()
        {
            NativeToInternalTable = new ConcurrentDictionary<string, string>();
            XfToInternalTable = new ConcurrentDictionary<string, string>();
            CTLXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Clearing the element runs OnElementChanged(old, null), which removes both event
        /// subscriptions and detaches the old element; a mediator with no element does nothing
        /// here.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (_xamarinFormElement != null)
            {
                this.XamarinFormElement = null;
            }
        }

        /// <summary>
        /// Source is the Xf element, which may be null, and Target is always the native object.
        /// </summary>
        object IMediator.Source { get { return _xamarinFormElement; } }
        object IMediator.Target { get { return NativeElement; } }

        /// <summary>
        /// Gets or sets the element that has this UI widget behavior applied.
        /// </summary>
        internal TElement XamarinFormElement
        {
            get
            {
                return this._xamarinFormElement;
            }
            // Assigning the current reference again is a no-op, so OnElementChanged only runs on a
            // real change. For example, A then B gives OnElementChanged(A, B), and B then null
            // gives OnElementChanged(B, null).
            set
            {
                if (value != this._xamarinFormElement)
                {
                    var xfElement = this._xamarinFormElement;
                    this._xamarinFormElement = value;
                    try
                    {
                        _previousXfElement = xfElement;
                        this.OnElementChanged(xfElement, value);
                    }
                    finally
                    {
                        _previousXfElement = default(TElement);
                    }
                }
            }
        }        bool IScheduleDataSourceImplementation.BeginEdit(Appointment appointment)
        {
            // Each IScheduleDataSourceImplementation member passes its arguments and result
            // straight through to the native data source. They use only NativeElement, so they
            // work whether or not an Xf element is bound.
            return this.NativeElement.BeginEdit(appointment);
        }    
        bool IScheduleDataSourceImplementation.BeginEdit(Appointment appointment, Action<DataError> errorCallback)
        {
            return this.NativeElement.BeginEdit(appointment, errorCallback);
        }    
        AppointmentOperationResult IScheduleDataSourceImplementation.CancelEdit(Appointment appointment)
        {
            return this.NativeElement.CancelEdit(appointment);
        }    
        Appointment IScheduleDataSourceImplementation.CreateAppointment()
        {
            return this.NativeElement.CreateAppointment();
        }    
        Appointment IScheduleDataSourceImplementation.CreateAppointment(Action<DataError> errorCallback)
        {
            return this.NativeElement.CreateAppointment(errorCallback);
        }    
        AppointmentOperationResult IScheduleDataSourceImplementation.DeleteAppointment(Appointment appointment)
        {
            return this.NativeElement.DeleteAppointment(appointment);
        }    
        AppointmentOperationResult IScheduleDataSourceImplementation.EndEdit(Appointment appointment, bool force)
        {
            return this.NativeElement.EndEdit(appointment, force);
        }    
        AppointmentQueryResult IScheduleDataSourceImplementation.GetAppointmentsInRange(DateTimeRange range)
        {
            return this.NativeElement.GetAppointmentsInRange(range);
        }    
        AppointmentQueryResult IScheduleDataSourceImplementation.GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources)
        {
            return this.NativeElement.GetAppointmentsInRange(range, resources);
        }    
        IEnumerable<ScheduleResource> IScheduleDataSourceImplementation.GetResources()
        {
            return this.NativeElement.GetResources();
        }    
        DateQueryResult IScheduleDataSourceImplementation.HasAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst)
        {
            return this.NativeElement.HasAppointmentsInRange(range, resources, findFirst);
        }    

        /// <exclude />
        protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // The old element's ConcreteObject is cleared only if it still points at this native
            // object, so an element already rebound elsewhere is left alone.
            if (oldElement != null && oldElement.ConcreteObject == this.NativeElement)
            {
                oldElement.ConcreteObject = null;
            }

            if (newElement != null)
            {
                newElement.ConcreteObject = this.NativeElement;
            }

            // Also runs when newElement is null, which clears the native side's back-reference.
            this.NativeElement.XfExternalObject = newElement;
            if (oldElement != null)
            {
                // The old element is given a null implementation before the new one is given this
                // mediator, so at most one element is wired to it at a time.
                oldElement.InitializeImplementation(null);
            }
            if (newElement != null)
            {
                newElement.InitializeImplementation(this);
            }
            
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= this.OnElementPropertyChanged;
            }
            
            // Native unsubscription is tied to having an old element, which matches subscription
            // being tied to having a new one. For example, null to A, A to B and B to null each
            // leave exactly one native subscription or none.
            if (oldElement != null && NativeElement != null)
            {
                NativeElement.PropertyChanged -= this.OnNativePropertyChanged;
            }
            
            if (newElement != null)
            {
                // The replay takes a copied list of the names, so an override that changes the
                // element does not break the enumeration. It runs before either handler is
                // subscribed and calls the virtual method directly, so values pushed to native
                // during replay are not echoed back.
                foreach (var propertyName in new List<string>(newElement.GetPropertiesWithValues()))
                {
                    this.OnElementPropertyChanged(propertyName);
                }
            }
            
            if (newElement != null)
            {
                newElement.PropertyChanged += this.OnElementPropertyChanged;
            }
            
            if (newElement != null && NativeElement != null)
            {
                NativeElement.PropertyChanged += this.OnNativePropertyChanged;
            }
            
            if (newElement != null)
            {
                // Runs last, after both subscriptions. The empty name matches no case in the
                // overrides shown here, so it reaches the base chain unchanged.
                this.OnNativePropertyChanged("");
            }
        }
        /// <summary>
        /// Leaves early if no element is bound, which covers events that arrive during unbinding.
        /// </summary>
        private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (XamarinFormElement == null)
                return;
            string xfPropertyName = e.PropertyName ?? "";
            // On a miss TryGetValue sets the out value to null, so the name is reset to
            // e.PropertyName, which may itself be null.
            if (XfToInternalTable.Count > 0 && !XfToInternalTable.TryGetValue(xfPropertyName, out xfPropertyName))
                xfPropertyName = e.PropertyName;
            // Echo guard. For example, an Xf AppointmentItemsSource change sets the guard to that
            // name; the override writes the native value; the native PropertyChanged for the same
            // name then returns here without copying back.
            if (xfPropertyName == _currentInternalPropertyChanged)
                return;
            var previousPropertyChanged = _currentInternalPropertyChanged;
            // The previous guard value is saved and restored in finally, so nested changes to
            // different names still go through and the guard unwinds even if an override throws.
            _currentInternalPropertyChanged = xfPropertyName;
            try
            {
                // The original name is dispatched, not the mapped one; the mapped name is used
                // only for the guard comparison.
                this.OnElementPropertyChanged(e.PropertyName);
            }            
            finally
            {
                _currentInternalPropertyChanged = previousPropertyChanged;
            }
        }        
        /// <exclude />
        internal virtual void OnElementPropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Mirrors the element handler but maps names through NativeToInternalTable and shares the
        /// same guard field, so the guard stops echoes in both directions.
        /// </summary>
        private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (XamarinFormElement == null)
                return;
            string xfPropertyName = e.PropertyName ?? "";
            if (NativeToInternalTable.Count > 0 && !NativeToInternalTable.TryGetValue(xfPropertyName, out xfPropertyName))
                xfPropertyName = e.PropertyName;
            if (xfPropertyName == _currentInternalPropertyChanged)
                return;
            var previousPropertyChanged = _currentInternalPropertyChanged;
            _currentInternalPropertyChanged = xfPropertyName;
            try
            {
                this.OnNativePropertyChanged(e.PropertyName);
            }            
            finally
            {
                _currentInternalPropertyChanged = previousPropertyChanged;
            }
        }        
        /// <exclude />
        internal virtual void OnNativePropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException for an object that is not a TElement; null passes
        /// the cast and unbinds the element.
        /// </summary>
        void IXFMediator.SetSource(object newSource)
        {
            this.XamarinFormElement = (TElement)newSource;
        }        
        /// <summary>
        /// Starting value for the guard; no real property name is expected to match it, so the
        /// first change always gets through.
        /// </summary>
        private string _currentInternalPropertyChanged = "{_Nothing_}";
        /// <summary>
        /// Raises the stored handlers with this mediator as sender and the native event args object
        /// passed on as is.
        /// </summary>
        private void OnNativeElement_DataError(object sender, DataErrorEventArgs e)
        {
            var wrappedArgs = e;
            _dataError(this, wrappedArgs);
        }
        private DataErrorEventHandler _dataError;
        event DataErrorEventHandler IScheduleDataSourceImplementation.DataError 
        { 
            // The native DataError event is hooked only when the first handler is added. For
            // example, adding h1 hooks it, adding h2 does not, removing h1 keeps it, and removing
            // h2 unhooks it, so native never holds more than one subscription from this mediator.
            add
            {
                var oldHandler = _dataError;
                _dataError += value;
                if (_dataError != null && oldHandler == null)
                {
                    NativeElement.DataError += OnNativeElement_DataError;
                }
            }            
            remove
            {
                var oldHandler = _dataError;
                _dataError -= value;
                if (_dataError == null && oldHandler != null)
                {
                    NativeElement.DataError -= OnNativeElement_DataError;
                }
            }
        }    }
}
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <exclude />
    internal class ScheduleListDataSourceMediator<TElement, TNative> : ScheduleDataSourceMediator<TElement, TNative>, IScheduleListDataSourceImplementation  
        where TElement : ScheduleListDataSource
        where TNative : Infragistics.Scheduler.DataSource.ScheduleListDataSource
    {
            
        /// <summary>
        /// Passed to each CollectionMediator as its two-way flag.
        /// </summary>
        private bool IsTwoWayAppointmentPropertyMappingsMediator = true;
        private CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping> _appointmentPropertyMappingsMediator;
        /// <summary>
        /// Returns null when either list is null, and the callers treat that as "no collection
        /// mediator". Items are converted from Xf to native through
        /// WidgetUtilities.FromXfToNativeObject and from native to Xf through
        /// ExternalObjectFactory.GetOrCreateXf, which use the factory tables registered above.
        /// </summary>
        private CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping> CreateAppointmentPropertyMappingsMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping> source, System.Collections.Generic.IList<Infragistics.Scheduler.DataSource.SchedulePropertyMapping> target)
        {
            if (source == null || target == null)
                return null;
            return new CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>(source, target, IsTwoWayAppointmentPropertyMappingsMediator, (p) =>
            {
                return (Infragistics.Scheduler.DataSource.SchedulePropertyMapping)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p);
            }, (n) =>
            {
                return (Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n) as Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping;
            });
        }
        private bool IsTwoWayResourcePropertyMappingsMediator = true;
        private CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping> _resourcePropertyMappingsMediator;
        /// <summary>
        /// Same construction as the appointment version, for the resource mapping lists.
        /// </summary>
        private CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping> CreateResourcePropertyMappingsMediator(System.Collections.Generic.IList<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping> source, System.Collections.Generic.IList<Infragistics.Scheduler.DataSource.SchedulePropertyMapping> target)
        {
            if (source == null || target == null)
                return null;
            return new CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>(source, target, IsTwoWayResourcePropertyMappingsMediator, (p) =>
            {
                return (Infragistics.Scheduler.DataSource.SchedulePropertyMapping)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(p);
            }, (n) =>
            {
                return (Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping)Infragistics.Portable.Runtime.ExternalObjectFactory.GetOrCreateXf(n) as Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping;
            });
        }
        internal ScheduleListDataSourceMediator(TNative native)
            : base(native)
        {
        }
          
        /// <summary>
        /// Passes the call to the native list data source with the same arguments.
        /// </summary>
        void IScheduleListDataSourceImplementation.RaisePropertyChanged(object dataObject, AppointmentProperty property)
        {
            this.NativeElement.RaisePropertyChanged(dataObject, property);
        }    

        /// <exclude />
        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            // Existing collection mediators are disposed on every element change, including a
            // change to null, so nothing keeps syncing the old element's collections.
            if (_appointmentPropertyMappingsMediator != null)
            {
                _appointmentPropertyMappingsMediator.Dispose();
                _appointmentPropertyMappingsMediator = null;
            }
            if (_resourcePropertyMappingsMediator != null)
            {
                _resourcePropertyMappingsMediator.Dispose();
                _resourcePropertyMappingsMediator = null;
            }
            if ((newElement != null))
            {
                // Built from the new element's and the native object's collections; either
                // mediator stays null if one of its lists is missing.
                _appointmentPropertyMappingsMediator = CreateAppointmentPropertyMappingsMediator(newElement.AppointmentPropertyMappings, NativeElement.AppointmentPropertyMappings);
                _resourcePropertyMappingsMediator = CreateResourcePropertyMappingsMediator(newElement.ResourcePropertyMappings, NativeElement.ResourcePropertyMappings);
            }
            if ((newElement != null))
            {
                // Each mediator is used through ICollectionMediator to call UpdateFromSource, and
                // a mediator that is null is skipped.
                ICollectionMediator appointmentPropertyMappingsMediator = _appointmentPropertyMappingsMediator;
                ICollectionMediator resourcePropertyMappingsMediator = _resourcePropertyMappingsMediator;
                if (appointmentPropertyMappingsMediator != null)
                {
                    appointmentPropertyMappingsMediator.UpdateFromSource();
                }
                if (resourcePropertyMappingsMediator != null)
                {
                    resourcePropertyMappingsMediator.UpdateFromSource();
                }
            }
            // Base runs last, so the collection mediators already exist when its property replay
            // reaches the mapping-collection cases below.
            base.OnElementChanged(oldElement, newElement);
        }

        /// <exclude />
        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Each case copies the named Xf value onto the native data source; names not listed go
            // to base.
            switch (propertyName)
            {
                case "AppointmentItemsSource":
                    {
                        this.NativeElement.AppointmentItemsSource = XamarinFormElement.AppointmentItemsSource;
                        break;
                    }
                case "AppointmentPropertyMappings":
                    {
                        // The mediator field is passed by ref along with its create method, so the
                        // call can replace the stored collection mediator. Its result is cast to
                        // the native appointment mapping collection and assigned.
                        this.NativeElement.AppointmentPropertyMappings = (Infragistics.Scheduler.DataSource.AppointmentPropertyMappingsCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>, Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>(ref this._appointmentPropertyMappingsMediator, XamarinFormElement.AppointmentPropertyMappings, this.NativeElement.AppointmentPropertyMappings, true, CreateAppointmentPropertyMappingsMediator);
                        break;
                    }
                case "CreateAppointmentDataObjectCallback":
                    {
                        this.NativeElement.CreateAppointmentDataObjectCallback = XamarinFormElement.CreateAppointmentDataObjectCallback;
                        break;
                    }
                case "HandleAppointmentItemsPropertyChanged":
                    {
                        this.NativeElement.HandleAppointmentItemsPropertyChanged = XamarinFormElement.HandleAppointmentItemsPropertyChanged;
                        break;
                    }
                case "ResourceItemsSource":
                    {
                        this.NativeElement.ResourceItemsSource = XamarinFormElement.ResourceItemsSource;
                        break;
                    }
                case "ResourcePropertyMappings":
                    {
                        // Same handling as for the appointment mappings, with the resource mapping
                        // field, collections and factory.
                        this.NativeElement.ResourcePropertyMappings = (Infragistics.Scheduler.DataSource.ResourcePropertyMappingsCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>, Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping, Infragistics.Scheduler.DataSource.SchedulePropertyMapping>(ref this._resourcePropertyMappingsMediator, XamarinFormElement.ResourcePropertyMappings, this.NativeElement.ResourcePropertyMappings, true, CreateResourcePropertyMappingsMediator);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            base.OnElementPropertyChanged(propertyName);
        }

        /// <summary>
        /// No native-to-Xf cases at this level; every name goes to the base class.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                default:
                    {
                        break;
                    }
            }
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
