using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// Maps a <see cref="ScheduleResourceProperty"/> to a property of the resource data objects.
    /// </summary>
    public class ResourcePropertyMapping : SchedulePropertyMapping
    {
        /// <summary>
        /// The resource property that is mapped.
        /// </summary>
        public ScheduleResourceProperty Property
        {
            get { return (ScheduleResourceProperty)this.PropertyValue; }
            set { this.PropertyValue = (int)value; }
        }

        internal override string PropertyName
        {
            get { return this.Property.ToString(); }
        }
    }
}
