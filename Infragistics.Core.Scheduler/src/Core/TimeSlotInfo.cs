using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;


namespace Infragistics.Scheduler.Core
{
	internal class TimeSlotInfo : InfoBase
	{
		#region Constructors

		internal TimeSlotInfo(Infragistics.Scheduler.Core.Scheduler scheduler, DateTimeRange dateRange)
            : base(scheduler, dateRange) { }  

		#endregion

		#region Data management

		#region ClearData

		protected override void ClearData()
		{
			// Setting both lists to null makes IsDataAvailable false and makes the next access
			// rebuild them.
			if (_timeSlots != null)
			{                
				_timeSlots.Clear();
				_timeSlots = null;
			}

			if (_timeSlotGroups != null)
			{
				_timeSlotGroups.Clear();
				_timeSlotGroups = null;
			}
		}

		#endregion ClearData	

		#region IsDataAvailable

		protected override bool IsDataAvailable
		{
			get { return _timeSlots != null; }
		}

		#endregion IsDataAvailable	
    
		#region On_XXX_Changed Events

		#region OnAppointmentsChanged

		internal override void OnAppointmentsChanged()
		{
			this.ClearData();
		}

		#endregion OnAppointmentsChanged

		#region OnDataSourceChanged

		internal override void OnDataSourceChanged()
		{			
			base.OnDataSourceChanged();		
		}

		#endregion OnDataSourceChanged

		#region OnResourcesChanged

		internal override void OnResourcesChanged()
		{
			// The slots depend on the working hours, so they are dropped and rebuilt at once.
			// RefreshData reaches TimeSlots, which recreates them.
			this.ClearData();

			this.RefreshData();
		}

		#endregion OnResourcesChanged

		#region RefreshData

		protected override void RefreshData()
		{
			this.RefreshTimeSlotMetrics();
		}

		#endregion RefreshData

		#endregion On_XXX_Changed Events

		#endregion Data management

		#region Properties

		#region Public

		#region TimeSlotHeight

		/// <summary>
		/// Gets a value indicating the height in pixels of the time slot.
		/// </summary>
		internal int TimeSlotHeight { get; private set; } 		
		
		#endregion TimeSlotHeight

		#region TimeSlotDescriptorAreaWidth

		/// <summary>
		/// Gets a value indicating the width of the area where the <see cref="P:TimeSlots"/> are displayed.
		/// </summary>
		internal int TimeSlotDescriptorAreaWidth { get; private set; }

		#endregion TimeSlotDescriptorAreaWidth

		#region TimeSlotInterval

		/// <summary>
		/// Gets the a value indicating the interval (in minutes) that is used to create the <see cref="T:TimeSlot"/> collection.
		/// </summary>
		internal TimeSlotInterval TimeSlotInterval { get; private set;} 		
		
		#endregion TimeSlotInterval

		#region TimeSlots

		/// <summary>
		/// Gets the collection of <see cref="T:TimeSlot"/>s that are displayed.
		/// </summary>
		/// <seealso cref="P:TimeSlotGroups"/>
		internal List<TimeSlot> TimeSlots 
		{ 
			get 
			{
				// The slots are built lazily on first access after they were cleared.
				if (_timeSlots == null)
					this.CreateTimeSlots();

				return _timeSlots;
			} 
		}

		#endregion TimeSlots

		#region TimeSlotGroups

		/// <summary>
		/// Gets the <see cref="T:List{TimeSlotGroup}"/> collection specifies how the <see cref="P:TimeSlots"/> are grouped for display.
		/// </summary>
		internal IEnumerable<TimeSlotGroup> TimeSlotGroups
		{ 
			get 
			{
				// This checks _timeSlots, not _timeSlotGroups. Both are always set together in
				// CreateTimeSlots and cleared together in ClearData.
				if (_timeSlots == null)
					this.CreateTimeSlots();

				return _timeSlotGroups;
			}
		}

		#endregion TimeSlotGroups		
	
		#region TotalScrollExtentAllTimeSlots

		/// <summary>
		/// Gets the total scrollable extent of all the time slots.
		/// </summary>
		internal int TotalScrollExtentAllTimeSlots
		{
			get 
			{
				this.EnsureData();				
				return _totalScrollExtentAllTimeSlots; 
			}
		}

		#endregion TotalScrollExtentAllTimeSlots

		#region WorkingHoursDisplayMode

		/// <summary>
		/// Get a value indicating how the working hours are displayed.
		/// </summary>
		internal WorkingHoursDisplayMode WorkingHoursDisplayMode { get; private set; }

		#endregion WorkingHoursDisplayMode

		#endregion Public

		#region Private

		#region _totalScrollExtentAllTimeSlots

		private int _totalScrollExtentAllTimeSlots;

		#endregion _totalScrollExtentAllTimeSlots

		#region _timeSlots

		private List<TimeSlot> _timeSlots; 

        #endregion _timeSlots

		#region _timeSlotGroups

		private List<TimeSlotGroup> _timeSlotGroups;      

		#endregion _timeSlotGroups

		#endregion Private

		#endregion Properties

		#region Methods

		#region Public

		#region GetFirstTimeSlotThatIntersectsTimeRange

		/// <summary>
		/// Gets the first <see cref="T:TimeSlot"/> that intersects the specified <paramref name="timeRangeTarget"/>.
		/// </summary>
		/// <param name="timeRangeTarget">The time range whose first intersecting time slot will be retrieved.</param>
		/// <returns>The first <see cref="T:TimeSlot"/> that contains the specified <paramref name="timeRangeTarget"/>.</returns>
		internal TimeSlot GetFirstTimeSlotThatIntersectsTimeRange(TimeRange timeRangeTarget)
		{
			this.EnsureData();
			foreach (TimeSlot timeSlot in _timeSlots)
			{
				TimeRange rangeOfTimeSlot = timeSlot.TimeRange;	
				// Slots are in time order, so the first slot that intersects is the earliest one.
				// Slots that end before the target are skipped.
				if (rangeOfTimeSlot.End < timeRangeTarget.Start)
					continue;
	
				if (timeRangeTarget.IntersectsWith(rangeOfTimeSlot, true))
					return timeSlot;
			}

			// Returns null when no slot touches the range, e.g. a time outside the working hours.
			return null;			
		}

		#endregion GetFirstTimeSlotThatIntersectsTimeRange

		#region GetIsTimeRangeInAnyTimeSlot

		/// <summary>
		/// Determines whether the specified <paramref name="timeRangeTarget"/> is contained in any <see cref="P:TimeSlots"/>, or equals the <see cref="P:TimeRange"/>
		/// of any <see cref="P:TimeSlot"/>.
		/// </summary>
		/// <param name="timeRangeTarget">The <see cref="T:TimeRange"/> whose containment will be checked.</param>
		/// <returns>true if the specified <paramref name="timeRangeTarget"/> is contained in any <see cref="P:TimeSlots"/>; otherwise, false.</returns>
		internal bool GetIsTimeRangeInAnyTimeSlot(TimeRange timeRangeTarget)
		{
			this.EnsureData();
			return this.GetFirstTimeSlotThatIntersectsTimeRange(timeRangeTarget) != null;
        }

		#endregion GetIsTimeRangeInAnyTimeSlot

		#region GetScrollOffsetOfTimeSlotThatContainsTimeRange

		/// <summary>
		/// Gets the <see cref="P:ScrollOffset"/> of the first <see cref="T:TimeSlot"/> that contains the specified <paramref name="timeRangeTarget"/>.
		/// </summary>
		/// <param name="timeRangeTarget">The time range whose containing time slot scroll offset will be retrieved.</param>
		/// <returns>The <see cref="P:ScrollOffset"/> of the first <see cref="T:TimeSlot"/> that contains the specified <paramref name="timeRangeTarget"/>.</returns>
		internal int GetScrollOffsetOfTimeSlotThatContainsTimeRange(TimeRange timeRangeTarget)
		{
			this.EnsureData();
			foreach (TimeSlot timeSlot in this.TimeSlots)
			{
				TimeRange rangeOfTimeSlot = timeSlot.TimeRange;	
				if (rangeOfTimeSlot.End < timeRangeTarget.Start)
					continue;
	
				if (timeRangeTarget.IntersectsWith(rangeOfTimeSlot, true))
					return timeSlot.ScrollOffset;
			}

			// Returns -1 when no slot touches the range.
			return -1;
		}

		#endregion GetScrollOffsetOfTimeSlotThatContainsTimeRange

		#region GetTimeSlotContainingScrollOffset

		/// <summary>
		/// The slot whose extent covers the offset. An offset past the end returns the first slot,
		/// and an empty slot list makes First() throw.
		/// </summary>
		internal TimeSlot GetTimeSlotContainingScrollOffset(int scrollOffset)
		{
			this.EnsureData();
			foreach (TimeSlot timeSlot in this.TimeSlots)
				if (scrollOffset < timeSlot.ScrollOffset + timeSlot.ScrollExtent)
					return timeSlot;

			return this.TimeSlots.First();
		}

		#endregion GetTimeSlotContainingScrollOffset

		#region GetTimeSlotGroupsThatIntersectsTimeRange

		/// <summary>
		/// Gets the <see cref="T:TimeSlotGroup"/> collection indicating the working <see cref="T:TimeSlotGroup"/>s that intersect the specified <paramref name="timeRangeTarget"/>.
		/// </summary>
		/// <param name="timeRangeTarget">The time range whose intersecting working time slot groups will be retrieved.</param>
		/// <returns>The <see cref="T:TimeSlotGroup"/> collection that intersect the specified <paramref name="timeRangeTarget"/>.</returns>
		internal TimeSlotGroup[] GetTimeSlotGroupsThatIntersectsTimeRange(TimeRange timeRangeTarget)
		{
			this.EnsureData();

			// The capacity is set to the number of groups, which is an upper bound on the result.
			List<TimeSlotGroup> timeSlotGroups = new List<TimeSlotGroup>(this.TimeSlotGroups.Count());

			foreach (TimeSlotGroup timeSlotGroup in this.TimeSlotGroups)
			{
				if (timeSlotGroup.GetContainsTimeRange(timeRangeTarget))
					timeSlotGroups.Add(timeSlotGroup);
			}

			return timeSlotGroups.ToArray();
		}

		#endregion GetTimeSlotGroupsThatIntersectsTimeRange

		#region GetTimeSlotHeightForInterval

		/// <summary>
		/// The value is passed through Utilities.ToPixelUnits and truncated to int. Unlisted
		/// intervals get the 15-minute height.
		/// </summary>
		internal static int GetTimeSlotHeightForInterval(TimeSlotInterval timeSlotInterval)
		{
			switch (timeSlotInterval)
			{
				case TimeSlotInterval.FiveMinutes:
					return (int)Utilities.ToPixelUnits(10);

				case TimeSlotInterval.SixMinutes:
					return (int)Utilities.ToPixelUnits(12);

				case TimeSlotInterval.TenMinutes:
					return (int)Utilities.ToPixelUnits(15);

				case TimeSlotInterval.FifteenMinutes:
					return (int)Utilities.ToPixelUnits(20);

				case TimeSlotInterval.ThirtyMinutes:
					return (int)Utilities.ToPixelUnits(30);

				case TimeSlotInterval.SixtyMinutes:
					return (int)Utilities.ToPixelUnits(40);
				default:
					return (int)Utilities.ToPixelUnits(20);
			}
		}

		#endregion GetTimeSlotHeightForInterval
	
		#region OnMetricsRelatedPropertiesChanged

		/// <summary>
		/// The comparisons use the old values, so ClearData has to run before the properties are
		/// overwritten.
		/// </summary>
		internal void OnMetricsRelatedPropertiesChanged(int timeSlotHeight, int timeSlotDescriptorAreaWidth, TimeSlotInterval timeSlotInterval, WorkingHoursDisplayMode workingHoursDisplayMode)
		{			
			// Only the mode and the interval change the number and ranges of the slots. A change
			// of height or width needs only new metrics.
			if (workingHoursDisplayMode != this.WorkingHoursDisplayMode || timeSlotInterval != this.TimeSlotInterval)
				this.ClearData();

			if (timeSlotHeight != this.TimeSlotHeight ||
				timeSlotDescriptorAreaWidth != this.TimeSlotDescriptorAreaWidth ||
				timeSlotInterval != this.TimeSlotInterval ||
				workingHoursDisplayMode != this.WorkingHoursDisplayMode)
			{
				this.TimeSlotHeight = timeSlotHeight;
				this.TimeSlotDescriptorAreaWidth = timeSlotDescriptorAreaWidth;
				this.TimeSlotInterval = timeSlotInterval;
				this.WorkingHoursDisplayMode = workingHoursDisplayMode;

				// Accessing TimeSlots inside this call rebuilds the slots if they were cleared
				// above.
				this.RefreshTimeSlotMetrics();
			}
		}

		#endregion OnMetricsRelatedPropertiesChanged

		#endregion Public

		#region Private

		#region CreateTimeSlots

		/// <summary>
		/// 86400 seconds.
		/// </summary>
		private const int SECONDS_PER_DAY = 24 * 60 * 60;
		private void CreateTimeSlots()
		{
			// The interval comes from the scheduler's own setting, not from the TimeSlotInterval
			// property of this class.
			TimeSpan timeSlotInterval = this.GetTimeSlotIntervalAsTimeSpan();
			int intervalInMinutes = (int)timeSlotInterval.TotalMinutes;
			// Capacity for a full day: a 60-minute interval has Hours == 1 and gives 24, otherwise
			// 24 * (60 / Minutes), e.g. 15 minutes gives 96. Every interval in the switch divides
			// 60 evenly.
			int timeSlotCountAllRanges = ((timeSlotInterval.Hours == 1) ? 24 : 24 * (60 / timeSlotInterval.Minutes));
			_timeSlots = new List<TimeSlot>(timeSlotCountAllRanges);
			_timeSlotGroups = new List<TimeSlotGroup>();
			_totalScrollExtentAllTimeSlots = 0;

			TimeRange[] workingHourRanges = this.GetWorkingHourRanges();

			// A non-default display mode builds slots for the whole day as one group. The default
			// mode builds one group per working-hour range.
			if (this.WorkingHoursDisplayMode != default(WorkingHoursDisplayMode))
			{
				var timeRange = new TimeRange(TimeSpan.FromSeconds(0), timeSlotInterval);
				// The last slot ends exactly at 24:00, so a 30-minute interval gives 48 slots,
				// from 00:00-00:30 to 23:30-24:00.
				while (timeRange.End.TotalSeconds <= SECONDS_PER_DAY)
				{
					TimeSpan startSpan = timeRange.Start;
					TimeSpan start = TimeSpan.FromTicks(startSpan.Ticks);
					TimeSpan endSpan = timeRange.End;
					var currentTimeSlotRange = new TimeRange(start, TimeSpan.FromTicks(endSpan.Ticks));

					// Each slot's scroll offset is the running total before it is added. With a
					// height of 20 the offsets are 0, 20, 40 and so on.
					_timeSlots.Add(new TimeSlot(currentTimeSlotRange, _totalScrollExtentAllTimeSlots, this.TimeSlotHeight));

					timeRange.End += timeSlotInterval;
					timeRange.Start += timeSlotInterval;
					_totalScrollExtentAllTimeSlots += this.TimeSlotHeight;
				} 
				_timeSlotGroups.Add(new TimeSlotGroup(_timeSlots));
			}
			else
			{
				foreach (TimeRange workingHourRange in workingHourRanges)
				{
					TimeSpan wrStart = workingHourRange.Start;
					var hour = wrStart.Hours;
					// The first slot is aligned to the interval grid and not to the range start. A
					// range starting at 8:20 with 15 minutes begins with slot 8:15-8:30.
					int startMinute = this.GetContainingIntervalStartMinute(wrStart);
					// With 60 minutes, startMinute + 60 is 60 minutes, which TimeSpan rolls into
					// the next hour.
					var timeRange = new TimeRange(new TimeSpan(hour, startMinute, 0), new TimeSpan(hour, startMinute + intervalInMinutes, 0));
					var timeSlotsForRange = new List<TimeSlot>();

					// Slots are added while they touch the working range, so the last slot can run
					// past the range end.
					while (timeRange.IntersectsWith(workingHourRange, true))
					{
						TimeSpan startSpan = timeRange.Start;
						TimeSpan start = TimeSpan.FromTicks(startSpan.Ticks);
						TimeSpan endSpan = timeRange.End;
						timeSlotsForRange.Add(new TimeSlot(new TimeRange(start, TimeSpan.FromTicks(endSpan.Ticks)), _totalScrollExtentAllTimeSlots, this.TimeSlotHeight));
						timeRange.End += timeSlotInterval;
						timeRange.Start += timeSlotInterval;
						_totalScrollExtentAllTimeSlots += this.TimeSlotHeight;
					}

					_timeSlots.AddRange(timeSlotsForRange);
					// Slots of one working range form one group, and the scroll offsets keep
					// running across groups.
					_timeSlotGroups.Add(new TimeSlotGroup(timeSlotsForRange));
				}
			}
		}

		#endregion CreateTimeSlots

		#region GetContainingIntervalStartMinute

		/// <summary>
		/// Returns the start minute of the interval that holds the given minute, e.g. minute 47
		/// with 15 minutes gives 45. The final 0 is reached only if the loop finds no match.
		/// </summary>
		private int GetContainingIntervalStartMinute(TimeSpan timeSpan)
		{
			int intervalInMinutes = (int)this.GetTimeSlotIntervalAsTimeSpan().TotalMinutes;
			int minutes = timeSpan.Minutes;

			for (int i = 0; i < 60; i += intervalInMinutes)
			{
				if (minutes < i + intervalInMinutes)
					return i;
			}

			return 0;
		}

		#endregion GetContainingIntervalStartMinute

		#region GetTimeSlotIntervalAsTimeSpan

		private TimeSpan GetTimeSlotIntervalAsTimeSpan()
		{
			switch (this.Scheduler.TimeSlotInterval)
			{
				case TimeSlotInterval.FiveMinutes:
					return TimeSpan.FromMinutes(5);
				
				case TimeSlotInterval.SixMinutes:
					return TimeSpan.FromMinutes(6);    

				case TimeSlotInterval.TenMinutes:
					return TimeSpan.FromMinutes(10);

				case TimeSlotInterval.FifteenMinutes:
					return TimeSpan.FromMinutes(15);   

				case TimeSlotInterval.ThirtyMinutes:
					return TimeSpan.FromMinutes(30);

				case TimeSlotInterval.SixtyMinutes:
					return TimeSpan.FromMinutes(60);
				
				default:
					// Unlisted values fall back to 30 minutes.
					return TimeSpan.FromMinutes(30);
			} 
		}

		#endregion GetTimeSlotIntervalAsTimeSpan

		#region GetWorkingHourRanges

		private TimeRange[] GetWorkingHourRanges()
		{
			return WorkingHourHelper.GetWorkingHourRanges(this.Scheduler, true, null).ToArray();
		}

		#endregion GetWorkingHourRanges

		#region RefreshTimeSlotMetrics

		/// <summary>
		/// Recomputes the offset and extent of every slot from the current height, then bumps
		/// Version so that dependants can tell the layout has changed.
		/// </summary>
		private void RefreshTimeSlotMetrics()
		{
			int totalScrollExtent = 0;
			foreach (TimeSlot timeSlot in this.TimeSlots)
			{
				timeSlot.ScrollExtent = this.TimeSlotHeight;
				timeSlot.ScrollOffset = totalScrollExtent;

				totalScrollExtent += this.TimeSlotHeight;
			}
			
			_totalScrollExtentAllTimeSlots = totalScrollExtent;

			this.Version++;
		}

		#endregion RefreshTimeSlotMetrics		

		#endregion Private

		#endregion Methods

	}
}
