/*
 * Declares six public delegate types for events of IXamSchedulerImplementation, each receiving the
 * sender and an event-args object of its own type.
 */
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public delegate void DayOfWeekHeaderClickedEventHandler(object sender, DayOfWeekHeaderClickedEventArgs e);
    public delegate void MonthHeaderClickedEventHandler(object sender, MonthHeaderClickedEventArgs e);
    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
    public delegate void TimeSlotClickedEventHandler(object sender, TimeSlotClickedEventArgs e);
    public delegate void TimeSlotSelectedEventHandler(object sender, TimeSlotSelectedEventArgs e);
    public delegate void WeekNumberClickedEventHandler(object sender, WeekNumberClickedEventArgs e);
}
