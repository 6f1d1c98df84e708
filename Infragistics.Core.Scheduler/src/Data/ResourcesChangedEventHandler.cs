/*
 * Defines the handler signature for resource collection changes: a sender plus
 * ResourcesChangedEventArgs, no return value.
 */
namespace Infragistics.Scheduler.Data
{
    internal delegate void ResourcesChangedEventHandler( object sender, ResourcesChangedEventArgs e );
}
