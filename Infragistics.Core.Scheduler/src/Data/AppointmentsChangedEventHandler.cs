/*
 * Defines the handler signature for appointment collection changes: a sender plus
 * AppointmentsChangedEventArgs.
 */
namespace Infragistics.Scheduler.Data
{
    internal delegate void AppointmentsChangedEventHandler( object sender, AppointmentsChangedEventArgs e );
}
