namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Event handler for the AppointmentSelected event.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The event argument.</param>
    public delegate void AppointmentSelectedEventHandler(object sender, AppointmentSelectedEventArgs e);
}
