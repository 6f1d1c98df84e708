using System;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies which appointments are shown in the Agenda View.
	/// </summary>
    public enum AgendaViewAppointmentScope
    {
		/// <summary>
		/// Default. All appointments available in the data source will be shown in the Agenda View.
		/// </summary>
		AllAppointments = 0,

		/// <summary>
		/// Only appointments for the selected DateTime will be shown in the Agenda View.
		/// The rest will not be available in the Data Source and it will be impossible to select them by keyboard.
		/// This will change the way the appointments member is working.
		/// </summary>
		OnlyAppointmentsForSelectedDate = 1,
    }
}
