using Infragistics.Core;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    #region AppointmentClickedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.Clicked"/> event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void AppointmentClickedEventHandler(object sender, AppointmentClickedEventArgs e);
    #endregion //AppointmentClickedEventHandler

    #region DayClickedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.DayClicked"/> event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void DayClickedEventHandler(object sender, DayClickedEventArgs e);
    #endregion //DayClickedEventHandler

    #region MonthHeaderClickedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.MonthHeaderClicked"/> event.
    /// </summary>
    [XamWidget]
    internal delegate void MonthHeaderClickedEventHandler(object sender, MonthHeaderClickedEventArgs e);
    #endregion //MonthHeaderClickedEventHandler

    #region DayOfWeekHeaderClickedHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.DayOfWeekHeaderClicked"/> event.
    /// </summary>
    [XamWidget]
    [DontObfuscate]
    internal delegate void DayOfWeekHeaderClickedEventHandler(object sender, DayOfWeekHeaderClickedEventArgs e);
    #endregion //DayOfWeekHeaderClickedHandler

    #region WeekNumberClickedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.WeekNumberClicked"/> event.
    /// </summary>
    [XamWidget]
    internal delegate void WeekNumberClickedEventHandler(object sender, WeekNumberClickedEventArgs e);
    #endregion //WeekNumberClickedEventHandler

    #region SelectedDateChangedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.SelectedDateChanged"/> event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
    #endregion //SelectedDateChangedEventHandler

    #region AppointmentSelectedEventHandler


    /// <summary>
    /// Represents the method that will handle the <see cref="SchedulerControl.SelectedAppointmentChanged"/> event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void AppointmentSelectedEventHandler(object sender, AppointmentSelectedEventArgs e);

    #endregion //AppointmentSelectedEventHandler

    #region TimeSlotClickedEventHandler


    /// <summary>
    /// Represents the method that handles a click on a time slot.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void TimeSlotClickedEventHandler(object sender, TimeSlotClickedEventArgs e);

    #endregion //TimeSlotClickedEventHandler

    #region TimeSlotSelectedEventHandler


    /// <summary>
    /// Represents the method that handles the selection of a time slot.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">Event arguments</param>
    [XamWidget]
    internal delegate void TimeSlotSelectedEventHandler(object sender, TimeSlotSelectedEventArgs e);

    #endregion //TimeSlotSelectedEventHandler
}
