/*
 * Defines the public handler signature for data errors: a sender plus DataErrorEventArgs, no
 * return value.
 */
namespace Infragistics.Scheduler.Data
{
    public delegate void DataErrorEventHandler( object sender, DataErrorEventArgs e );
}
