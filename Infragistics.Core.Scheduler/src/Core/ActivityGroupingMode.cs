namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies how the appointments are grouped in the <see cref="AgendaView"/>.
	/// </summary>
	public enum ActivityGroupingMode
	{
		/// <summary>
		/// Appointments are not grouped.
		/// </summary>
		NoGrouping = 0,

		/// <summary>
		/// Appointments are grouped dates within resource
		/// </summary>
		DatesWithinResource = 1,

		/// <summary>
		/// Appointments are grouped resources within date.
		/// </summary>
		ResourcesWithinDate = 2
	}
}
