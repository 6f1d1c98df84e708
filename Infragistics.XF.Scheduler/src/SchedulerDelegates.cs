/*
 * Declares handler delegate types for the appointment-clicked, appointment-selected and
 * day-clicked events, each taking a sender and the matching wrapper args.
 */
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public delegate void AppointmentClickedEventHandler(object sender, AppointmentClickedEventArgs e);
    public delegate void AppointmentSelectedEventHandler(object sender, AppointmentSelectedEventArgs e);
    public delegate void DayClickedEventHandler(object sender, DayClickedEventArgs e);
}
