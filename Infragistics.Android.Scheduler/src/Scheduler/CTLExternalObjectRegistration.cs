/*
 * Registers, in the shared ExternalObjectFactory.NativeTable, a factory for each listed core
 * event-args type that wraps the core object in its public wrapper of the same name. The static
 * constructor does the work, and the empty Init exists only to trigger it; the shown wrapper
 * classes call Init from their own static constructors, so the table is filled before any wrapper
 * is used.
 */
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Registers, once, the factories that wrap the core's event args in their public native
    /// wrappers, so that WidgetUtilities.ToExternalObject finds them.
    /// </summary>
    static class CTLExternalObjectRegistration
    {
        /// <summary>
        /// The runtime runs this static constructor only once, before the first use of the class,
        /// so the entries are added once.
        /// </summary>
        static CTLExternalObjectRegistration()
        {
            var table = ExternalObjectFactory.NativeTable;
            // The table is shared, so the lock keeps other code that locks it from touching it
            // during the adds.
            lock (table)
            {
                // Each factory casts its argument to the key type, so it must be given an object
                // of that type. The wrapper's constructor also points the core object's
                // ExternalObject back at the wrapper.
                table.Add(typeof(global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs), o => new AppointmentClickedEventArgs((global::Infragistics.Scheduler.Core.AppointmentClickedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs), o => new AppointmentSelectedEventArgs((global::Infragistics.Scheduler.Core.AppointmentSelectedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.DayClickedEventArgs), o => new DayClickedEventArgs((global::Infragistics.Scheduler.Core.DayClickedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs), o => new DayOfWeekHeaderClickedEventArgs((global::Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs), o => new MonthHeaderClickedEventArgs((global::Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs), o => new SelectedDateChangedEventArgs((global::Infragistics.Scheduler.Core.SelectedDateChangedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs), o => new TimeSlotClickedEventArgs((global::Infragistics.Scheduler.Core.TimeSlotClickedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs), o => new TimeSlotSelectedEventArgs((global::Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs)o));
                table.Add(typeof(global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs), o => new WeekNumberClickedEventArgs((global::Infragistics.Scheduler.Core.WeekNumberClickedEventArgs)o));
            }
        }

        /// <summary>
        /// Has no body: a call only makes the runtime run the static constructor first, if it has
        /// not run yet.
        /// </summary>
        internal static void Init()
        {
        }
    }
}
