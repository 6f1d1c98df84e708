using Infragistics.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// Keeps the recurring activities (recurrence roots) of a data source, the
    /// <see cref="ActivityRecurrence"/> of each and their variances, and answers the data
    /// source's range queries with the occurrences the roots generate. Occurrences are created
    /// when asked for; a variance (an occurrence the data holds, changed or removed) stands in
    /// for the occurrence it was made from.
    /// </summary>
    internal abstract class RecurrenceManager
    {
        private RecurrenceStorageManager<ActivityBase> _roots = new RecurrenceStorageManager<ActivityBase>();
        private Dictionary<ActivityBase, ActivityRecurrence> _recurrences = new Dictionary<ActivityBase, ActivityRecurrence>();

        // variances whose root is not known yet, by recurrence id; they join their root when it is added
        private Dictionary<string, List<ActivityBase>> _pendingVariances;

        protected RecurrenceManager(ScheduleListDataSource dataSource)
        {
            this.DataSource = dataSource;
        }

        public ScheduleListDataSource DataSource
        {
            get;
            private set;
        }

        /// <summary>
        /// Creates the activity an occurrence is made in.
        /// </summary>
        public abstract ActivityBase CreateActivity();

        /// <summary>
        /// Detaches the activity from the data source; the data source's manager does it.
        /// </summary>
        public virtual void UnregisterActivity(ActivityBase activity, object dataObject, bool removeFromTable)
        {
        }

        /// <summary>
        /// Called when a root's recurrence text changes (to, from or between recurrences).
        /// </summary>
        public virtual void TransitionRecurrence(ActivityBase recurrenceRoot, string oldValue, string newValue)
        {
        }

        /// <summary>
        /// Removes the data objects from the data source's item source.
        /// </summary>
        public virtual void RemoveFromItemSource(List<object> dataObjects)
        {
        }

        /// <summary>
        /// Called when a root's start or end changes. Its variances stay: each remains tied to the
        /// original start of the occurrence it was made from.
        /// </summary>
        public virtual void OnRecurrenceRootTimesChanged(ActivityBase root, DateTime oldStart, DateTime oldEnd)
        {
        }

        #region Registry

        /// <summary>
        /// Replaces the registry with the given roots and their variances (by recurrence id).
        /// </summary>
        public void Initialize(List<ActivityBase> roots, Dictionary<string, List<ActivityBase>> variancesByRecurrenceId)
        {
            _roots = new RecurrenceStorageManager<ActivityBase>();
            _recurrences.Clear();
            _pendingVariances = null;

            _roots.Initialize(roots);

            foreach (ActivityBase root in roots)
                this.GetActivityRecurrence(root, true);

            if (variancesByRecurrenceId == null)
                return;

            foreach (KeyValuePair<string, List<ActivityBase>> pair in variancesByRecurrenceId)
            {
                foreach (ActivityBase variance in pair.Value)
                    this.RegisterVariance(pair.Key, variance);
            }
        }

        /// <summary>
        /// Adds a root; variances registered before it was known join it.
        /// </summary>
        public void Add(ActivityBase root)
        {
            if (root == null)
                throw new ArgumentNullException("root");

            foreach (ActivityBase existing in _roots)
            {
                if (existing == root)
                    return;
            }

            _roots.Add(root);

            List<ActivityBase> pending;
            if (_pendingVariances != null && root.Id != null && _pendingVariances.TryGetValue(root.Id, out pending))
            {
                _pendingVariances.Remove(root.Id);

                ActivityRecurrence recurrence = this.GetActivityRecurrence(root, true);
                if (recurrence != null)
                {
                    foreach (ActivityBase variance in pending)
                        recurrence.RegisterVariance(variance);
                }
            }
        }

        public void RegisterVariance(string recurrenceId, ActivityBase variance)
        {
            ActivityBase root = this.GetRecurrenceRoot(recurrenceId);
            ActivityRecurrence recurrence = root != null ? this.GetActivityRecurrence(root, true) : null;

            if (recurrence != null)
            {
                recurrence.RegisterVariance(variance);
                return;
            }

            if (recurrenceId == null)
                return;

            if (_pendingVariances == null)
                _pendingVariances = new Dictionary<string, List<ActivityBase>>();

            List<ActivityBase> list;
            if (!_pendingVariances.TryGetValue(recurrenceId, out list))
                _pendingVariances[recurrenceId] = list = new List<ActivityBase>();

            list.Add(variance);
        }

        /// <summary>
        /// The root's recurrence; with create, made from the root's recurrence text when there is
        /// none yet. Null when the root has no valid recurrence.
        /// </summary>
        public ActivityRecurrence GetActivityRecurrence(ActivityBase root, bool create)
        {
            if (root == null)
                return null;

            ActivityRecurrence recurrence;
            if (_recurrences.TryGetValue(root, out recurrence))
                return recurrence;

            if (!create)
                return null;

            DateRecurrence dateRecurrence = root.InternalRecurrence;
            if (dateRecurrence == null)
                return null;

            recurrence = new ActivityRecurrence(root, dateRecurrence);
            _recurrences[root] = recurrence;

            return recurrence;
        }

        /// <summary>
        /// Puts a new recurrence in place of the root's current one; the variances of the old one
        /// carry over.
        /// </summary>
        public void ReplaceActivityRecurrence(ActivityBase root, ActivityRecurrence recurrence)
        {
            ActivityRecurrence old;
            if (_recurrences.TryGetValue(root, out old) && old != recurrence)
            {
                IEnumerable<ActivityBase> variances = old.GetAllVariances();
                if (variances != null)
                {
                    foreach (ActivityBase variance in variances)
                        recurrence.RegisterVariance(variance);
                }
            }

            _recurrences[root] = recurrence;
        }

        /// <summary>
        /// Takes the root out of the registry with its recurrence, and removes its variances from
        /// the item source. With removeFromItemSource the root's data object goes too; with
        /// unregister the root is detached from the data source.
        /// </summary>
        public void RemoveActivityRecurrence(ActivityBase root, bool removeFromItemSource, bool unregister)
        {
            object dataObject = root.DataObject;

            ActivityRecurrence recurrence;
            if (_recurrences.TryGetValue(root, out recurrence))
            {
                recurrence.RemoveAllVariances(this);
                _recurrences.Remove(root);
            }

            _roots.Remove(root);

            if (unregister)
                this.UnregisterActivity(root, dataObject, false);

            if (removeFromItemSource && dataObject != null)
                this.RemoveFromItemSource(new List<object> { dataObject });
        }

        public ActivityBase GetRecurrenceRoot(string recurrenceId)
        {
            if (recurrenceId == null)
                return null;

            return _roots[recurrenceId];
        }

        public ActivityBase GetRecurrenceRoot(object dataObject)
        {
            if (dataObject == null)
                return null;

            foreach (ActivityBase root in _roots)
            {
                if (root.DataObject == dataObject || root == dataObject)
                    return root;
            }

            return null;
        }

        #endregion // Registry

        #region Queries

        /// <summary>
        /// The occurrences of all roots that intersect the range (ends included) and belong to one
        /// of the resources (any, when there are none): generated ones, and the variances
        /// that replace them unless removed.
        /// </summary>
        public IList<ActivityBase> GetActivitiesInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources)
        {
            List<ActivityBase> list = new List<ActivityBase>();
            string[] resourceIds = ScheduleListDataSource.GetResourceIds(resources);

            this.ForEachOccurrence(range, resourceIds, (root, originalStart, variance) =>
            {
                if (variance != null)
                {
                    list.Add(variance);
                }
                else
                {
                    ActivityBase occurrence = this.CreateActivity();
                    InitializeOccurrence(this.DataSource, root, occurrence, originalStart);
                    list.Add(occurrence);
                }

                return true;
            });

            return list;
        }

        /// <summary>
        /// Adds the occurrences to the result's count of each day of the range they touch.
        /// </summary>
        public void GetActivityCounts(DateTimeRange range, IEnumerable<ScheduleResource> resources, ActivityCountQueryResult result)
        {
            Dictionary<DateTime, int> counts = new Dictionary<DateTime, int>();
            List<DateTime> order = new List<DateTime>();

            if (result.Dates != null)
            {
                foreach (DateTime date in result.Dates)
                {
                    if (!counts.ContainsKey(date))
                    {
                        order.Add(date);
                        counts[date] = result[date] ?? 0;
                    }
                }
            }

            bool found = false;
            string[] resourceIds = ScheduleListDataSource.GetResourceIds(resources);

            this.ForEachOccurrence(range, resourceIds, (root, originalStart, variance) =>
            {
                DateTime start, end;
                this.GetOccurrenceTimes(root, originalStart, variance, out start, out end);

                foreach (DateTime day in GetDays(range, start, end))
                {
                    found = true;

                    int count;
                    if (!counts.TryGetValue(day, out count))
                        order.Add(day);

                    counts[day] = count + 1;
                }

                return true;
            });

            if (!found)
                return;

            int[] values = new int[order.Count];
            for (int i = 0; i < order.Count; i++)
                values[i] = counts[order[i]];

            result.Initialize(order.ToArray(), values);
            result.HasActivity = true;
        }

        /// <summary>
        /// Whether an occurrence touches the range; adds the days of the range it touches to
        /// dates, or with findFirst stops at the first.
        /// </summary>
        public bool HasActivityInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, bool findFirst, List<DateTime> dates)
        {
            bool found = false;
            string[] resourceIds = ScheduleListDataSource.GetResourceIds(resources);

            this.ForEachOccurrence(range, resourceIds, (root, originalStart, variance) =>
            {
                DateTime start, end;
                this.GetOccurrenceTimes(root, originalStart, variance, out start, out end);

                foreach (DateTime day in GetDays(range, start, end))
                {
                    found = true;

                    if (findFirst)
                        return false;

                    if (dates != null && !dates.Contains(day))
                        dates.Add(day);
                }

                return true;
            });

            return found;
        }

        /// <summary>
        /// Makes occurrence the occurrence of root that starts at originalStart: it lasts as long
        /// as the root and takes the root's other values until it is given its own.
        /// </summary>
        public static void InitializeOccurrence(ScheduleDataSource dataSource, ActivityBase root, ActivityBase occurrence, DateTime originalStart)
        {
            occurrence.InitDataSource(dataSource);
            occurrence.SetMemberVariable("RecurrenceRoot", root);
            occurrence.InitializePropertyValue("RecurrenceId", root.Id);
            occurrence.InitializePropertyValue("OriginalStart", originalStart);
            occurrence.InitializePropertyValue("Start", originalStart);
            occurrence.InitializePropertyValue("End", originalStart + root.Duration);
        }

        /// <summary>
        /// Calls back with each occurrence in the range of the roots of the resources: the
        /// root, the original start and the variance that replaces it, if any. Variances that were
        /// removed are left out, and variances moved into the range from elsewhere are included.
        /// The callback returns false to stop.
        /// </summary>
        private void ForEachOccurrence(DateTimeRange range, string[] resourceIds, Func<ActivityBase, DateTime, ActivityBase, bool> callback)
        {
            foreach (ActivityBase root in new List<ActivityBase>(_roots))
            {
                ActivityRecurrence recurrence = this.GetActivityRecurrence(root, true);
                if (recurrence == null)
                    continue;

                bool rootMatches = ScheduleListDataSource.IsAssociatedWithResource(root, resourceIds);

                if (rootMatches)
                {
                    foreach (DateTime originalStart in new DateRecurrenceEnumerable(recurrence.Cache, range))
                    {
                        // a variance shows where it now is, below
                        if (recurrence.GetVariance(originalStart) != null)
                            continue;

                        if (!callback(root, originalStart, null))
                            return;
                    }
                }

                IEnumerable<ActivityBase> variances = recurrence.GetAllVariances(range);
                if (variances == null)
                    continue;

                foreach (ActivityBase variance in variances)
                {
                    if (variance.IsRemoved || !ScheduleListDataSource.IsAssociatedWithResource(variance, resourceIds))
                        continue;

                    if (!callback(root, variance.OriginalStart, variance))
                        return;
                }
            }
        }

        private void GetOccurrenceTimes(ActivityBase root, DateTime originalStart, ActivityBase variance, out DateTime start, out DateTime end)
        {
            if (variance != null)
            {
                start = variance.StartResolved;
                end = variance.EndResolved;
                return;
            }

            bool isAllDay = root.IsAllDay;
            start = ActivityBase.AdjustStartForIsAllDay(originalStart, isAllDay);
            end = ActivityBase.AdjustEndForIsAllDay(originalStart + root.Duration, isAllDay);
        }

        /// <summary>
        /// The days (midnights) from start's day on that the span up to end touches and that
        /// touch the range; an end at midnight does not reach into its day unless the span is
        /// empty.
        /// </summary>
        private static IEnumerable<DateTime> GetDays(DateTimeRange range, DateTime start, DateTime end)
        {
            DateTime day = start.Date;

            while (true)
            {
                DateTime next = day < DateTime.MaxValue.Date ? day.AddDays(1) : DateTime.MaxValue;

                if (DateTimeRange.DoRangesIntersect(range.Start, range.End, day, next, true))
                    yield return day;

                if (next >= end || next == DateTime.MaxValue)
                    yield break;

                day = next;
            }
        }

        #endregion // Queries
    }
}
