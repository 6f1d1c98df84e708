using System;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// The mappings of the <see cref="ScheduleResourceProperty"/> values to properties of the
    /// resource data objects. A property without a mapping is looked up on the data objects by its
    /// own name.
    /// </summary>
    public class ResourcePropertyMappingsCollection : SchedulePropertyMappingsCollection<ScheduleResourceProperty>
    {
        private static readonly ScheduleResourceProperty[] Properties = (ScheduleResourceProperty[])Enum.GetValues(typeof(ScheduleResourceProperty));

        public ResourcePropertyMappingsCollection()
        {
        }

        /// <summary>
        /// Maps a property that can be mapped to the data object property of the same name.
        /// </summary>
        internal override void AddDefaultMapping(ScheduleResourceProperty property)
        {
            if (this.SupportsMapping(property))
                this.AddDefaultMapping(new ResourcePropertyMapping { Property = property, DataObjectPropertyName = property.ToString() });
        }

        protected override SchedulePropertyMapping[] CreateDefaultMappingsArray()
        {
            return new SchedulePropertyMapping[Properties.Length];
        }

        /// <summary>
        /// Every resource needs an id, which its appointments refer to.
        /// </summary>
        internal override bool IsRequired(ScheduleResourceProperty property)
        {
            return property == ScheduleResourceProperty.Id;
        }

        internal override bool SupportsMapping(ScheduleResourceProperty property)
        {
            return property != ScheduleResourceProperty.Unknown;
        }

        /// <summary>
        /// The index of the property among the enum's values, which is its value for every
        /// property that can be mapped.
        /// </summary>
        protected override int ToInt(ScheduleResourceProperty value)
        {
            return Array.IndexOf(Properties, value);
        }
    }
}
