using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// The resources of a data source. It is not changed in place: removing a resource gives a new
    /// storage.
    /// </summary>
    internal class ScheduleResourceStorage : IEnumerable<ScheduleResource>
    {
        private readonly List<ScheduleResource> _resources;

        private ScheduleResourceStorage(List<ScheduleResource> resources)
        {
            _resources = resources;
        }

        /// <summary>
        /// A storage of the resources among items (none when items is null).
        /// </summary>
        internal static ScheduleResourceStorage Create(IEnumerable items)
        {
            List<ScheduleResource> resources = new List<ScheduleResource>();

            if (items != null)
            {
                foreach (object item in items)
                {
                    ScheduleResource resource = item as ScheduleResource;

                    if (resource != null)
                        resources.Add(resource);
                }
            }

            return new ScheduleResourceStorage(resources);
        }

        /// <summary>
        /// The resource that stands for the data object (a resource stands for itself when it is
        /// its own data object), or null.
        /// </summary>
        internal ScheduleResource this[object dataObject]
        {
            get
            {
                if (dataObject == null)
                    return null;

                foreach (ScheduleResource resource in _resources)
                {
                    if (ReferenceEquals(resource.DataObject, dataObject) || ReferenceEquals(resource, dataObject))
                        return resource;
                }

                return null;
            }
        }

        /// <summary>
        /// A storage of the same resources without the given one.
        /// </summary>
        internal ScheduleResourceStorage Remove(ScheduleResource resource)
        {
            List<ScheduleResource> resources = new List<ScheduleResource>(_resources);
            resources.Remove(resource);

            return new ScheduleResourceStorage(resources);
        }

        public IEnumerator<ScheduleResource> GetEnumerator()
        {
            return _resources.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
