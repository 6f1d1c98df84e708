namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Event handler for the WeekNumberClicked event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void WeekNumberClickedEventHandler(object sender, WeekNumberClickedEventArgs e);
}
