/*
 * Provides the scheduler with a list-backed data source. It creates the native list data source on
 * demand through the base class and exposes item sources, property mapping collections and
 * callbacks as bindable properties. Each mapping collection is watched by a private synchronizer,
 * which sets every mapping's BindingInheritanceParent to this data source and clears it when the
 * mapping leaves the collection. A synchronizer is created either when a default collection is
 * built on first read of a mapping property, or in OnPropertyChanged when that property is
 * assigned, after the previous synchronizer is disposed.
 */
using Infragistics.XamarinForms.Controls.Scheduler;
using Infragistics.Portable.Runtime;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Collections;
using System.Runtime.CompilerServices;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
	/// <summary>
	/// A schedule data source object.
	/// </summary>
	public class ScheduleListDataSource : ScheduleDataSource
	{
		#region Members
		/// <summary>
		/// Watches the current AppointmentPropertyMappings collection; null while no collection is
		/// being watched.
		/// </summary>
		private BindingContextInhertianceSynchronizer<Infragistics.Scheduler.Data.AppointmentProperty> _appointmentMappingsSynchronizer;
		/// <summary>
		/// Watches the current ResourcePropertyMappings collection; null while no collection is
		/// being watched.
		/// </summary>
		private BindingContextInhertianceSynchronizer<Infragistics.Scheduler.Data.ScheduleResourceProperty> _resourceMappingsSynchronizer;


		#endregion // Members

		#region Static Constructor
		/// <summary>
		/// Runs the registration before this type is first used; the base type's static constructor
		/// runs its own registrations as well.
		/// </summary>
		static ScheduleListDataSource()
		{
			// Ensure that our renderer is initialized
			Infragistics.XamarinForms.Controls.Scheduler.CTLXfRendererExternalObjectRegistration.Init();
		}
		#endregion // Static Constructor

		#region Methods

		#region CreateUnderlyingDataSource
		/// <summary>
		/// Creates the underlying native data source for a new element.
		/// </summary>
		/// <returns>A new underlying list data source object.</returns>
		protected override Infragistics.Scheduler.DataSource.ScheduleDataSource CreateUnderlyingDataSource()
		{
			// The base class calls this from CreateNativeObject and rejects a null result, so it
			// must always return a new instance.
			return new Infragistics.Scheduler.DataSource.ScheduleListDataSource();
		} 
		#endregion // CreateUnderlyingDataSource
		#endregion // Methods

		#region Inherited
		/// <summary>
		/// Invoked whenever a bindable property has changed.
		/// </summary>
		/// <param name="propertyName"></param>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The base call runs first, so the synchronizer swap below happens after the change
			// has been reported.
			base.OnPropertyChanged(propertyName);

			// nameof yields the CLR property name, which matches the name the bindable property
			// was registered under.
			if (propertyName == nameof(this.AppointmentPropertyMappings))
			{
				// Stop watching the old collection ...
				_appointmentMappingsSynchronizer?.Dispose();
				// Cleared before the new value is checked, so that a null collection leaves no
				// disposed synchronizer behind. A null field also lets
				// CreateDefaultAppointmentPropertyMappings attach a fresh synchronizer later.
				_appointmentMappingsSynchronizer = null;

				// Watch the new collection...
				var newCollection = this.AppointmentPropertyMappings;
				if (newCollection != null)
				{
					// Constructing the synchronizer immediately parents every mapping already in
					// the new collection.
					_appointmentMappingsSynchronizer = new BindingContextInhertianceSynchronizer<AppointmentProperty>(this, newCollection);
				}
			}
			else if (propertyName == nameof(this.ResourcePropertyMappings))
			{
				// Stop watching the old collection ...
				_resourceMappingsSynchronizer?.Dispose();
				// Cleared for the same reason as the appointment synchronizer: no disposed
				// instance is kept, and the default factory can attach a new one.
				_resourceMappingsSynchronizer = null;

				// Watch the new collection...
				var newCollection = this.ResourcePropertyMappings;
				if (newCollection != null)
				{
					_resourceMappingsSynchronizer = new BindingContextInhertianceSynchronizer<ScheduleResourceProperty>(this, newCollection);
				}
			}
		}
		#endregion // Inherited

		#region Properties
		#region AppointmentItemsSourceProperty Bindable Property
		/// <summary>
		/// AppointmentItemsSource Bindable Property
		/// </summary>
		public static readonly BindableProperty AppointmentItemsSourceProperty = BindableProperty.Create("AppointmentItemsSource",
			typeof(IEnumerable),typeof(ScheduleListDataSource),null,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("AppointmentItemsSource"); return true; } );
		#endregion // AppointmentItemsSourceProperty Bindable Property

		#region AppointmentPropertyMappingsProperty Bindable Property
		/// <summary>
		/// AppointmentPropertyMappings Bindable Property
		/// </summary>
		public static readonly BindableProperty AppointmentPropertyMappingsProperty = BindableProperty.Create("AppointmentPropertyMappings",
			typeof(AppointmentPropertyMappingsCollection),typeof(ScheduleListDataSource),null,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("AppointmentPropertyMappings"); return true; } ,null,null,null,(o)=> { return ((ScheduleListDataSource)o).CreateDefaultAppointmentPropertyMappings(); });
		#endregion // AppointmentPropertyMappingsProperty Bindable Property

		#region CreateAppointmentDataObjectCallbackProperty Bindable Property
		/// <summary>
		/// CreateAppointmentDataObjectCallback Bindable Property
		/// </summary>
		public static readonly BindableProperty CreateAppointmentDataObjectCallbackProperty = BindableProperty.Create("CreateAppointmentDataObjectCallback",
			typeof(System.Func<Appointment,object>),typeof(ScheduleListDataSource),null,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("CreateAppointmentDataObjectCallback"); return true; } );
		#endregion // CreateAppointmentDataObjectCallbackProperty Bindable Property

		#region HandleAppointmentItemsPropertyChangedProperty Bindable Property
		/// <summary>
		/// HandleAppointmentItemsPropertyChanged Bindable Property
		/// </summary>
		public static readonly BindableProperty HandleAppointmentItemsPropertyChangedProperty = BindableProperty.Create("HandleAppointmentItemsPropertyChanged",
			typeof(bool),typeof(ScheduleListDataSource),true,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("HandleAppointmentItemsPropertyChanged"); return true; } );
		#endregion // HandleAppointmentItemsPropertyChangedProperty Bindable Property

		#region ResourceItemsSourceProperty Bindable Property
		/// <summary>
		/// ResourceItemsSource Bindable Property
		/// </summary>
		public static readonly BindableProperty ResourceItemsSourceProperty = BindableProperty.Create("ResourceItemsSource",
			typeof(IEnumerable),typeof(ScheduleListDataSource),null,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("ResourceItemsSource"); return true; } );
		#endregion // ResourceItemsSourceProperty Bindable Property

		#region ResourcePropertyMappingsProperty Bindable Property
		/// <summary>
		/// ResourcePropertyMappings Bindable Property
		/// </summary>
		public static readonly BindableProperty ResourcePropertyMappingsProperty = BindableProperty.Create("ResourcePropertyMappings",
			typeof(ResourcePropertyMappingsCollection),typeof(ScheduleListDataSource),null,BindingMode.OneWay,(o,v)=>{ ((ScheduleListDataSource)o).MarkHasValue("ResourcePropertyMappings"); return true; } ,null,null,null,(o)=> { return ((ScheduleListDataSource)o).CreateDefaultResourcePropertyMappings(); });

		#endregion // ResourcePropertyMappingsProperty Bindable Property

		/// <summary>
		/// Gets or sets an enumerable object that to retrieve appointments from.
		/// </summary>
		public IEnumerable AppointmentItemsSource
		{
			get
			{
				// A validateValue delegate that always returns true records the value through
				// MarkHasValue, so any IEnumerable, including null, is accepted.
				return (IEnumerable)GetValue(AppointmentItemsSourceProperty);
			}
			set
			{
				SetValue(AppointmentItemsSourceProperty, value);
			}
		}

		/// <summary>
		/// Gets and sets the property mappings for retrieved appointment data objects.
		/// </summary>
		public AppointmentPropertyMappingsCollection AppointmentPropertyMappings
		{
			// On the first read with no value set, the default value creator calls
			// CreateDefaultAppointmentPropertyMappings, which returns an empty collection that is
			// already watched.
			get
			{
				return (AppointmentPropertyMappingsCollection)GetValue(AppointmentPropertyMappingsProperty);
			}
			set
			{
				SetValue(AppointmentPropertyMappingsProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the callback for creating an <see cref="Appointment"/>'s underlying data object.
		/// </summary>
		public System.Func<Appointment,object> CreateAppointmentDataObjectCallback
		{
			get
			{
				// The value is only stored here; this code never invokes it.
				return (System.Func<Appointment,object>)GetValue(CreateAppointmentDataObjectCallbackProperty);
			}
			set
			{
				SetValue(CreateAppointmentDataObjectCallbackProperty, value);
			}
		}

		/// <summary>
		/// True if the control should handle property change notifications for  items within the <see cref="AppointmentItemsSource"/>
		/// </summary>
		public bool HandleAppointmentItemsPropertyChanged
		{
			// Defaults to true when no value has been set.
			get
			{
				return (bool)GetValue(HandleAppointmentItemsPropertyChangedProperty);
			}
			set
			{
				SetValue(HandleAppointmentItemsPropertyChangedProperty, value);
			}
		}

		/// <summary>
		/// Hides the base property with a cast, so reading it can still build the native object
		/// lazily. A non-list implementation throws InvalidCastException, while null passes through
		/// as null.
		/// </summary>
		internal IScheduleListDataSourceImplementation Implementation
		{
			// Casting null yields null, so callers still need the null check that
			// RaisePropertyChanged performs.
			get { return (IScheduleListDataSourceImplementation)base.Implementation; }
		}

		/// <summary>
		/// Gets or sets and enumeratable object to retrieve resources from.
		/// </summary>
		public IEnumerable ResourceItemsSource
		{
			get
			{
				return (IEnumerable)GetValue(ResourceItemsSourceProperty);
			}
			set
			{
				SetValue(ResourceItemsSourceProperty, value);
			}
		}

		/// <summary>
		/// Gets and sets the property mappings for retrieved resource data objects.
		/// </summary>
		public ResourcePropertyMappingsCollection ResourcePropertyMappings
		{
			get
			{
				return (ResourcePropertyMappingsCollection)GetValue(ResourcePropertyMappingsProperty);
			}
			set
			{
				SetValue(ResourcePropertyMappingsProperty, value);
			}
		}
		#endregion // Properties	

		#region Methods

		#region RaisePropertyChanged

		/// <summary>
		/// Raises the property changed handler for an appointment that is associated with this data source.
		/// </summary>
		/// <param name="dataObject">The data object associated with the property that is changing.</param>
		/// <param name="property">The appointment property that is changing.</param>
		public void RaisePropertyChanged(object dataObject, AppointmentProperty property)
		{
			// update the appointment
			if (this.Implementation != null)
			{
				// Reading Implementation may create the native object first if none exists yet.
				this.Implementation.RaisePropertyChanged(dataObject, property);
			}
		}

		#endregion // RaisePropertyChanged

		#region InitializeImplementation
		internal override void InitializeImplementation(IScheduleDataSourceImplementation newImpl)
		{
			// The cast makes a non-list implementation fail with InvalidCastException before the
			// base method moves any DataError wiring; null passes the cast unchanged.
			base.InitializeImplementation((IScheduleListDataSourceImplementation)newImpl);
		}
		#endregion // InitializeImplementation
		#endregion // Methods

		#region CreateDefaultAppointmentPropertyMappings

		/// <summary>
		/// Used as the default value creator for AppointmentPropertyMappings. It builds an empty
		/// collection and watches it only if no synchronizer exists yet; when one exists, the
		/// returned collection is not watched.
		/// </summary>
		internal AppointmentPropertyMappingsCollection CreateDefaultAppointmentPropertyMappings()
		{
			var newCollection = new AppointmentPropertyMappingsCollection();

			if (_appointmentMappingsSynchronizer == null)
			{
				_appointmentMappingsSynchronizer = new BindingContextInhertianceSynchronizer<AppointmentProperty>(this, newCollection);
			}

			return newCollection;
		}

		#endregion // CreateDefaultAppointmentPropertyMappings

		#region CreateDefaultResourcePropertyMappings

		/// <summary>
		/// Used as the default value creator for ResourcePropertyMappings, with the same rule: the
		/// new collection is watched only when no resource synchronizer exists yet.
		/// </summary>
		internal ResourcePropertyMappingsCollection CreateDefaultResourcePropertyMappings()
		{
			var newCollection = new ResourcePropertyMappingsCollection();

			if (_resourceMappingsSynchronizer == null)
			{
				_resourceMappingsSynchronizer = new BindingContextInhertianceSynchronizer<ScheduleResourceProperty>(this, newCollection);
			}

			return newCollection;
		}

		#endregion // CreateDefaultResourcePropertyMappings

		#region HasUnderlyingDataSource
		/// <summary>
		/// True if the <see cref="UnderlyingDataSource"/> is not null.
		/// </summary>
		protected bool HasUnderlyingDataSource
		{
			get
			{
				// Checks ConcreteObject directly, so unlike UnderlyingDataSource it never triggers
				// creation of the native object.
				return this.ConcreteObject != null;
			}
		}
		#endregion // HasUnderlyingDataSource

		#region UnderlyingDataSource
		/// <summary>
		/// Gets the underlying <see cref="Infragistics.Scheduler.DataSource.ScheduleDataSource"/>.
		/// </summary>
		protected Infragistics.Scheduler.DataSource.ScheduleDataSource UnderlyingDataSource
		{
			get
			{
				// Going through XFInternalObject creates the mediator on demand. The as cast
				// yields null if the wrapped object is not a scheduler data source.
				return ((IXFWidgetExternalObject)this).XFInternalObject as
		Infragistics.Scheduler.DataSource.ScheduleDataSource;
			}
		}
		#endregion // UnderlyingDataSource

		#region BindingContextInhertianceSynchronizer<T>

		/// <summary>
		/// Keeps each mapping in one collection parented to a data source. It parents every
		/// existing item when constructed, follows the collection's change notifications, and stops
		/// following them on Dispose.
		/// </summary>
		private class BindingContextInhertianceSynchronizer<T>
		{
			#region Members

			private ScheduleDataSource _dataSource;
			private SchedulePropertyMappingsCollection<T> _mappings;
			/// <summary>
			/// Records the mappings this instance has parented. A Reset event carries no OldItems,
			/// so this list is the only way to find which mappings left the collection.
			/// </summary>
			private List<SchedulePropertyMapping> _currentMappings;

			#endregion // Members

			#region Constructor

			internal BindingContextInhertianceSynchronizer(ScheduleDataSource dataSource, SchedulePropertyMappingsCollection<T> mappings)
			{
				_dataSource = dataSource;
				_mappings = mappings;

				_currentMappings = new List<SchedulePropertyMapping>();
				foreach (SchedulePropertyMapping item in _mappings)
				{
					// Parents the items that were present before the subscription below.
					this.AddMapping(item);
				}

				// The subscription holds this instance for the lifetime of the collection, so
				// Dispose must be called when the collection is replaced.
				_mappings.CollectionChanged += OnCollectionChanged;
			}

			#endregion // Constructor

			#region Methods

			#region AddMapping

			private void AddMapping(SchedulePropertyMapping mapping)
			{
				_currentMappings.Add(mapping);
				// Points the mapping at the data source for binding inheritance; a later
				// RemoveMapping clears it only while it still points here.
				mapping.BindingInheritanceParent = _dataSource;
			}

			#endregion // AddMapping

			#region Dispose

			/// <summary>
			/// Unsubscribes only; the mappings keep whatever BindingInheritanceParent they
			/// currently have.
			/// </summary>
			internal void Dispose()
			{
				_mappings.CollectionChanged -= OnCollectionChanged;
				_currentMappings = null;
			}

			#endregion // Dispose

			#region OnCollectionChanged

			private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
			{
				switch (e.Action)
				{
					case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
						{
							// For example, with old mappings {A, B} and new contents {B, C}, the
							// loop re-adds B and C, leaving {A} to be unparented.
							var unusedOldMappings = new HashSet<SchedulePropertyMapping>(_currentMappings);
							// Cleared before re-adding, so the list ends up holding exactly the
							// collection's current contents.
							_currentMappings.Clear();
							foreach (SchedulePropertyMapping item in _mappings)
							{
								unusedOldMappings.Remove(item);
								this.AddMapping(item);
							}
							foreach (SchedulePropertyMapping item in unusedOldMappings)
							{
								// The mapping is no longer in _currentMappings, so only its parent
								// is affected here.
								this.RemoveMapping(item);
							}
						}
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
						foreach (SchedulePropertyMapping item in e.NewItems)
						{
							this.AddMapping(item);
						}
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
						// Reordering does not change which data source a mapping belongs to, so
						// nothing is updated.
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
						foreach (SchedulePropertyMapping item in e.OldItems)
						{
							this.RemoveMapping(item);
						}
						break;
					case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
						// New items are parented first; the old items are then removed from
						// tracking and unparented.
						foreach (SchedulePropertyMapping item in e.NewItems)
						{
							this.AddMapping(item);
						}
						foreach (SchedulePropertyMapping item in e.OldItems)
						{
							this.RemoveMapping(item);
						}
						break;
				}
			}

			#endregion // OnCollectionChanged

			#region RemoveMapping
			private void RemoveMapping(SchedulePropertyMapping mapping)
			{
				_currentMappings.Remove(mapping);
				// The parent is cleared only while it is still this data source, so a mapping that
				// another data source's synchronizer has already parented keeps that parent.
				if (mapping.BindingInheritanceParent == _dataSource)
				{
					mapping.BindingInheritanceParent = null;
				}
			}
			#endregion // RemoveMapping

			#endregion // Methods
		}
		#endregion // BindingContextInhertianceSynchronizer<T>
	}
}
