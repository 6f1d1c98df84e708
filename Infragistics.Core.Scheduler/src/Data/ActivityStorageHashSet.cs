using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// The advantage of the the ActivityStorageHashSet collection is is that it provides fast search,
    /// insert and remove functionality - all are O(1) operations - making it the preferred storage for
    /// big activity collections.
    /// </summary>
    internal class ActivityStorageHashSet : ActivityStorage
	{
        private HashSet<IActivityDataObject> _items;

        /// <summary>
        /// Items equal by Equals and GetHashCode collapse into a single entry.
        /// </summary>
        internal ActivityStorageHashSet(IList list)
        {
            _items = new HashSet<IActivityDataObject>();
            foreach (IActivityDataObject item in list)
            {
                _items.Add(item);
            }
        }

        public override ActivityStorage Add(IActivityDataObject item)
        {
            _items.Add(item);
            return this;
        }

        /// <summary>
        /// Falls back to a list once 10 or fewer items remain, while BulkRemove only does so below
        /// 10. The returned list is a copy, and this set stops being the live storage.
        /// </summary>
        public override ActivityStorage Remove(IActivityDataObject item)
        {
            _items.Remove(item);

            // if the count of items in the hashset falls below 10 convert back
            // to an ActivityStorageList
            if (_items.Count <= 10)
            {
                return new ActivityStorageList(_items);
            }
            else
            {
                return this;
            }
        }

        public override ActivityStorage BulkRemove(HashSet<object> items)
        {
            if (_items == null || _items.Count == 0)
            {
                return this;
            }

            // Matches are collected first because removing from a HashSet while enumerating it
            // throws.
            List<IActivityDataObject> toRemove = new List<IActivityDataObject>();

            foreach (IActivityDataObject item in _items)
            {
                if (ActivityStorage.HashSetContains(items, item.DataObject))
                {
                    toRemove.Add(item);
                }
            }

            foreach (IActivityDataObject item in toRemove)
            {
                _items.Remove(item);
            }


            if (_items.Count < 10)
            {
                return new ActivityStorageList(_items);
            }

            return this;
        }

        public override bool Contains(IActivityDataObject item)
        {
            return _items.Contains(item);
        }

        public override IEnumerator<IActivityDataObject> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        public override bool IsEmpty
        {
            get { return (_items == null || _items.Count == 0); }
        }
    }
}
