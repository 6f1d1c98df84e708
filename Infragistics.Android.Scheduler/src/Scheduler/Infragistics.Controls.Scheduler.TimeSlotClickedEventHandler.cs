namespace Infragistics.Controls.Scheduler
{
    /// <summary>
	/// The event handler for the TimeSlotClicked event.
	/// </summary>
	/// <param name="sender">The sender of the event.</param>
	/// <param name="e">The event argument.</param>
	public delegate void TimeSlotClickedEventHandler(object sender, TimeSlotClickedEventArgs e);
}
