/*
 * Indexes the activities of one month of a YearNode. Activities covering the whole month sit in
 * one fully-spanning storage. Others are stored under each day they touch, in lazily created
 * DayNode entries indexed by day minus one. Queries report fully-spanning activities once per day
 * in range and then delegate to the day nodes, so callers get per-day hits from both.
 */
using System;


using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
	internal class MonthNode
	{
		#region Member Variables
		/// <summary>
		/// Sized to the month's day count; an entry stays null until an activity touches that day.
		/// </summary>
		private DayNode[] _days;
		private ActivityStorage _fullySpanning;
		private DateTimeRange _range;
		#endregion //Member Variables

		#region Constructors
		
		
		
		
		
		
		public MonthNode(YearNode year, int month, int dayCount)
		{
			this.Year = year.Year;
			this.Month = month;
			_days = new DayNode[dayCount];
		}
		#endregion //Constructors

		#region Properties
		
		
		public int Year { get; private set; }

		
		
		public int Month { get; private set; }

		
		
		/// <summary>
		/// Computed once from the first of the month plus the day count. Example: February 2024
		/// with 29 days gives Feb 1 to Mar 1.
		/// </summary>
		public DateTimeRange Range 
		{ 
			get
			{
				if (null == _range)
				{
					DateTime start = new DateTime(Year, Month, 1);
					DateTime end = start.AddDays( _days.Length );
					_range = new DateTimeRange(start, end);
				}

				return _range;
			}
		}
		#endregion //Properties

		#region Methods

		#region Internal Methods

		/// <summary>
		/// Removes the items from the fully-spanning storage and from every existing day node.
		/// </summary>
		internal void BulkRemove(HashSet<object> items)
		{
			if (null != _fullySpanning)
			{
				_fullySpanning = _fullySpanning.BulkRemove(items);
			}

			for (int i = 0; i < _days.Length; i++)
			{
				DayNode day = _days[i];

				if (null != day)
				{
					day.BulkRemove(items);
				}
			}
		}
		#endregion //Internal Methods	
	
		#region Private Methods
		/// <summary>
		/// Reports fully-spanning activities for each day from startDay until the range end or
		/// month end, then each existing day node from startDay onward. Example: for a range from
		/// Mar 10 08:00 to Mar 12 18:00, a fully-spanning activity is reported for Mar 10, 11 and
		/// 12, and the loop stops at Mar 13.
		/// </summary>
		internal void GetActivitiesInRangeHelper(DateTimeRange range, string[] resourceIds, Func<DateTime, IActivityDataObject, bool> callback)
		{
			if (!Range.IntersectsWith(range, true))
				return;

			// A range that starts in an earlier month begins the scan at day 1.
			int startDay;

			// find the first day in the month range that is intersected by the range
			if (range.Start.Year == this.Year && range.Start.Month == this.Month)
				startDay = range.Start.Day;
			else
				startDay = 1;

			// check for activities fully spanning the month for the days
			// within the range
			if (null != _fullySpanning && !_fullySpanning.IsEmpty &&
				ActivityTree.HasActivity(_fullySpanning, resourceIds))
			{
				DateTime currentDay = new DateTime(this.Year, this.Month, startDay);

				while (currentDay.Year == this.Year && currentDay.Month == this.Month)
				{
					if (currentDay >= range.Start.Date)
					{
						foreach (IActivityDataObject wrapper in _fullySpanning)
						{
							// and must be assigned to one of the resources
							if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
								continue;

							if (!callback(currentDay, wrapper))
								return;
						}
					}

					currentDay = currentDay.AddDays(1);

					// bail out after we just surpass the range
					if (currentDay > range.End)
						break;
				}
			}
			
			if (_days != null)
			{
				// iterate the days starting with the one that we know that we've established is 
				// in the range
				for (int i = startDay; i <= _days.Length; i++)
				{
					int index = i - 1;
					DayNode dayNode = _days[index];
					if (null != dayNode)
					{
						DateTime currentDay = new DateTime(this.Year, this.Month, i);

						// Day nodes are checked in date order, so the first day starting after
						// range.End ends the scan.
						if (currentDay > range.End)
							break; // past the range we can give up

						dayNode.GetActivitiesInRangeHelper(range, resourceIds, callback);
					}
				}
			}
		}
		#endregion //Private Methods

		#region Public Methods
		
		
		
		
		
		
		
		
		/// <summary>
		/// An activity covering this whole month goes to the fully-spanning storage and to no day
		/// node. Otherwise it is added to every day of this month it spans, creating day nodes as
		/// needed. GetDaysSpanned gives 1-based day numbers, hence index day - 1.
		/// </summary>
		public void Add(IActivityDataObject wrapper, DateTime start, DateTime end, Scheduler.Core.DateTimeFormatProvider provider)
		{
			if (ActivityTree.FullySpans(this.Range, start, end))
			{
				if (null == _fullySpanning)
				{
					_fullySpanning = new ActivityStorageList(wrapper);
					return;
				}

				_fullySpanning = _fullySpanning.Add(wrapper);
				return;
			}

			int[] daysSpanned = DataObjectWrapper.GetDaysSpanned(start, end, this.Year, this.Month, provider);

			for (int i = 0; i < daysSpanned.Length; i++)
			{
				int day = daysSpanned[i];
				int index = day - 1;

				if (null == _days[index])
					_days[index] = new DayNode(this, day);

				_days[index].Add(wrapper);
			}		
		}
		
		
		
		
		
		
		/// <summary>
		/// Skips the month when previousRange misses it. A fully-spanning match is removed and
		/// nothing else is searched. Otherwise only days from the first to the last day
		/// previousRange spans are searched, or every day when there is no range or no days come
		/// back.
		/// </summary>
		public void Remove(IActivityDataObject wrapper, DateTimeRange previousRange, Scheduler.Core.DateTimeFormatProvider provider)
		{
			if (null != previousRange && !Range.IntersectsWith(previousRange, true))
				return;

			if (_fullySpanning != null && _fullySpanning.Contains(wrapper))
			{
				_fullySpanning = _fullySpanning.Remove(wrapper);
				return;
			}

			int start = 1, end = _days.Length;

			if (null != previousRange)
			{
				int monthsPerYear = provider.GetMonthsInYear(this.Year, 0);

				int[] daysSpanned = DataObjectWrapper.GetDaysSpanned(previousRange.Start, previousRange.End, this.Year, this.Month, _days.Length, monthsPerYear);

				if (null != daysSpanned)
				{
					start = daysSpanned[0];
					end = daysSpanned[daysSpanned.Length - 1];
				}
			}

			for (int i = start; i <= end; i++)
			{
				int index = i - 1;
				DayNode day = _days[index];

				if (null == day)
					continue;

				day.Remove(wrapper);
			}
		}

		
		
		
		
		
		
		
		
		
		/// <summary>
		/// With isHasActivityQuery it returns true at the first match; otherwise it fills
		/// listToPopulate and returns false. Day nodes are queried with the part of the range that
		/// falls in this month.
		/// </summary>
		public bool GetItemsInRange(ActivityTree tree, DateTimeRange range, string[] resourceIds, HashSet<object> listToPopulate, bool isHasActivityQuery)
		{
			DateTimeRange intersection = DateTimeRange.Intersect(range, this.Range);
			if (null == intersection)
				return false;

			if (_fullySpanning != null)
			{

				// and this node must have at least one activity
				foreach (IActivityDataObject wrapper in _fullySpanning)
				{
					// and must be assigned to one of the resources
					if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
						continue;

					listToPopulate.Add( wrapper.DataObject);

					if (isHasActivityQuery)
						return true;
				}
			}

			for (int i = 0; i < _days.Length; i++)
			{
				
				
				
				DayNode day = _days[i];
				if (null == day)
					continue;

				if (day.GetItemsInRange(tree, intersection, resourceIds, listToPopulate, isHasActivityQuery) &&
					isHasActivityQuery)
					return true;
			}
		
			return false;
		}
		
		public override string ToString()
		{
			return string.Format("{0}/{1}", this.Month, this.Year);
		}
		#endregion //Public Methods

		#endregion //Methods
	}
}
