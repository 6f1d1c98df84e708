/*
 * Mutable value type holding a day range plus year, hour, minute and second fields.
 */
namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal struct DateRecurrenceRunningState
    {
        internal DateRecurrenceRange _days;
        internal int _year;
        internal int _hour;
        internal int _minute;
        internal int _second;
    }
}
