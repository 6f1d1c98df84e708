/*
 * Keeps recurrence activities in a list and finds them by scanning for a matching id. Add returns
 * the storage to use afterwards: this list, or a RecurrenceStorageTable built from the same list
 * once it grows past ten items.
 */
using System.Collections;
using System.Collections.Generic;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal class RecurrenceStorageList<T> : RecurrenceStorage<T> where T : ActivityBase
    {
        private List<T> _list;

        public RecurrenceStorageList(T root)
        {
            _list = new List<T>(10);
            _list.Add(root);
        }

        public RecurrenceStorageList(IList<T> list)
        {
            _list = new List<T>(10);
            _list.AddRange(list);
        }

        public RecurrenceStorageList(IDictionary<string, T> table)
        {
            _list = new List<T>(10);
            foreach (T item in table.Values)
            {
                _list.Add(item);
            }
        }

        /// <summary>
        /// With ten items already stored, the eleventh is appended and the whole list is passed to
        /// a new table, so callers must replace their reference with the returned storage.
        /// </summary>
        public override RecurrenceStorage<T> Add(T root)
        {
            if (_list.Count >= 10)
            {
                _list.Add(root);
                return new RecurrenceStorageTable<T>(_list);
            }
            else
            {
                _list.Add(root);
                return this;
            }
        }

        /// <summary>
        /// List.Remove drops only the first equal entry and does nothing if the item is absent;
        /// storage stays a list.
        /// </summary>
        public override RecurrenceStorage<T> Remove(T root)
        {
            _list.Remove(root);
            return this;
        }

        /// <summary>
        /// Linear scan that returns the first item whose Id matches, or null when none does.
        /// </summary>
        protected override T GetItem(string id)
        {
            if (_list == null)
                return null;

            foreach (T item in _list)
            {
                if (Utils.StringEquals(item.Id, id, true))
                {
                    return item;
                }
            }
            return null;
        }

        protected override IEnumerator<T> GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
