namespace Infragistics.Scheduler
{
    /// <summary>
    /// Specifies the frequency of a date recurrence pattern.
    /// </summary>
    public enum DateRecurrenceFrequency
    {
        /// <summary>
        /// Yearly pattern frequency
        /// </summary>
        Yearly,

        /// <summary>
        /// Monthly pattern frequency
        /// </summary>
        Monthly,

        /// <summary>
        /// Weekly pattern frequency
        /// </summary>
        Weekly,

        /// <summary>
        /// Daily pattern frequency
        /// </summary>
        Daily,

        /// <summary>
        /// Hourly pattern frequency
        /// </summary>
        Hourly,

        /// <summary>
        /// Minutely pattern frequency
        /// </summary>
        Minutely,

        /// <summary>
        /// Secondly pattern frequency
        /// </summary>
        Secondly
    }
}
