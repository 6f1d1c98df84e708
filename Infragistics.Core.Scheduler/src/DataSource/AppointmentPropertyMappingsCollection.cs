using System;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// The mappings of the <see cref="AppointmentProperty"/> values to properties of the
    /// appointment data objects. A property without a mapping is looked up on the data objects by
    /// its own name.
    /// </summary>
    public class AppointmentPropertyMappingsCollection : SchedulePropertyMappingsCollection<AppointmentProperty>
    {
        private static readonly AppointmentProperty[] Properties = (AppointmentProperty[])Enum.GetValues(typeof(AppointmentProperty));

        public AppointmentPropertyMappingsCollection()
        {
        }

        /// <summary>
        /// Maps a property that can be mapped to the data object property of the same name.
        /// </summary>
        internal override void AddDefaultMapping(AppointmentProperty property)
        {
            if (this.SupportsMapping(property))
                this.AddDefaultMapping(new AppointmentPropertyMapping { Property = property, DataObjectPropertyName = property.ToString() });
        }

        protected override SchedulePropertyMapping[] CreateDefaultMappingsArray()
        {
            return new SchedulePropertyMapping[Properties.Length];
        }

        internal override bool IsRequired(AppointmentProperty property)
        {
            return Array.IndexOf(ScheduleListDataSource.RequiredAppointmentPropertyMappings, property) >= 0;
        }

        /// <summary>
        /// The root and the resource are objects the data source finds itself, and an unknown
        /// property is nothing, so those cannot be mapped.
        /// </summary>
        internal override bool SupportsMapping(AppointmentProperty property)
        {
            return property != AppointmentProperty.RecurrenceRoot &&
                property != AppointmentProperty.Resource &&
                property != AppointmentProperty.UnknownProperty;
        }

        /// <summary>
        /// The index of the property among the enum's values, which is its value for every
        /// property that can be mapped.
        /// </summary>
        protected override int ToInt(AppointmentProperty value)
        {
            return Array.IndexOf(Properties, value);
        }
    }
}
