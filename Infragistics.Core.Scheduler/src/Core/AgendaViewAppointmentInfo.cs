using System;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal struct AgendaViewAppointmentInfo
    {
        /// <summary>
        /// Related appointment
        /// </summary>
        internal Appointment Appointment;

        /// <summary>
        /// Y scrollOffset of the begining of the appointment
        /// </summary>
        internal int ScrollOffset;

        /// <summary>
        /// Date in which this appoitnment is present in the group
        /// </summary>
        internal DateTime InDate;

        internal AgendaViewAppointmentInfo(Appointment appointment, int scrollOffset, DateTime inDate)
        {
            this.Appointment = appointment;
            this.ScrollOffset = scrollOffset;
            this.InDate = inDate;
        }
    }
}
