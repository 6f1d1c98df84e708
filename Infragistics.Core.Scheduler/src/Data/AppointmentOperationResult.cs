namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// A set of properties which communicate the outcome of a single appointment transaction.
    /// </summary>
    public class AppointmentOperationResult : ActivityOperationResult<Appointment>
	{
	    #region Constructor...

        public AppointmentOperationResult(Appointment appointment, ActivityOperation operation, DataError error = null) 
            : base(appointment, operation, error)
        {
        }
        #endregion //Constructor...

        #region Properties...

        #region Appointment

        /// <summary>
        /// Gets the appointment object that was being modified in the operation.
        /// </summary>
        public Appointment Appointment
        {
            // Returns the appointment passed to the constructor.
            get
            {
                return this.Activity;
            }
        }
        #endregion Appointment

        #endregion Properties...
    }
}
