/*
 * Declares the internal contract a scheduler control implementation exposes: click, selection and
 * date-change events, per-view methods that bring a date or month into view with optional
 * animation and report the outcome as a bool, export of the visual model either as an object or as
 * a string, optionally for a given SchedulerViewMode, and refresh control.
 */
using System;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    internal interface IXamSchedulerImplementation
    {
        event AppointmentClickedEventHandler AppointmentClicked;

        event AppointmentSelectedEventHandler AppointmentSelected;

        event DayClickedEventHandler DayClicked;

        event DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked;

        event MonthHeaderClickedEventHandler MonthHeaderClicked;

        event SelectedDateChangedEventHandler SelectedDateChanged;

        event TimeSlotClickedEventHandler TimeSlotClicked;

        event TimeSlotSelectedEventHandler TimeSlotSelected;

        event WeekNumberClickedEventHandler WeekNumberClicked;

        /// <summary>
        /// The resource parameter defaults to null, so callers may ask without naming a resource.
        /// </summary>
        bool GetIsTimeInWorkingHourRange(TimeSpan time, ScheduleResource resource = null);

        bool EnsureDayVisibleInMonthView(DateTime date, bool animated = false);

        bool EnsureDayVisibleInAgendaView(DateTime date, bool animated = false, bool scrollDayToTop = true);

        bool EnsureDayVisibleInDayOrWeekView(DateTime date, bool animated = false);

        bool EnsureMonthVisibleInMonthView(DateTime date, bool animated = false);

        VisualModelExport ExportVisualModel();

        VisualModelExport ExportVisualModel(SchedulerViewMode viewMode);

        string ExportVisualModelSerialized();

        string ExportVisualModelSerialized(SchedulerViewMode viewMode);

        void Refresh();

        /// <summary>
        /// Takes the work to run as an Action instead of offering separate suspend and resume
        /// calls.
        /// </summary>
        void SuspendRefreshAndPerformAction(Action action);
    }
}
