// Stand-in for the library runtime's dictionary that can be walked by index: keys and values are
// kept in parallel lists; Remove leaves a tombstone (RemovedList[i] = true) and the lists are
// compacted later, never while SuspendCleaning is set, so index loops stay valid.
using System;
using System.Collections.Generic;

namespace Infragistics.Core
{
    public class FastIterationDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, int> _indexes = new Dictionary<TKey, int>();
        private readonly List<TKey> _keys = new List<TKey>();
        private readonly List<TValue> _values = new List<TValue>();
        private readonly List<bool> _removed = new List<bool>();
        private int _removedCount;
        private bool _suspendCleaning;

        public List<TKey> KeyList { get { return _keys; } }
        public List<TValue> ValueList { get { return _values; } }
        public List<bool> RemovedList { get { return _removed; } }

        public int Count { get { return _indexes.Count; } }

        /// <summary>While true, removed entries stay in the lists as tombstones; set to false to compact.</summary>
        public bool SuspendCleaning
        {
            get { return _suspendCleaning; }
            set
            {
                _suspendCleaning = value;
                if (!value)
                    this.Clean();
            }
        }

        public IEnumerable<TValue> Values
        {
            get
            {
                for (int i = 0; i < _values.Count; i++)
                {
                    if (!_removed[i])
                        yield return _values[i];
                }
            }
        }

        public TValue this[TKey key]
        {
            get { return _values[_indexes[key]]; }
            set
            {
                int index;
                if (_indexes.TryGetValue(key, out index))
                    _values[index] = value;
                else
                    this.Add(key, value);
            }
        }

        public void Add(TKey key, TValue value)
        {
            _indexes.Add(key, _keys.Count);
            _keys.Add(key);
            _values.Add(value);
            _removed.Add(false);
        }

        public bool ContainsKey(TKey key)
        {
            return _indexes.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            int index;
            if (_indexes.TryGetValue(key, out index))
            {
                value = _values[index];
                return true;
            }
            value = default(TValue);
            return false;
        }

        public bool Remove(TKey key)
        {
            int index;
            if (!_indexes.TryGetValue(key, out index))
                return false;
            _indexes.Remove(key);
            _removed[index] = true;
            _values[index] = default(TValue);
            _removedCount++;
            if (!_suspendCleaning && _removedCount > 16 && _removedCount * 2 > _keys.Count)
                this.Clean();
            return true;
        }

        public void Clear()
        {
            _indexes.Clear();
            _keys.Clear();
            _values.Clear();
            _removed.Clear();
            _removedCount = 0;
        }

        private void Clean()
        {
            if (_removedCount == 0)
                return;
            int target = 0;
            for (int i = 0; i < _keys.Count; i++)
            {
                if (_removed[i])
                    continue;
                if (target != i)
                {
                    _keys[target] = _keys[i];
                    _values[target] = _values[i];
                    _removed[target] = false;
                    _indexes[_keys[target]] = target;
                }
                target++;
            }
            int extra = _keys.Count - target;
            _keys.RemoveRange(target, extra);
            _values.RemoveRange(target, extra);
            _removed.RemoveRange(target, extra);
            _removedCount = 0;
        }
    }
}
