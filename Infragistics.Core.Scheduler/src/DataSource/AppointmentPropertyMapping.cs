using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// Maps an <see cref="AppointmentProperty"/> to a property of the appointment data objects.
    /// </summary>
    public class AppointmentPropertyMapping : SchedulePropertyMapping
    {
        /// <summary>
        /// The appointment property that is mapped.
        /// </summary>
        public AppointmentProperty Property
        {
            get { return (AppointmentProperty)this.PropertyValue; }
            set { this.PropertyValue = (int)value; }
        }

        internal override string PropertyName
        {
            get { return this.Property.ToString(); }
        }
    }
}
