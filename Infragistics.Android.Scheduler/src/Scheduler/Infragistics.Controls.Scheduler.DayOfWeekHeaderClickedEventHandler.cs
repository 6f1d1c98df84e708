namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Event handler for the DayOfWeekHeaderClicked event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void DayOfWeekHeaderClickedEventHandler(object sender, DayOfWeekHeaderClickedEventArgs e);
}
