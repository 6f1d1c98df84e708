namespace Infragistics.Scheduler.Data
{
    public enum AppointmentProperty
    {
        /// <summary>
        /// Uniquely identifies the Appointment.
        /// </summary>
        Id,

        /// <summary>
        /// Provides information about the Appointment.
        /// </summary>
        Subject,

        /// <summary>
        /// Represents the geographic location of the Appointment.
        /// </summary>
        Location,

        /// <summary>
        /// Additional information about the Appointment.
        /// </summary>
        Description,

        /// <summary>
        /// Refers to the start of the period of time represented by the Appointment.
        /// </summary>
        Start,

        /// <summary>
        /// Refers to the end of the period of time represented by the Appointment.
        /// </summary>
        End,

        /// <summary>
        /// Indicates how often the Appointment should be repeated. The value can be null,
        /// if the Appointment is a single Appointment and is not recurring.
        /// </summary>
        Recurrence,

        /// <summary>
        /// Refers to the original Appointment of a recurring pattern. The value can be null,
        /// if the Appointment is a single Appointment and is not recurring.
        /// </summary>
        RecurrenceRoot,

        /// <summary>
        /// The unique identifier of the ScheduleResource to which the Appointment is
        /// associated.
        /// </summary>
        ResourceId,

        /// <summary>
        /// The ScheduleResource to which the Appointment is associated.
        /// </summary>
        Resource,

        /// <summary>
        /// The id used for a recurring Appointment created from the RecurrenceRoot. This
        /// value can be the same for multiple resource appointments that were generated
        /// by the same occurrence. The ResourceId value can be used to differentiate between
        /// multiple appointments that have the same RecurrenceId.
        /// </summary>
        RecurrenceId,

        /// <summary>
        /// The original date and time for this appointment. This value is only valid when
        /// the RecurrenceId property is set.
        /// </summary>
        OriginalStart,

        /// <summary>
        /// Indicates whether an Appointment occurrence has been removed from a recurrence
        /// pattern. The value is false if the occurrence was rescheduled or is not part
        /// of a recurrence pattern.
        /// </summary>
        IsRemoved,

        /// <summary>
        /// Indicates whether an Appointment is considered to be an all day Appointment.
        /// All day appointments are treated as full day appointments and there capacity
        /// will not be shared with other appointments. All day Appointments will always
        /// start at the beginning of a day. There duration is always expressed as a multiple
        /// of 24 hours.
        /// </summary>
        IsAllDay,

        /// <summary>
        /// A name that matches no appointment property.
        /// </summary>
        UnknownProperty = -1
    }
}
