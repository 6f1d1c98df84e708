/*
 * An observable list of working-hour ranges for one day. It seals each range while that range is a
 * member, so its times cannot change, and passes every change to an optional callback before
 * raising the usual event. A lazily built, merged and start-sorted copy of the items serves time
 * lookups and is discarded on every change. Static helpers merge range lists and convert a
 * collection to and from comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// A collection of <see cref="WorkingHourTimeRange"/> objects. Can contain multiple, possibly random order,
    /// non-intersecting time ranges defining continuous working hours time slots in a single day of week.
    /// </summary>
    public class WorkingHoursCollection : ObservableCollection<WorkingHourTimeRange>
    {
        /// <summary>
        /// Receives only the action of each change; set by the internal constructor or by
        /// InitCollectionChangedCallback.
        /// </summary>
        private Action<NotifyCollectionChangedAction> _collectionChangedCallback;

        private List<WorkingHourTimeRange> _internalList;

        internal WorkingHoursCollection(Action<NotifyCollectionChangedAction> collectionChangedCallback)
        {
            _collectionChangedCallback = collectionChangedCallback;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkingHoursCollection"/> class.
        /// </summary>
        public WorkingHoursCollection()
        { }

        /// <summary>
        /// Holds merged ranges, which may be new objects rather than the collection's own items; it
        /// is rebuilt on the first read after any change.
        /// </summary>
        internal List<WorkingHourTimeRange> InternalList
        {
            get
            {
                if (_internalList == null)
                {
                    _internalList = new List<WorkingHourTimeRange>(this.Count);

                    foreach (WorkingHourTimeRange range in this)
                    {
                        _internalList.Add(range);
                    }

                    // merge all of the ranges in the _internalList
                    while (Merge(_internalList)) ;

                    if (_internalList.Count > 1)
                    {
                        _internalList.Sort(new WorkingHourTimeRangeComparer());
                    }
                }

                return _internalList;
            }
        }

        /// <summary>
        /// Returns the first merged range whose start is at or before span and whose end is after
        /// it, so a span equal to a range's end is not contained. Items 9-12 and 12-17 merge to
        /// 9-17, so 12:00 returns that merged range. Returns null when no range covers span.
        /// </summary>
        internal TimeRange this[TimeSpan span]
        {
            get
            {
                foreach (TimeRange currRange in this.InternalList)
                {
                    if (currRange.Contains(span))
                    {
                        return currRange;
                    }
                }

                return null;
            }
        }

        internal void InitCollectionChangedCallback(Action<NotifyCollectionChangedAction> collectionChangedCallback)
        {
            _collectionChangedCallback = collectionChangedCallback;
        }

        private static IList<WorkingHourTimeRange> FromIList(System.Collections.IList list)
        {
            List<WorkingHourTimeRange> result = new List<WorkingHourTimeRange>(list == null ? 0 : list.Count);

            if (list != null)
            {
                foreach (object item in list)
                {
                    result.Add(item as WorkingHourTimeRange);
                }
            }

            return result;
        }

        /// <inheritdoc />
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            // Cleared first so that the next lookup rebuilds from the updated items.
            _internalList = null;

            IList<WorkingHourTimeRange> oldItems = FromIList(args.OldItems),
                                        newItems = FromIList(args.NewItems);

            // Unsealing old items before sealing new ones means an item that appears in both
            // lists, as in a move, stays sealed.
            Seal(oldItems, false);
            Seal(newItems, true);

            if (_collectionChangedCallback != null)
            {
                _collectionChangedCallback(args.Action);
            }

            base.OnCollectionChanged(args);
        }

        private static void Seal(IList<WorkingHourTimeRange> value, bool seal = true)
        {
            if (value == null)
            {
                return;
            }

            foreach (WorkingHourTimeRange item in value)
            {
                item.Seal(seal);
            }
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            // A reset change carries no old items, so the members are unsealed here before they
            // leave the list.
            Seal(this, false);
            base.ClearItems();
        }

        /// <summary>
        /// Adds the specified <see cref="WorkingHourTimeRange"/> to the <see cref="WorkingHoursCollection"/>.
        /// </summary>
        /// <param name="start">Start time of day for a working hour time slot, included in the range.</param>
        /// <param name="end">End time of day for a working hour time slot, excluded from the range.</param>
        public void Add(TimeSpan start, TimeSpan end)
        {
            this.Add(new WorkingHourTimeRange(start, end));
        }

        internal void Serialize(StringBuilder sb)
        {
            if (this.Count == 0)
            {
                return;
            }

            // Items are written in collection order, unmerged and unsorted, separated by commas:
            // 9-12 and 13-17:30 give "9-12,13-17:30". Nothing is appended for an empty collection.
            for (int i = 0, count = this.Count - 1; i <= count; i++)
            {
                this[i].Serialize(sb);

                if (i < count)
                {
                    sb.Append(",");
                }
            }
        }

        internal static TimeRange[] Deserialize(string value)
        {
            // Pieces that do not form a start-end pair are skipped; the rest are sorted by start
            // but not merged.
            string[] timeSpans = value.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            List<WorkingHourTimeRange> backingCollection = new List<WorkingHourTimeRange>(timeSpans.Length);

            foreach (string timeSpan in timeSpans)
            {
                WorkingHourTimeRange range = WorkingHourTimeRange.Deserialize(timeSpan);

                if (range != null)
                {
                    backingCollection.Add(range);
                }
            }

            if (backingCollection.Count > 1)
            {
                backingCollection.Sort(WorkingHourTimeRangeComparer.GetComparer());
            }

            return backingCollection.ToArray();
        }

        /// <summary>
        /// Performs at most one merge per call, so callers loop until it returns false. Each true
        /// call shortens the list by one, so the loop ends after at most Count - 1 merges.
        /// </summary>
        internal static bool Merge(List<WorkingHourTimeRange> list)
        {
            if (list.Count <= 1)
            {
                return false;
            }

            int count = list.Count;
            int[] indicesToRemove = null;
            WorkingHourTimeRange mergedRange = null;

            for (int i = 0; i < count; i++)
            {
                WorkingHourTimeRange range1 = list[i];

                // The first intersecting pair found is used, and both loops stop there.
                for (int j = 0; j < count; j++)
                {
                    if (j != i)
                    {
                        WorkingHourTimeRange range2 = list[j];

                        mergedRange = WorkingHourTimeRange.Merge(range1, range2);

                        if (mergedRange != null)
                        {
                            indicesToRemove = new[] { i, j };

                            break;
                        }
                    }
                }

                if (mergedRange != null)
                {
                    break;
                }
            }

            if (mergedRange != null)
            {
                // The higher index is removed first so the lower one still points at the same
                // item.
                if (indicesToRemove[0] > indicesToRemove[1])
                {
                    list.RemoveAt(indicesToRemove[0]);
                    list.RemoveAt(indicesToRemove[1]);
                }
                else
                {
                    list.RemoveAt(indicesToRemove[1]);
                    list.RemoveAt(indicesToRemove[0]);
                }

                // The merged range goes to the end, and the callers' sort restores order. Example:
                // [9-12, 14-16, 11-13] merges items 0 and 2, giving [14-16, 9-13]; the next call
                // finds no pair because 13 is before 14.
                list.Add(mergedRange);

                return true;
            }

            return false;
        }
    }
}
