using System;
using System.Linq;

using Infragistics.Core;

using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Scheduler;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.Portable.Runtime;
using System.Collections.Generic;

namespace Infragistics.XamarinForms.Controls.Scheduler
{

public abstract class ScheduleDataSource : Infragistics.XamarinForms.Controls.ElementBase, Infragistics.Portable.Runtime.IXFWidgetExternalObject
{
	#region Static Constructor
	static ScheduleDataSource()
	{
		// Ensure that our renderer is initialized
		Infragistics.XamarinForms.Controls.Scheduler.CTLXfRendererExternalObjectRegistration.Init();
		Infragistics.XamarinForms.Controls.Scheduler.CTLXFExternalObjectRegistration.Init();
	}
	#endregion // Static Constructor

	#region Base Overrrides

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

	#endregion // Base Overrrides

	#region Members

	private IScheduleDataSourceImplementation _implementation;
	internal IScheduleDataSourceImplementation Implementation
	{
		get
		{
			if (_implementation == null)
				this.CreateXfMediator();

			return _implementation;
		}
	}

	private Infragistics.Scheduler.Data.DataErrorEventHandler _dataError;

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

	#region Event Wiring
	public event Infragistics.Scheduler.Data.DataErrorEventHandler DataError
	{
		add
		{
			Infragistics.Scheduler.Data.DataErrorEventHandler oldEvent = _dataError;
			_dataError += value;

			// if we've just added the FIRST handler to our event, and we have an implementation, then 
			// we need to wire it
			if (_dataError != null && oldEvent == null && this.Implementation != null)
			{
				this.Implementation.DataError += this.OnDataError;
			}
		}
		remove
		{
			Infragistics.Scheduler.Data.DataErrorEventHandler oldEvent = _dataError;
			_dataError -= value;

			// if we've just removed the LAST handler to our event, and we have an implementation, then 
			// we need to unwire it
			if (_dataError == null && oldEvent != null && this.Implementation != null)
			{
				this.Implementation.DataError -= this.OnDataError;
			}
		}
	}

	private void OnDataError(object sender, Infragistics.Scheduler.Data.DataErrorEventArgs e)
	{
		var handler = _dataError;
		if (handler != null)
		{
			handler(this, e);
		}
	}
	#endregion // Event Wiring

	#region Methods

	#region BeginEdit

	/// <summary>
	/// Begins editing the specified <see cref="Infragistics.Scheduler.Appointment"/>, if it is not currently being edited.
	/// </summary>
	/// <param name="appointment">The appointment to start editing.</param>
	/// <returns>True if the appointment is not currently being edited and editing has been started on it; false, if the appointment wasn't edited.</returns>
	public bool BeginEdit(Appointment appointment)
	{
		return (this.Implementation != null) && this.Implementation.BeginEdit(appointment);
	}

	/// <summary>
	/// Begins editing the specified <see cref="Infragistics.Scheduler.Appointment"/>, if it is not currently being edited.
	/// </summary>
	/// <param name="appointment">The appointment to start editing.</param>
	/// <param name="errorCallback">An optional delegate to which to pass a <see cref="Infragistics.Scheduler.Data.DataError"/> event argument when an error has occurred on the UI thread.</param>
	/// <returns>True if the appointment is not currently being edited and editing has been started on it; false, if the appointment wasn't edited.</returns>
	public bool BeginEdit(Appointment appointment, Action<DataError> errorCallback)
	{
		return (this.Implementation != null) && this.Implementation.BeginEdit(appointment, errorCallback);
	}
	#endregion // BeginEdit

	#region CancelEdit

	/// <summary>
	/// Cancels any pending edits on the specified <see cref="Appointment"/>.
	/// </summary>
	/// <param name="appointment">The appointment to update.</param>
	/// <returns>The <see cref="Infragistics.Scheduler.Data.AppointmentOperationResult"/> that is returned from the cancel.</returns>
	public AppointmentOperationResult CancelEdit(Appointment appointment)
	{
		if (this.Implementation != null)
			return this.Implementation.CancelEdit(appointment);

		return null;
	}
	#endregion // CancelEdit

	#region CreateAppointment
	/// <summary>
	/// Creates a new <see cref="Infragistics.Scheduler.Appointment"/> that is associated with this data source.
	/// </summary>
	/// <returns>A new <see cref="Infragistics.Scheduler.Appointment"/></returns>
	public Appointment CreateAppointment()
	{
		if (this.Implementation != null)
			return this.Implementation.CreateAppointment();

		return null;
	}

	/// <summary>
	/// Creates a new <see cref="Infragistics.Scheduler.Appointment"/> that is associated with this data source.
	/// </summary>
	/// <param name="errorCallback">An optional delegate to which to pass a <see cref="Infragistics.Scheduler.Data.DataError"/> event argument when an error has occurred on the background thread.</param>
	/// <returns>A new <see cref="Infragistics.Scheduler.Appointment"/></returns>
	public Appointment CreateAppointment(Action<DataError> errorCallback)
	{
		if (this.Implementation != null)
			return this.Implementation.CreateAppointment(errorCallback);

		return null;
	}
	#endregion // CreateAppointment

	#region CreateNativeObject
	private void CreateNativeObject(ref object native)
	{
		native = this.CreateUnderlyingDataSource();
		CoreUtilities.ValidateNotNull(native, "CreateUnderlyingDataSource method must not return null");
	}
	#endregion // CreateNativeObject

	#region CreateUnderlyingDataSource

	/// <summary>
	/// Creates the underlying native data source for a new element.
	/// </summary>
	/// <returns>A new underlying data source object.</returns>
	protected abstract Infragistics.Scheduler.DataSource.ScheduleDataSource CreateUnderlyingDataSource();
	#endregion // CreateUnderlyingDataSource

	#region CreateXfMediator
	private void CreateXfMediator()
	{
		if (this.ConcreteObject == null)
		{
			object form = null;
			this.CreateNativeObject(ref form);
			if (form == null)
				form = ExternalObjectFactory.NativeFromXf(this, null);
			ExternalObjectFactory.
				CreateXfMediator(form).
				SetSource(this);
		}
	}
	#endregion // CreateXfMediator

	#region DeleteAppointment
	/// <summary>
	/// Deletes the specified <see cref="Appointment"/> from the underlying data store.
	/// </summary>
	/// <param name="appointment">The <see cref="Appointment"/> to delete.</param>
	/// <returns>The <see cref="Infragistics.Scheduler.Data.AppointmentOperationResult"/> that is returned from the delete command.</returns>
	public AppointmentOperationResult DeleteAppointment(Appointment appointment)
	{
		if (this.Implementation != null)
			return this.Implementation.DeleteAppointment(appointment);

		return null;
	}
	#endregion // DeleteAppointment

	#region EndEdit

	/// <summary>
	/// Ends editing the specified <see cref="Appointment"/> that is currently being edited.  Note, if a linked schedule control is not loaded, an invalid operation exception will be thrown.
	/// </summary>
	/// <param name="appointment">The appointment to finish editing.</param>
	/// <param name="force">If true, the edit will be applied to the underlying data without prompting.</param>
	/// <returns>The <see cref="Infragistics.Scheduler.Data.AppointmentOperationResult"/> that is returned from the update command.</returns>
	public AppointmentOperationResult EndEdit(Appointment appointment, bool force)
	{
		if (this.Implementation != null)
			return this.Implementation.EndEdit(appointment, force);

		return null;
	}
	#endregion // EndEdit

	#region GetAppointmentsInRange

	/// <summary>
	/// Performs a query for <see cref="Appointment"/> objects that fall within the specified date range.  The underlying data is queried against all resources.
	/// </summary>
	/// <param name="range">The <see cref="Infragistics.Core.DateTimeRange"/> for which appointments are to be queried.</param>
	/// <returns>An <see cref="Infragistics.Scheduler.Data.AppointmentQueryResult"/> object as the result of the query.</returns>
	public AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range)
	{
		if (this.Implementation != null)
			return this.Implementation.GetAppointmentsInRange(range);

		return null;
	}

	/// <summary>
	/// Performs a query for <see cref="Appointment"/> objects that fall within the specified date range.  The underlying data is queried against the specified resources.
	/// </summary>
	/// <param name="range">The <see cref="Infragistics.Core.DateTimeRange"/> for which appointments are to be queried.</param>
	/// <param name="resources">The <see cref="Infragistics.Scheduler.ScheduleResource"/> collection against which the query is to be performed.</param>
	/// <returns>An <see cref="Infragistics.Scheduler.Data.AppointmentQueryResult"/> object as the result of the query.</returns>
	public AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources)
	{
		if (this.Implementation != null)
			return this.Implementation.GetAppointmentsInRange(range, resources);

		return null;
	}
	#endregion // GetAppointmentsInRange

	#region GetResources

	/// <summary>
	/// Performs a query for <see cref="ScheduleResource"/> objects delimited by the setting of the <see cref="DataSourceBase.MaximumResourcesQueried"/> property.
	/// </summary>
	/// <returns>A collection of <see cref="ScheduleResource"/>s from the underlying data source.</returns>
	public IEnumerable<ScheduleResource> GetResources()
	{
		if (this.Implementation != null)
			return this.Implementation.GetResources();

		return null;
	}
	#endregion // GetResources

	#region HasAppointmentsInRange

	/// <summary>
	/// Performs a query for <see cref="Appointment"/> objects that fall within the specified date range.  The underlying data is queried against the specified resources.
	/// </summary>
	/// <param name="range">The <see cref="Infragistics.Core.DateTimeRange"/> for which appointments are to be queried.</param>
	/// <param name="resources">The <see cref="Infragistics.Scheduler.ScheduleResource"/> collection against which the query is to be performed.  Specify null if all resources are to be queried.</param>
	/// <param name="findFirst">True, if a deferred query is to return whether the first match, false if it is to return a query result for all matches.</param>
	/// <returns>A <see cref="Infragistics.Scheduler.Data.DateQueryResult"/> object as the result of the query.</returns>
	public DateQueryResult HasAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst)
	{
		if (this.Implementation != null)
			return this.Implementation.HasAppointmentsInRange(range, resources, findFirst);

		return null;
	}
	#endregion // HasAppointmentsInRange

	#region InitializeImplementation
	internal virtual void InitializeImplementation(IScheduleDataSourceImplementation newImpl)
	{
		IScheduleDataSourceImplementation oldImpl = this.Implementation;

		if (oldImpl != null && _dataError != null)
			oldImpl.DataError -= this.OnDataError;

		if (newImpl != null && _dataError != null)
			newImpl.DataError += this.OnDataError;

		_implementation = newImpl;
	}
	#endregion // InitializeImplementation

	#endregion // Methods
}

}
