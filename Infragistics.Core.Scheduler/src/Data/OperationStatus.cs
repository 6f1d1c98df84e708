/*
 * Three progress states an operation can report; Pending is zero, the default value.
 */
namespace Infragistics.Scheduler.Data
{
    public enum OperationStatus
    {
        Pending,
        Completed,
        Canceled
    }
}
