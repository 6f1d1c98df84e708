/*
 * Defines the handler signature for appointment property changes: a sender plus
 * AppointmentPropertyChangedEventArgs, no return value.
 */
namespace Infragistics.Scheduler.Data
{
    internal delegate void AppointmentPropertyChangedEventHandler( object sender, AppointmentPropertyChangedEventArgs e );
}
