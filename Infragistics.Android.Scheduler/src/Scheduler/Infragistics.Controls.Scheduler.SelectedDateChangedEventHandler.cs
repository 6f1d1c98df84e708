namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// SelectedDateChanged event handler.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
}
