/*
 * Small list-backed activity storage that keeps insertion order and answers Contains by a linear
 * scan. Add skips items already present. When the list grows past 10 items, Add returns a new
 * ActivityStorageHashSet built from it, so callers must keep the returned storage. Remove and
 * BulkRemove work in place and return this instance.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// The ActivityStorageList class represents a primitive storage mechanism. The implementation of
    /// the Add, Remove and Contains methods are simple O(n) operations, potentially sufficient for
    /// activity collections of up to 10 items. Clients should upgrade to the more powerful ActivityStorageHashSet
    /// collection once the collection has reached the 10 item size limit.
    /// </summary>
    internal class ActivityStorageList: ActivityStorage
	{
        List<IActivityDataObject> _items;

        /// <summary>
        /// Capacity 10 matches the size at which Add switches to the hash set.
        /// </summary>
        internal ActivityStorageList(IActivityDataObject firstItem)
        {
            _items = new List<IActivityDataObject>(10);
            _items.Add(firstItem);
        }

        internal ActivityStorageList(IEnumerable<IActivityDataObject> items)
        {
            _items = new List<IActivityDataObject>(items);
        }

        public override ActivityStorage Add(IActivityDataObject item)
        {
            if (this.Contains(item))
            {
                return this;
            }

            _items.Add(item);

            ActivityStorage storage = this;
            // With 10 items stored, adding an 11th gives a count of 11 and the items are copied
            // into an ActivityStorageHashSet; the caller should replace its reference with the
            // returned object.
            if (_items.Count > 10)
            {
                storage = new ActivityStorageHashSet(_items);
            }

            return storage;
        }

        public override ActivityStorage Remove(IActivityDataObject item)
        {
            // Matches by reference equality of DataObject, not by Equals, and walks backwards so
            // every entry wrapping the same data object is removed without skipping indexes.
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (_items[i].DataObject == item.DataObject)
                {
                    _items.RemoveAt(i);
                }
            }

            return this;
        }

        public override ActivityStorage BulkRemove(HashSet<object> items)
        {
            if (_items == null || _items.Count == 0)
            {
                return this;
            }

            for (int i = _items.Count - 1; i >= 0; i--)
            {
                // A null set removes nothing because HashSetContains returns false for it.
                if (ActivityStorage.HashSetContains(items, _items[i].DataObject))
                {
                    _items.RemoveAt(i);
                }
            }

            return this;
        }

        /// <summary>
        /// Uses Equals, so for DataObjectWrapper items two wrappers of the same data object count
        /// as the same item.
        /// </summary>
        public override bool Contains(IActivityDataObject item)
        {
            foreach (IActivityDataObject dataObject in _items)
            {
                if ( dataObject.Equals(item) )
                {
                    return true;
                }
            }

            return false;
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
