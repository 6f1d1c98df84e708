using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.Internal.Recurrence;
using System;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// Represents a recurrence pattern for a scheduler item.
    /// </summary>
    public class DateRecurrence : INotifyPropertyChanged
    {
		#region Members

		private DateRecurrenceFrequency _frequency;
		/// <summary>
		/// Defaults to 1 so a new pattern repeats every frequency unit.
		/// </summary>
		private int _interval = 1;
		private int _count;
		private DateTime? _until;
		/// <summary>
		/// A new pattern starts its weeks on Monday.
		/// </summary>
		private DayOfWeek _weekStart = DayOfWeek.Monday;
		/// <summary>
		/// Created on first read of Rules. It stays null until then, so internal code checks
		/// HasRules instead of touching Rules.
		/// </summary>
		private RulesCollection _rules;

		#endregion 

		#region Constructor

		/// <summary>
		/// Instantiates a new instance of the <see cref="DateRecurrence"/> class
		/// </summary>
		public DateRecurrence()
		{
		}

		/// <summary>
		/// Instantiates a new instance of the <see cref="DateRecurrence"/> class
		/// </summary>
		/// <param name="frequency">Initial frequency value.</param>
		public DateRecurrence(DateRecurrenceFrequency frequency)
		{
			_frequency = frequency;
		}

		#endregion 

		#region Public Methods

		#region Overrides

		/// <summary>
		/// Returns true if the DateRecurrence instances are considered equal.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			DateRecurrence dateRecurrence = obj as DateRecurrence;
			if (dateRecurrence == null)
				return false;

			// Compares fields rather than properties, so comparing never allocates an empty rules
			// collection. Either side's _rules may therefore be null here.
			bool dateRecurrenceEqual = dateRecurrence._count == _count
				&& dateRecurrence._frequency == _frequency
				&& dateRecurrence._interval == _interval
				&& dateRecurrence._until == _until
				&& dateRecurrence._weekStart == _weekStart
				&& RulesCollection.HasSameItems(dateRecurrence._rules, _rules);

			return dateRecurrenceEqual;
		}

		/// <summary>
		/// Provide a hashcode for the DateRecurrence.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Mixes the same fields that Equals compares. All of them are settable, so the hash
			// changes when the pattern is edited while it is stored in a hashed collection.
			return _count.GetHashCode() ^ _frequency.GetHashCode() ^ _interval.GetHashCode() ^ _until.GetHashCode() ^ _weekStart.GetHashCode() ^
				RecurrenceUtils.CombineHashCodes<DateRecurrenceRuleBase>(_rules);
		}

		/// <summary>
		/// Returns a string representation of the DateRecurrence.
		/// NOTE: This returns a user friendly string without a startDate. To get a string with a startDate you should use <see cref="ToStringWithStartDate" />.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// A typed null local is needed because a bare ToString(null) would be ambiguous
			// between the Scheduler and DateTimeFormatProvider overloads.
			Core.Scheduler scheduler = null;
			return this.ToString(scheduler);
		}

		internal string ToString(Core.Scheduler scheduler)
		{
			// Without a scheduler, the default provider formats the text.
			var dateTimeProvider = scheduler != null
				? scheduler.DateTimeFormatProvider
				: DateUtils.DefaultDateTimeFormatProvider;

			return this.ToString(dateTimeProvider);
		}

		internal string ToString(DateTimeFormatProvider provider)
		{			
			return DateRecurrenceParser.ToDisplayStringHelper(this, provider);
		}
		#endregion

		#region Static

		/// <summary>
		/// Returns a DateRecurrence instance from the raw rfc2445 based recurrence string.
		/// </summary>
		/// <param name="recurrence"></param>
		/// <returns></returns>
		public static DateRecurrence FromICalendarString(string recurrence)
		{
			DateRecurrenceParseError error;
			var retVal = DateRecurrence.FromICalendarString(recurrence, out error);

			// The parser reports failures through the out parameter. This public overload rethrows
			// them, while the internal one lets callers check the error without an exception.
			if (error != null)
			{
				throw error.Exception;
			}

			return retVal;
		}

		/// <summary>
		/// error is non-null only when parsing failed. Callers must check it before using the
		/// result.
		/// </summary>
		internal static DateRecurrence FromICalendarString(string recurrence, out DateRecurrenceParseError error)
		{
			return DateRecurrenceParser.Parse(recurrence, out error);
		}

		/// <summary>
		/// Returns a string representation of the DateRecurrence, including specifying the start date.
		/// This is useful if the recurrence is not associated with an IDateSchedulerItems Start and Due properties, 
		/// but you want the display to include the start month and day of the recurrence.
		/// </summary>
		/// <param name="startDate">Represents the associated Start date which will be displayed within the ToString.</param>
		/// <param name="cultureName">Optional name of the culture to use when localizing the string representation. If not supplied the current thread's culture will be used.</param>
		/// <returns></returns>
		public string ToStringWithStartDate(DateTime startDate, string cultureName = null)
		{
			// A culture provider is only created when a name is given; otherwise the default
			// provider is used.
			var dateTimeProvider = cultureName != null
				? DateTimeFormatProvider.Create(cultureName)
				: DateUtils.DefaultDateTimeFormatProvider;

			return DateRecurrenceParser.ToDisplayStringHelper(this, dateTimeProvider, startDate);
		}

		/// <summary>
		/// Returns a string representation of the DateRecurrence, including specifying the start and time and end time.
		/// This is useful if the recurrence is not associated with an IDateSchedulerItems Start and Due properties, 
		/// but you want the display to include the start month and day of the recurrence.
		/// </summary>
		/// <param name="startDate">Represents the associated start date which will be displayed within the ToString.</param>
		/// <param name="startTime">Represents the time of day for the start the scheduler item.</param>
		/// <param name="endTime">Represents the time of day for the end the scheduler item.</param>
		/// <param name="cultureName">Optional name of the culture to use when localizing the string representation. If not supplied the current thread's culture will be used.</param>
		/// <returns></returns>
		public string ToStringWithStartDateAndTimes(DateTime? startDate, DateTime? startTime, DateTime? endTime, string cultureName = null)
		{
			var dateTimeProvider = cultureName != null
				? DateTimeFormatProvider.Create(cultureName)
				: DateUtils.DefaultDateTimeFormatProvider;

			return DateRecurrenceParser.ToDisplayStringHelper(this, dateTimeProvider, startDate, startTime, endTime);
		}

		/// <summary>
		/// Returns a string in rfc2445 format for the DateRecurrence instance
		/// </summary>
		/// <param name="recurrence"></param>
		/// <returns></returns>
		public static string ToICalendarString(DateRecurrence recurrence)
		{
			DataError error;
			// Serialization failures surface as the exception carried by the returned error.
			var returnValue = DateRecurrenceParser.SerializeToString(recurrence, out error);

			if (error != null)
			{
				throw error.Exception;
			}

			return returnValue;
		}

		/// <summary>
		/// Returns a string in raw rfc2445 format for this DateRecurrence.
		/// </summary>
		/// <returns></returns>
		public string ToICalendarString()
		{
			return DateRecurrence.ToICalendarString(this);
		}

		#endregion 

		#region Internal Methods

		/// <summary>
		/// Assigns fields directly, so the copy raises no PropertyChanged and has no subscribers.
		/// Each rule is cloned, so editing the copy's rules leaves this instance's rules untouched.
		/// </summary>
		internal DateRecurrence Clone()
		{
			DateRecurrence dateRecurrence = new DateRecurrence();
			dateRecurrence._frequency = _frequency;
			dateRecurrence._interval = _interval;
			dateRecurrence._count = _count;
			dateRecurrence._until = _until;
			dateRecurrence._weekStart = _weekStart;

			// Skipping the loop when there are no rules leaves the copy's _rules null, like the
			// source.
			if (this.HasRules)
			{
				foreach (var rule in _rules)
				{
					dateRecurrence.Rules.Add(rule.Clone());
				}
			}

			return dateRecurrence;
		}

		#endregion 

		#endregion 

		#region Properties

		#region Public Properties

		/// <summary>
		/// A count value that represents the maximum number of occurrences in a recurrence pattern, starting with the recurrence startDate.
		/// </summary>
		public int Count
		{
			get { return _count; }
			set
			{
				// PropertyChanged is raised only for an actual change. Assigning the current value
				// is silent.
				if (_count != value)
				{
					_count = value;
					this.RaisePropertyChangedEvent("Count");
				}
			}
		}

		/// <summary>
		/// Represents the frequency type of the recurrence.
		/// </summary>
		public DateRecurrenceFrequency Frequency
		{
			get { return _frequency; }
			set
			{
				if (_frequency != value)
				{
					_frequency = value;
					this.RaisePropertyChangedEvent("Frequency");
				}
			}
		}

		/// <summary>
		/// The interval, which, when combined with the <see cref="Frequency"/>, 
		/// determines the number of frequency method calls between occurrences.
		/// </summary>
		public int Interval
		{
			get { return _interval; }
			set
			{
				if (value != _interval)
				{
					_interval = value;
					this.RaisePropertyChangedEvent("Interval");
				}
			}
		}

		/// <summary>
		/// Represents the collection of rules within the recurrence which restrict the dates for which the recurrence should be applied.
		/// </summary>
		public RulesCollection Rules
		{
			get
			{
				// Lazy creation means Rules never returns null, but every read allocates a
				// collection if none exists yet.
				if (_rules == null)
				{
					_rules = new RulesCollection();
				}

				return _rules;
			}
		}

		/// <summary>
		/// An until value that determines the upper date range for a recurrence pattern.
		/// </summary>
		public DateTime? Until
		{
			get { return _until; }
			set
			{
				if (_until != value)
				{
					_until = value;
					this.RaisePropertyChangedEvent("Until");
				}
			}
		}

		/// <summary>
		/// A day value that represents the starting days of the week.
		/// </summary>
		public DayOfWeek WeekStart
		{
			get { return _weekStart; }
			set
			{
				if (_weekStart != value)
				{
					_weekStart = value;
					this.RaisePropertyChangedEvent("WeekStart");
				}
			}
		}

		#endregion 

		#region Internal Properties

		internal bool HasRules
		{
			// A null collection and an empty one both count as having no rules.
			get { return _rules != null && _rules.Count > 0; }
		}

		#endregion 

		#endregion 

		#region Event Handlers

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises the PropertyChanged event.
		/// </summary>
		/// <param name="propertyName">The name of the property that changed.</param>
		protected void RaisePropertyChangedEvent(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion 

		#endregion
	}
}
