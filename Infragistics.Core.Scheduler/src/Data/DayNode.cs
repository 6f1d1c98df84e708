/*
 * Holds the activities stored under one calendar day of a MonthNode and answers range queries for
 * that day. ActivityStorage operations return the storage to keep from then on, so every mutation
 * assigns the result back to _activities. Queries first test the day's midnight-to-midnight span
 * against the range, then each activity's own start and end.
 */
using System;


using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
	internal class DayNode
	{
		#region Member Variables
		/// <summary>
		/// Null until the first activity is added.
		/// </summary>
		private ActivityStorage _activities;
		#endregion //Member Variables

		#region Constructors
		
		
		
		
		
		public DayNode(MonthNode month, int day)
		{
			this.Year = month.Year;
			this.Month = month.Month;
			this.Day = day;
		}
		#endregion //Constructors

		#region Properties
		#region Public properties
		
		
		public int Year { get; private set; }

		
		
		public int Month { get; private set; }

		
		
		public int Day { get; private set; }
		#endregion //Public properties

		#region Internal/private properties
		public ActivityStorage Activities { get { return _activities; } }
		#endregion //Internal/private properties
		#endregion //Properties

		#region Methods

		#region Public methods
		
		
		
		
		
		/// <summary>
		/// The first wrapper starts a new ActivityStorageList; later adds keep whatever storage Add
		/// returns.
		/// </summary>
		public void Add(IActivityDataObject wrapper)
		{
			if (null == _activities)
			{
				_activities = new ActivityStorageList(wrapper);
				return;
			}

			_activities = _activities.Add(wrapper);
		}

		
		
		/// <summary>
		/// A wrapper not in this day's storage is ignored.
		/// </summary>
		public void Remove(IActivityDataObject wrapper)
		{
			if (null == _activities)
				return;

			if (_activities.Contains(wrapper))
			{
				_activities = _activities.Remove(wrapper);
				return;
			}
		}

		internal void BulkRemove(HashSet<object> items)
		{
			if (null == _activities)
				return;

			_activities = _activities.BulkRemove(items);
		}

		
		
		
		
		
		/// <summary>
		/// False when nothing is stored. Otherwise true if any activity belongs to one of
		/// resourceIds, or if anything is stored when no ids are given.
		/// </summary>
		public bool HasActivity(string[] resourceIds)
		{
			if (_activities == null || _activities.IsEmpty)
				return false;

			return ActivityTree.HasActivity(_activities, resourceIds);
		}

		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Reports each stored activity that belongs to the resources and overlaps the range,
		/// always with this day's midnight as the date. A false return from callback ends the scan
		/// of this day.
		/// </summary>
		internal void GetActivitiesInRangeHelper(DateTimeRange range, string[] resourceIds, Func<DateTime, IActivityDataObject, bool> callback)
		{
			DateTime currentDay = new DateTime(this.Year, this.Month, this.Day);
			DateTime dayStart = currentDay;
			DateTime dayEnd = dayStart.AddDays(1);

			// must intersect with the specified range
			if (!DateTimeRange.DoRangesIntersect(range.Start, range.End, dayStart, dayEnd, true))
				return;

			// and this node must have at least one activity
			foreach (IActivityDataObject wrapper in _activities)
			{
				// and must be assigned to one of the resources
				if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
					continue;

				dayStart = wrapper.Start;
				dayEnd = wrapper.End;

				// and must actually intersect with the inspection range
				if (DateTimeRange.DoRangesIntersect(range.Start, range.End, dayStart, dayEnd, true))
				{
					if (!callback(currentDay, wrapper))
						return;
				}
			}						
		}

		
		
		
		
		
		
		
		
		
		/// <summary>
		/// With isHasActivityQuery it returns true at the first match without adding to the set.
		/// Otherwise it adds matching data objects and returns true only if the set grew. Example:
		/// a set of 3 that gains 2 new objects gives true; if every match was already present it
		/// gives false.
		/// </summary>
		public bool GetItemsInRange(ActivityTree tree, DateTimeRange range, string[] resourceIds, HashSet<object> listToPopulate, bool isHasActivityQuery)
		{
			if (!HasActivity(resourceIds))
				return false;

			// must intersect with the specified range
			DateTime dayStart = new DateTime(this.Year, this.Month, this.Day);
			DateTime dayEnd = dayStart.AddDays(1);

			// must intersect with the specified range
			if (!DateTimeRange.DoRangesIntersect(range.Start, range.End, dayStart, dayEnd, true))
				return false;

			// and this node must have at least one activity
			int initialCount = listToPopulate.Count;
			foreach (IActivityDataObject wrapper in _activities)
			{
				// and must be assigned to one of the resources
				if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
					continue;
				dayStart = wrapper.Start;
				dayEnd = wrapper.End;

				// and must actually intersect with the inspection range
				if (DateTimeRange.DoRangesIntersect(range.Start, range.End, dayStart, dayEnd, true))
				{
					if (isHasActivityQuery)
						return true;

					listToPopulate.Add( wrapper.DataObject);
				}
			}

			return listToPopulate.Count > initialCount;
		}
		
		
		public override string ToString()
		{
			return string.Format("{0}/{1}/{2}", this.Month, this.Day, this.Year);
		}
		#endregion //Public methods

		#endregion //Methods
	}
}
