/*
 * Declares the internal contract behind a schedule data source: range queries over appointments,
 * optionally limited to a set of resources, resource listing, appointment creation and deletion,
 * and an edit cycle of BeginEdit followed by CancelEdit or EndEdit, with a DataError event
 * alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    internal interface IScheduleDataSourceImplementation
    {
        event DataErrorEventHandler DataError;

        DateQueryResult HasAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst);

        AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range);

        AppointmentQueryResult GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources);

        IEnumerable<ScheduleResource> GetResources();

        /// <summary>
        /// Each of CreateAppointment and BeginEdit has one overload that takes an
        /// Action&lt;DataError&gt; callback and one that does not.
        /// </summary>
        Appointment CreateAppointment(Action<DataError> errorCallback);

        Appointment CreateAppointment();

        AppointmentOperationResult DeleteAppointment(Appointment appointment);

        bool BeginEdit(Appointment appointment, Action<DataError> errorCallback);

        bool BeginEdit(Appointment appointment);

        AppointmentOperationResult CancelEdit(Appointment appointment);

        AppointmentOperationResult EndEdit(Appointment appointment, bool force);
    }
}
