namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The event handler for the DayClicked event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void DayClickedEventHandler(object sender, DayClickedEventArgs e);
}
