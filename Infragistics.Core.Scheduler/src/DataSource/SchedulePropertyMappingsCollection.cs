/*
 * Resolves schedule properties of type T to SchedulePropertyMapping objects: explicitly added
 * items are searched first, then a per-property array of default mappings. Derived classes size
 * that array in CreateDefaultMappingsArray, map each T to an array index with ToInt, and fill
 * defaults through AddDefaultMapping. Lookups work by property or by data-object property name.
 */
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using System;
using System.Collections.ObjectModel;

namespace Infragistics.Scheduler.DataSource
{
	[XamWidget(IgnoreScope = true)]
	[XamAndroidSuppressWidgetMember]
	[XamiOSSuppressWidgetMember]
	public abstract class SchedulePropertyMappingsCollection<T> :
		ObservableCollection<SchedulePropertyMapping>,
		IWidgetExternalObject,
		IWidgetInternalObject,
		IXFWidgetInternalObject
	{
		#region Member Variables

		private WeakReference _xfExternalObject;
		private SchedulePropertyMapping[] _defaultMappings;
		#endregion

		#region Constructor
		internal
		SchedulePropertyMappingsCollection()
		{
			// This runs before the derived constructor body, so the override must not depend on
			// fields that constructor sets.
			_defaultMappings = this.CreateDefaultMappingsArray();
		}
		#endregion

		#region Methods
		#region Public Methods

		#region Internal Methods
		/// <summary>
		/// The first item whose PropertyValue equals ToInt(property) wins. For example, if ToInt
		/// gives 3 and no item has PropertyValue 3, slot 3 of the defaults is returned, which is
		/// null when no default was registered.
		/// </summary>
		internal SchedulePropertyMapping this[T property]
		{
			get
			{
				int propertyIndex = this.ToInt(property);

				foreach (SchedulePropertyMapping mapping in this)
				{
					if (mapping.PropertyValue == propertyIndex)
						return mapping;
				}

				return _defaultMappings[propertyIndex];
			}
		}


		#endregion // Internal Methods

		#endregion // Public Methods

		#region Private/Internal Methods

		#region Internal Methods

		/// <summary>
		/// Provides strongly-typed access to SchedulePropertyMapping objects based on the DataObjectPropertyName.
		/// </summary>
		/// <param name="dataObjectPropertyName">DataObjectPropertyName of the SchedulePropertyMapping to retrieve.</param>
		internal SchedulePropertyMapping GetMapping(string dataObjectPropertyName)
		{
			// Check explicitly defined mappings first
			foreach (SchedulePropertyMapping mapping in this)
			{
				// Explicit items take precedence over any default with the same name.
				if (Utils.StringEquals(mapping.DataObjectPropertyName, dataObjectPropertyName, true))
					return mapping;
			}
			// Then, check default mappings (but only those that have been defined).
			foreach (SchedulePropertyMapping defaultMapping in _defaultMappings)
			{
				// Slots for properties that never received a default stay null, so they are
				// skipped.
				if (defaultMapping != null &&
					Utils.StringEquals(defaultMapping.DataObjectPropertyName, dataObjectPropertyName, true))
					return defaultMapping;
			}

			return null;
		}

		#endregion // Internal Methods

		#region Protected Methods

		protected void AddDefaultMapping(SchedulePropertyMapping value)
		{
			int propertyIndex = value.PropertyValue;
			// PropertyValue must fall within the array's bounds, and a later default for the same
			// property replaces the earlier one.
			_defaultMappings[propertyIndex] = value;
		}

		#endregion // Protected Methods

		#region Internal Methods

		internal void Destroy()
		{
			this.Clear();
			// After this, any lookup that falls through to the defaults fails because the array is
			// gone.
			_defaultMappings = null;
		}

		internal abstract void AddDefaultMapping(T property);

		protected abstract SchedulePropertyMapping[] CreateDefaultMappingsArray();

		internal abstract bool IsRequired(T property);

		internal abstract bool SupportsMapping(T property);
        
        #region Conversion
        /// <summary>
        /// This must yield the same integer used as PropertyValue, because the indexer both
        /// compares against it and uses it as an array index.
        /// </summary>
        protected abstract int ToInt(T value);
        #endregion

        #endregion // Internal Methods
        #endregion // Internal/Private Methods
        #endregion // Methods


        #region Properties

        #region Internal Properties

        #region IXFWidgetInternalObject Members

        /// <summary>
        /// Held weakly so the collection does not keep this object alive; the getter returns null
        /// once it is collected.
        /// </summary>
        internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;
				return _xfExternalObject.Target;
			}
			set
			{
				if (value == null)
					_xfExternalObject = null;
				else
					_xfExternalObject = new WeakReference(value);
			}
		}

		#endregion // IXFWidgetInternalObject Members

		#endregion // Internal Properties

		#region IXFWidgetInternalObject Interface

		object IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				// When no live object is held, this defers to
				// ExternalObjectFactory.XfFromInternal.
				return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}
		/// <summary>
		/// Both this property and InternalObject return the collection itself.
		/// </summary>
		object IWidgetInternalObject.ExternalObject
		{
			get
			{
				return this;
			}
		}

		#endregion // IXFWidgetInternalObject Interface

		#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject
		{
			get { return this; }
		}

		#endregion // IWidgetExternalObject Members

		#endregion // Properties
	}
}
