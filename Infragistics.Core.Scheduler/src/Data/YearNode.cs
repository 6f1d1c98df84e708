using System;



using System.Collections.Generic;

using Infragistics.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
	internal class YearNode
	{
		#region Member Variables
		private MonthNode[] _months;
		private ActivityStorage _fullySpanning;
		private DateTimeRange _range;
		#endregion //Member Variables

		#region Constructors
		
		
		
		
		
		public YearNode(int year, int monthCount)
		{
			Year = year;
			_months = new MonthNode[monthCount];
		}
		#endregion //Constructors

		#region Properties
		#region Public Properties
		
		
		public int Year { get; private set; }
		
		
		
		public int MonthCount { get { return _months.Length; } }

		
		
		public DateTimeRange Range
		{
			get
			{
				if (null == _range)
				{
					_range = new DateTimeRange(new DateTime(Year, 1, 1), new DateTime(Year + 1, 1, 1));
				}

				return _range;
			}
		}
		#endregion //Public Properties
		#endregion //Properties

		#region Methods

		#region Internal Methods

		internal void BulkRemove(HashSet<object> items)
		{
			if (null != _fullySpanning)
			{
				_fullySpanning = _fullySpanning.BulkRemove(items);
			}

			for (int i = 0; i < _months.Length; i++)
			{
				MonthNode month = _months[i];

				if (null != month)
				{
					month.BulkRemove(items);
				}
			}
		}
		#endregion //Internal Methods	
    
		#region Private Methods
		
		
		
		
		
		
		internal void GetActivitiesInRangeHelper(DateTimeRange range, string[] resourceIds, Func<DateTime, IActivityDataObject, bool> callback)
		{
			if (!Range.IntersectsWith(range, true))
				return;

			int startMonth;

			// find the first month in the row that is intersected by the range
			if (range.Start.Year == this.Year)
				startMonth = range.Start.Month;
			else
				startMonth = 1;

			
			
			
			
			
			
			if (null != _fullySpanning && !_fullySpanning.IsEmpty)
			{
				DateTime currentMonth = new DateTime(this.Year, startMonth, 1);

				while (currentMonth.Year == this.Year)
				{
					if (currentMonth >= range.Start.Date)
					{
						foreach (IActivityDataObject wrapper in _fullySpanning)
						{
							// and must be assigned to one of the resources
							if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
								continue;

							if (!callback(currentMonth, wrapper))
								return;
						}
					}

					currentMonth = currentMonth.AddDays(1);

					if (currentMonth > range.End)
						break;
				}
			}

			if (_months != null)
			{
				// iterate the months starting with the one that we know that we've established is 
				// in the range
				for (int i = startMonth; i <= _months.Length; i++)
				{
					int index = i - 1;
					MonthNode monthNode = _months[index];
					if (null != monthNode)
						monthNode.GetActivitiesInRangeHelper(range, resourceIds, callback);
				}
			}
		}
		#endregion //Private Methods

		#region Public Methods
		
		
		
		
		
		
		public void Remove(IActivityDataObject wrapper, DateTimeRange previousRange, Scheduler.Core.DateTimeFormatProvider provider)
		{
			if (null != previousRange && !Range.IntersectsWith(previousRange, true))
				return;

			if (_fullySpanning != null && _fullySpanning.Contains(wrapper))
			{
				_fullySpanning = _fullySpanning.Remove(wrapper);
				return;
			}

			int start = 1, end = _months.Length;

			if (null != previousRange)
			{
				int[] monthsSpanned = DataObjectWrapper.GetMonthsSpanned(previousRange.Start, previousRange.End, this.Year, _months.Length);
				
				if (null != monthsSpanned)
				{
					start = monthsSpanned[0];
					end = monthsSpanned[monthsSpanned.Length - 1];
				}
			}

			// while we need to look for the fully spanning activities, we don't need
			// to search for children of activities that do not fall in the range
			// if we are removing a brand new activity, the previous range is null 
			// so we need to inspect every node
			for (int i = start; i <= end; i++)
			{
				int index = i - 1;
				MonthNode monthNode = _months[index];

				if (null == monthNode)
					continue;

				monthNode.Remove(wrapper, previousRange, provider);
			}
		}

		
		
		
		
		
		
		
		public void Add(IActivityDataObject wrapper, ActivityTree tree, Scheduler.Core.DateTimeFormatProvider provider)
		{
			DateTime start = wrapper.Start;
			DateTime end = wrapper.End;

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

			int[] monthsSpanned = DataObjectWrapper.GetMonthsSpanned(start, end, this.Year, provider);

			for (int i = 0; i < monthsSpanned.Length; i++)
			{
				int month = monthsSpanned[i];
				int index = month - 1;

				if (null == _months[index])
				{
					int daysPerMonth = provider.GetDaysInMonth(this.Year, month, 0);
					_months[index] = new MonthNode(this, month, daysPerMonth);
				}

				_months[index].Add(wrapper, start, end, provider);
			}
		}
		
		
		public bool GetItemsInRange(ActivityTree tree, DateTimeRange range, string[] resourceIds, HashSet<object> listToPopulate, bool isHasActivityQuery)
		{
			DateTimeRange intersection = DateTimeRange.Intersect(range, this.Range);
			if (null == intersection)
				return false;

			if (null != _fullySpanning)
			{
				// and this node must have at least one activity
				foreach (IActivityDataObject wrapper in _fullySpanning)
				{
					// and must be assigned to one of the resources
					if (!ScheduleListDataSource.IsAssociatedWithResource(wrapper, resourceIds))
						continue;

					listToPopulate.Add( wrapper.DataObject);
				}
			}

			for (int i = 0; i < _months.Length; i++)
			{
				MonthNode month = _months[i];

				// if month is null, then the actual month within this year
				// does not have any activities that span it
				if (null == month)
					continue;

				// reuse the range of the month since it provides a pre cached start and end
				DateTimeRange monthSpan = month.Range;

				// if the date range in the month overlaps, then keep going into it
				// however we're going to use the intersection to respect the original 
				// range instead of optimizing for month ranges that exactly intersect
				if (intersection.IntersectsWith(monthSpan.Start, monthSpan.End, true)	
					&& month.GetItemsInRange(tree, intersection, resourceIds, listToPopulate, isHasActivityQuery) 
					&& isHasActivityQuery)
				{
					return true;
				}
			}
			
			return false;
		}
		
		public override string ToString()
		{
			return string.Format("{0}", this.Year);
		}
		#endregion //Public Methods

		#endregion //Methods
	}
}
