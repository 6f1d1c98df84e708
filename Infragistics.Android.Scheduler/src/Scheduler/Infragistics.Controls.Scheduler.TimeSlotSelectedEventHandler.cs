namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event handler for the TimeSlotSelected event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void TimeSlotSelectedEventHandler(object sender, TimeSlotSelectedEventArgs e);
}
