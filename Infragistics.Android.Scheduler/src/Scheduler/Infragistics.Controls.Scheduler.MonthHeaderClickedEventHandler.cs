namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Event handler for the MonthHeaderClicked event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void MonthHeaderClickedEventHandler(object sender, MonthHeaderClickedEventArgs e);
}
