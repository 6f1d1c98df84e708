namespace Infragistics.Scheduler.Data
{
    public enum ScheduleResourceProperty
    {
        /// <summary>
        /// Uniquely identifies the resource.
        /// </summary>
        Id,

        /// <summary>
        /// Some additional information about the resource.
        /// </summary>
        DisplayName,

        /// <summary>
        /// The color scheme will determine the predetermined colors for which this appointment
        /// is to be displayed
        /// </summary>
        ColorScheme,

        /// <summary>
        /// Provides a mechanism for specifying days of the week and specific dates
        /// when the resource/trainer or location/room driven schedule is in effect.
        /// </summary>
        DaysOfWeekSettings,

        /// <summary>
        /// A name that matches no resource property.
        /// </summary>
        Unknown = -1
    }
}
