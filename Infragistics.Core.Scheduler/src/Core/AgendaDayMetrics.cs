using System;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// The vertical place of one day of the agenda: its offset from the top of the agenda and the
	/// extent of its header, its appointments and the spacing that follows it.
	/// </summary>
	internal class AgendaDayMetrics
	{
		#region Constructor

		internal AgendaDayMetrics(AgendaInfo agendaInfo, DateTime day, int scrollOffset, int totalAppointments)
		{
			this.Day = day;
			this.UpdateScrollOffsetAndExtent(agendaInfo, scrollOffset, totalAppointments);
		}

		#endregion // Constructor

		#region Properties

		internal DateTime Day { get; private set; }

		internal int ScrollOffset { get; private set; }

		internal int ScrollExtent { get; private set; }

		internal int TotalAppointments { get; private set; }

		#endregion // Properties

		#region UpdateScrollOffsetAndExtent

		/// <summary>
		/// The extent is the day header, one appointment height per appointment and the spacing
		/// between days, as the agenda's heights are now.
		/// </summary>
		internal void UpdateScrollOffsetAndExtent(AgendaInfo agendaInfo, int scrollOffset, int totalAppointments)
		{
			this.ScrollOffset = scrollOffset;
			this.TotalAppointments = totalAppointments;
			this.ScrollExtent = agendaInfo.DayHeaderHeight + totalAppointments * agendaInfo.AppointmentHeight + agendaInfo.InterDaySpacing;
		}

		#endregion // UpdateScrollOffsetAndExtent
	}
}
