using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Serves as a base class for the different object types that will be used as a storage for appointment
    /// data objects. The internal representation of a collection can switch between these types dynamically.
    /// </summary>
    internal abstract class ActivityStorage : IEnumerable<IActivityDataObject>
    {
        /// <summary>
        /// Every mutating member returns the storage to use from then on, which may be a new
        /// instance of the other type. Callers must replace their reference with the result.
        /// </summary>
        public abstract ActivityStorage Add(IActivityDataObject item);
        public abstract ActivityStorage Remove(IActivityDataObject item);
        public abstract ActivityStorage BulkRemove(HashSet<object> items);
        public abstract bool Contains(IActivityDataObject item);
        public abstract IEnumerator<IActivityDataObject> GetEnumerator();
        public abstract bool IsEmpty { get; }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        IEnumerator<IActivityDataObject> IEnumerable<IActivityDataObject>.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// A null set matches nothing, so bulk removal with null removes no items.
        /// </summary>
        public static bool HashSetContains(HashSet<object> hashSet, object dataObject)
        {
            return (hashSet != null && hashSet.Contains(dataObject));
        }
    }
}
