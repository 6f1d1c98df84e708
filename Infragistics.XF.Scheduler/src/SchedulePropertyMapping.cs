using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls.Scheduler;
using System;
using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class SchedulePropertyMapping : Infragistics.XamarinForms.Controls.BindableBase, IXFWidgetExternalObject
    {
		#region Static Constructor
	static SchedulePropertyMapping()
	{
		// Ensure that our renderer is initialized
		Infragistics.XamarinForms.Controls.Scheduler.CTLXfRendererExternalObjectRegistration.Init();
		Infragistics.XamarinForms.Controls.Scheduler.CTLXFExternalObjectRegistration.Init();
	}
		#endregion // Static Constructor

		#region Members

		private object _concreteObject;
		internal object ConcreteObject
		{
			get
			{
				return _concreteObject;
			}
			set
			{
				_concreteObject = value;
			}
		}

		#endregion // Members

		#region IXFWidgetExternalObject Members

		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				if (this.ConcreteObject == null)
					this.CreateXfMediator();

				return WidgetUtilities.FromExternalObject(this.ConcreteObject);
			}
		}

		#endregion // IXFWidgetExternalObject Members

		#region CreateXfMediator
		private void CreateXfMediator()
		{
			if (this.ConcreteObject == null)
			{
				object native = ExternalObjectFactory.NativeFromXf(this, null);
				ExternalObjectFactory.
					CreateXfMediator(native).
					SetSource(this);
			}
		}
		#endregion // CreateXfMediator

		#region Bindable Properties

		#region ConvertBackCallbackProperty Bindable Property
		/// <summary>
		/// ConvertBackCallback Bindable Property
		/// </summary>
		public static readonly BindableProperty ConvertBackCallbackProperty = BindableProperty.Create("ConvertBackCallback",
			typeof(System.Func<object,object>),typeof(SchedulePropertyMapping),null,BindingMode.OneWay,(o,v)=>{ ((SchedulePropertyMapping)o).MarkHasValue("ConvertBackCallback"); return true; } );
		#endregion // ConvertBackCallbackProperty Bindable Property

		#region ConvertCallbackProperty Bindable Property
		/// <summary>
		/// ConvertCallback Bindable Property
		/// </summary>
		public static readonly BindableProperty ConvertCallbackProperty = BindableProperty.Create("ConvertCallback",
			typeof(System.Func<object,object>),typeof(SchedulePropertyMapping),null,BindingMode.OneWay,(o,v)=>{ ((SchedulePropertyMapping)o).MarkHasValue("ConvertCallback"); return true; } );
		#endregion // ConvertCallbackProperty Bindable Property

		#region DataObjectPropertyNameProperty Bindable Property
		/// <summary>
		/// DataObjectPropertyName Bindable Property
		/// </summary>
		public static readonly BindableProperty DataObjectPropertyNameProperty = BindableProperty.Create("DataObjectPropertyName",
			typeof(string),typeof(SchedulePropertyMapping),null,BindingMode.OneWay,(o,v)=>{ ((SchedulePropertyMapping)o).MarkHasValue("DataObjectPropertyName"); return true; } );
		#endregion // DataObjectPropertyNameProperty Bindable Property

		/// <summary>
		/// Gets or sets a callback to convert a property of the data object.
		/// </summary>
		public System.Func<object,object> ConvertBackCallback
		{
			get
			{
				return (System.Func<object,object>)GetValue(ConvertBackCallbackProperty);
			}
			set
			{
				SetValue(ConvertBackCallbackProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets a call to convert a property of the underlying data object.
		/// </summary>
		public System.Func<object,object> ConvertCallback
		{
			get
			{
				return (System.Func<object,object>)GetValue(ConvertCallbackProperty);
			}
			set
			{
				SetValue(ConvertCallbackProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the name of the underlying data object's property that provides the value to be mapped.
		/// </summary>
		public string DataObjectPropertyName
		{
			get
			{
				return (string)GetValue(DataObjectPropertyNameProperty);
			}
			set
			{
				SetValue(DataObjectPropertyNameProperty, value);
			}
		}
		#endregion // Bindable Properties
	}

public class AppointmentPropertyMappingCollection : Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMappingsCollection<Infragistics.Scheduler.Data.AppointmentProperty>
{
	/// <summary>
	/// A method to create a new property mapping instance and add it to the collection.
	/// </summary>
	/// <param name="property"></param>
	/// <param name="dataObjectPropertyName"></param>
	/// <returns></returns>
	public AppointmentPropertyMapping Add(Infragistics.Scheduler.Data.AppointmentProperty property, string dataObjectPropertyName)
	{
		AppointmentPropertyMapping mapping = new AppointmentPropertyMapping() { Property = property, DataObjectPropertyName = dataObjectPropertyName };
		base.Add(mapping);
		return mapping;
	}
}

public class ResourcePropertyMappingCollection : Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMappingsCollection<Infragistics.Scheduler.Data.ScheduleResourceProperty>
{
	/// <summary>
	/// A method to create a new property mapping instance and add it to the collection.
	/// </summary>
	/// <param name="property"></param>
	/// <param name="dataObjectPropertyName"></param>
	/// <returns></returns>
	public ResourcePropertyMapping Add(Infragistics.Scheduler.Data.ScheduleResourceProperty property, string dataObjectPropertyName)
	{
		ResourcePropertyMapping mapping = new ResourcePropertyMapping() { Property = property, DataObjectPropertyName = dataObjectPropertyName };
		base.Add(mapping);
		return mapping;
	}
}
}
