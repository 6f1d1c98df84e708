/*
 * Defines the handler signature for resource property changes: a sender plus
 * ResourcePropertyChangedEventArgs.
 */
namespace Infragistics.Scheduler.Data
{
    internal delegate void ResourcePropertyChangedEventHandler( object sender, ResourcePropertyChangedEventArgs e );
}
