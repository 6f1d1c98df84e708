/*
 * Identifies one scheduler visual element as a value key: a model type and role plus date parts, a
 * time slot's range, an appointment or a string identifier. Equals compares these parts field by
 * field, and GetHashCode returns a value cached by CalculateHashCode, so any code that changes a
 * field must rehash before the path is used as a key. The Is*Path properties classify a path by
 * which date parts are set. The static CreateWithIdentifier_* methods build identifier strings
 * from the provider's short date text plus extra parts, and keep their inputs in identifier fields
 * that equality ignores.
 */
using System;

namespace Infragistics.Scheduler.Core
{
	internal class ModelPath
	{
		private int _month;
		private int _year;
		private int _day;
		private Byte _week;
		/// <summary>
		/// -1 means there is no day of week. IsMonthPath, IsWeekPath and IsYearPath need it to be
		/// negative, IsDayOfWeekPath needs it to be zero or above, and even when unset it adds
		/// -2222222 to the hash.
		/// </summary>
		private sbyte _dayOfWeek = -1;
		private bool _isLeadingDay;
		private bool _isTrailingDay;
		private Appointment _appointment;
		/// <summary>
		/// Holds a placeholder until CalculateHashCode runs; every constructor calls it as its last
		/// step.
		/// </summary>
		private int _hashCode = -1;
		private long _appointmentOriginalStartTicks;
		/// <summary>
		/// Null except on appointment paths, and only then does its DateTime hash enter the total.
		/// </summary>
		private DateTime? _appointmentOriginalStart;

		private ModelType _modelType;
		private SchedulerElementRole _role;
		private TimeRange _timeRange;
		private TimeSlot _timeSlot;
		private string _identifier;

		/// <summary>
		/// These identifier fields are filled only by the static factories and hand their inputs
		/// back to callers; Equals and CalculateHashCode never read them.
		/// </summary>
		private DateTime _identifierDate;
		private ScheduleResource _identifierResource;
		private TimeRange _identifierTimeRange;
		private bool _identifierIsMajorSeparator;
		private ActivityTextType _identifierActivityTextType;

		/// <summary>
		/// Each constructor sets only the parts it takes and hashes last; every other part keeps 0,
		/// null or the -1 day of week, and that decides what the Is*Path properties report. For
		/// example, (type, role, 2024, 3) is a month path, and adding week 2 makes it a week path
		/// instead.
		/// </summary>
		internal ModelPath(ModelType modelType, SchedulerElementRole role)
		{
			_modelType = modelType;
			_role = role;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year)
		{
			_modelType = modelType;
			_role = role;
			_year = year;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month, Byte week)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;
			_week = week;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month, int day, bool isLeadingDay, bool isTrailingDay)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;
			_day = day;
			_isLeadingDay = isLeadingDay;
			_isTrailingDay = isTrailingDay;

			this.CalculateHashCode();
		}

		/// <summary>
		/// new DateTime throws ArgumentOutOfRangeException when the ticks fall outside DateTime's
		/// range. LastStartDate comes from AppointmentResolved, which for a recurrence root is the
		/// occurrence at these ticks.
		/// </summary>
		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month, int day, bool isLeadingDay, bool isTrailingDay, 
			Appointment appointment, long appointmentOriginalStartTicks)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;
			_day = day;
			_isLeadingDay = isLeadingDay;
			_isTrailingDay = isTrailingDay;

			_appointment = appointment;
			_appointmentOriginalStartTicks = appointmentOriginalStartTicks;
			_appointmentOriginalStart = new DateTime(appointmentOriginalStartTicks);

			if (AppointmentResolved != null)
				LastStartDate = AppointmentResolved.Start;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month, sbyte dayOfWeek)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;
			_dayOfWeek = dayOfWeek;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, int year, int month, sbyte dayOfWeek, Byte week)
		{
			_modelType = modelType;
			_role = role;
			_year = year;
			_month = month;
			_dayOfWeek = dayOfWeek;
			_week = week;

			this.CalculateHashCode();
		}

		/// <summary>
		/// The slot's TimeRange is copied into _timeRange, and that range is what Equals and the
		/// hash use; the slot itself is only returned through TimeSlot.
		/// </summary>
		internal ModelPath(ModelType modelType, SchedulerElementRole role, TimeSlot timeSlot)
		{
			_modelType = modelType;
			_role = role;
			_timeSlot = timeSlot;
			_timeRange = timeSlot.TimeRange;

			this.CalculateHashCode();
		}

		internal ModelPath(ModelType modelType, SchedulerElementRole role, string identifier)
		{
			_modelType = modelType;
			_role = role;
			_identifier = identifier;

			this.CalculateHashCode();
		}

		/// <summary>
		/// Compares every key part except the identifier-only fields, the time slot and
		/// LastStartDate. Appointments are compared with the != operator, and identifiers are
		/// compared by string value.
		/// </summary>
		public override bool Equals(object obj)
		{
			ModelPath path = (ModelPath)obj;

			if (obj == null)
				return false;

			if (_modelType != path._modelType)
				return false;

			if (_role != path._role)
				return false;

			if (_day != path._day)
				return false;

			if (_dayOfWeek != path._dayOfWeek)
				return false;

			if (_month != path._month)
				return false;

			if (_year != path._year)
				return false;

			if (_week != path._week)
				return false;

			if (_isLeadingDay != path._isLeadingDay)
				return false;

			if (_isTrailingDay != path._isTrailingDay)
				return false;

			if (_appointment != path._appointment)
				return false;

			if (_appointmentOriginalStartTicks != path._appointmentOriginalStartTicks)
				return false;

			// Two null ranges match, and a null range here fails against a set one; when this path
			// has a range, TimeRange.Equals decides, including against null.
			if (_timeRange == null && path._timeRange != null
				|| _timeRange != null && !_timeRange.Equals(path._timeRange))
				return false;

			if (_identifier != path._identifier)
				return false;

			return true;
		}

		/// <summary>
		/// Returns the value from the most recent CalculateHashCode call, so fields assigned after
		/// that call are not reflected.
		/// </summary>
		public override int GetHashCode()
		{
			return _hashCode;
		}

		public override string ToString()
		{
			// ModelType names are indexed by value minus one and role names by value, so this
			// assumes ModelType starts at 1 and that both enums count up without gaps from their
			// first value.
			string modelTypeName = Enum.GetNames(typeof(ModelType))[(int)_modelType - 1];
			string roleName = Enum.GetNames(typeof(SchedulerElementRole))[(int)_role];

			// Identifier paths print only type, role and identifier; the longer form adds the date
			// parts, the time range and the resource id.
			if (_identifier != null)
				return String.Format("TYPE:{0},ROLE:{1},IDENTIFIER:[{2}]", modelTypeName, roleName, _identifier);
			else
				return String.Format("TYPE:{0},ROLE:{1},Y{2}.M{3}.D{4}.DOW{5},WK{6},LEADING:{7},TRAILING:{8},TIMERANGE:[{9}],RESID:[{10}]", 
					modelTypeName, roleName, _year, _month, _day, _dayOfWeek, _week, _isLeadingDay, _isTrailingDay,
					(_timeRange != null ? _timeRange.ToString() : String.Empty),
					(_identifierResource != null ? (object)_identifierResource.Id : String.Empty));
		}

		internal virtual void CalculateHashCode()
		{
			// Forms a weighted sum in int arithmetic, which wraps in an unchecked context; year
			// 2024 alone gives 2024 × 4444444, which is beyond int range. For a path without a
			// date, model type 1, role 0 and the -1 day of week give 5555555 − 2222222 = 3333333.
			_hashCode = 1111111 * _day + 2222222 * _dayOfWeek + 3333333 * _month + 4444444 * _year +
				5555555 * (int)_modelType + 6666666 * (int)_role + 7777777 * _week;
			if (_isLeadingDay)
				_hashCode += 8888888;

			if (_isTrailingDay)
				_hashCode += 9999999;

			// Each optional part adds its own hash only when it is present.
			if (_appointment != null)
				_hashCode += _appointment.GetHashCode();

			if (_timeRange != null)
				_hashCode += _timeRange.GetHashCode();

			if (_identifier != null)
				_hashCode += _identifier.GetHashCode();

			if (_appointmentOriginalStart.HasValue)
				_hashCode += _appointmentOriginalStart.Value.GetHashCode();
		}

		/// <summary>
		/// Set at creation to the resolved appointment's Start when there is one; it stays outside
		/// equality and the hash.
		/// </summary>
		public DateTime LastStartDate { get; set; }

		public Appointment Appointment { get { return _appointment; } }

		/// <summary>
		/// Returns null when there is no appointment, or for a recurrence root without a
		/// DataSource. A recurrence root otherwise yields Appointment.CreateOccurrence at the
		/// stored original start ticks, computed on each access, and any other appointment is
		/// returned as is.
		/// </summary>
		public Appointment AppointmentResolved
		{
			get
			{
				if (Appointment == null)
					return null;
				else if (Appointment.IsRecurrenceRoot)
				{
					if (Appointment.DataSource == null)
						return null;
					else
						return Appointment.CreateOccurrence(Appointment, new DateTime(AppointmentOriginalStartTicks));
				}
				else
					return Appointment;
			}
		}

		public long AppointmentOriginalStartTicks { get { return _appointmentOriginalStartTicks; } }

		public int Day { get { return _day; } }

		public int DayOfWeek { get { return _dayOfWeek; } }

		public string Identifier { get { return _identifier; } }

		public ActivityTextType IdentifierActivityTextType { get { return _identifierActivityTextType; } }

		public DateTime IdentifierDate { get { return _identifierDate; } }

		public bool IdentifierIsMajorSeparator { get { return _identifierIsMajorSeparator; } }

		public ScheduleResource IdentifierResource { get { return _identifierResource; } }

		public TimeRange IdentifierTimeRange { get { return _identifierTimeRange; } }

		/// <summary>
		/// IsDayPath needs only year, month and day above zero, IsYearPath doesn't check week, and
		/// IsNonDatePath is true whenever year is 0, as with view-mode paths.
		/// </summary>
		internal bool IsDayPath { get { return _year > 0 && _month > 0 && _day > 0; } }

		internal bool IsDayOfWeekPath { get { return _year > 0 && _month > 0 && _day == 0 && _dayOfWeek > -1 && _week == 0; } }

		internal bool IsHorzSeparatorPath { get { return Role == SchedulerElementRole.MonthViewDayHorizontalSeparator; } }

		internal bool IsLeadingDay { get { return _isLeadingDay; } }

		internal bool IsMonthPath { get { return _year > 0 && _month > 0 && _day == 0 && _dayOfWeek < 0 && _week == 0; } }

		internal bool IsNonDatePath { get { return _year == 0; } }

		internal bool IsTimeRangePath { get { return _timeRange != null; } }

		internal bool IsTrailingDay { get { return _isTrailingDay; } }

		internal bool IsVertSeparatorPath { get { return Role == SchedulerElementRole.MonthViewDayVerticalSeparator; } }

		internal bool IsWeekPath { get { return _year > 0 && _month > 0 && _day == 0 && _dayOfWeek < 0 && _week > 0; } }

		internal bool IsYearPath { get { return _year > 0 && _month == 0 && _day == 0 && _dayOfWeek < 0; } }

		public ModelType ModelType { get { return _modelType; } }

		public int Month { get { return _month; } }

		public SchedulerElementRole Role { get { return _role; } }

		public int Week { get { return _week; } }

		public TimeRange TimeRange { get { return _timeRange; } }

		public TimeSlot TimeSlot { get { return _timeSlot; } }

		public int Year { get { return _year; } }

		/// <summary>
		/// The identifier joins the short date text, the appointment's hash and the activity text
		/// type name with no separator. Because the date text follows the culture's short date
		/// format, the same date under another culture gives a different identifier. For an
		/// unmodified occurrence, the stored original start is the recurrence root's OriginalStart
		/// rather than the occurrence's own.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_DateAndAppointmentAndActivityTextType(ModelType modelType, SchedulerElementRole role,
			DateTime date, Appointment appointment, ActivityTextType activityTextType, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + appointment.GetHashCode().ToString() + activityTextType.ToString();
			long appointmentOriginalStartTicks = (appointment.IsNonModifiedOccurrence ? appointment.RecurrenceRoot : appointment).OriginalStart.Ticks;

			ModelPath path = new ModelPath(modelType, role, identifier);
			path._identifierDate = date;
			path._identifierActivityTextType = activityTextType;
			path._appointment = appointment;
			path._appointmentOriginalStartTicks = appointmentOriginalStartTicks;
			path._appointmentOriginalStart = new DateTime(appointmentOriginalStartTicks);
			path._year = date.Year;
			path._month = date.Month;
			path._day = date.Day;

			if (path.AppointmentResolved != null)
				path.LastStartDate = path.AppointmentResolved.Start;

			// The constructor ran CalculateHashCode before the appointment and date fields were
			// set, so the hash is computed again here to include them.
			path.CalculateHashCode();

			return path;
		}

		/// <summary>
		/// A null resource contributes an empty string. The object initializer runs after the
		/// constructor has hashed, so the hash covers only type, role and identifier, while Equals
		/// still compares the year, month and day set here.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_DateAndResource(ModelType modelType, SchedulerElementRole role,
			DateTime date, ScheduleResource resource, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + (resource != null ? resource.Id : String.Empty);

			return new ModelPath(modelType, role, identifier)
				{
					_identifierDate = date,
					_identifierResource = resource,
					_year = date.Year,
					_month = date.Month,
					_day = date.Day
				};
		}

		internal static ModelPath CreateWithIdentifier_DateAndResourceAndIsMajorSeparator(ModelType modelType, SchedulerElementRole role,
			DateTime date, ScheduleResource resource, bool isMajorSeparator, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + (resource != null ? resource.Id : String.Empty) + isMajorSeparator.ToString();

			return new ModelPath(modelType, role, identifier)
				{
					_identifierDate = date,
					_identifierResource = resource,
					_identifierIsMajorSeparator = isMajorSeparator,
					_year = date.Year,
					_month = date.Month,
					_day = date.Day
				};
		}

		internal static ModelPath CreateWithIdentifier_TimeRangeAndDate(ModelType modelType, SchedulerElementRole role,
			TimeRange timeRange, DateTime date, DateTimeFormatProvider dtProvider)
		{
			// Start and end ticks are appended as plain decimal strings. The range also goes into
			// _timeRange, so Equals compares it, although the hash was taken before the range was
			// set.
			string identifier = dtProvider.FormatShortDate(date) + timeRange.Start.Ticks.ToString() + timeRange.End.Ticks.ToString();

			return new ModelPath(modelType, role, identifier)
				{
					_identifierDate = date,
					_identifierTimeRange = timeRange,
					_year = date.Year,
					_month = date.Month,
					_day = date.Day,
					_timeRange = timeRange,
				};
		}

		internal static ModelPath CreateWithIdentifier_TimeRangeAndDateAndResource(ModelType modelType, SchedulerElementRole role,
			TimeRange timeRange, DateTime date, ScheduleResource resource, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + timeRange.Start.Ticks.ToString() + timeRange.End.Ticks.ToString() + 
				(resource != null ? resource.Id : String.Empty);

			return new ModelPath(modelType, role, identifier)
				{
					_identifierDate = date,
					_identifierTimeRange = timeRange,
					_identifierResource = resource,
					_year = date.Year,
					_month = date.Month,
					_day = date.Day,
					_timeRange = timeRange,
				};
		}

		/// <summary>
		/// Built like the date-and-appointment factory, but with the range's ticks in the
		/// identifier and the range stored in _timeRange; the explicit rehash picks up the range as
		/// well.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_TimeRangeAndDateAndAppointment(ModelType modelType, SchedulerElementRole role,
			TimeRange timeRange, DateTime date, Appointment appointment, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + timeRange.Start.Ticks.ToString() + timeRange.End.Ticks.ToString() +
				appointment.GetHashCode().ToString();
			long appointmentOriginalStartTicks = (appointment.IsNonModifiedOccurrence ? appointment.RecurrenceRoot : appointment).OriginalStart.Ticks;

			ModelPath path = new ModelPath(modelType, role, identifier);
			path._identifierDate = date;
			path._identifierTimeRange = timeRange;
			path._appointment = appointment;
			path._appointmentOriginalStartTicks = appointmentOriginalStartTicks;
			path._appointmentOriginalStart = new DateTime(appointmentOriginalStartTicks);
			path._year = date.Year;
			path._month = date.Month;
			path._day = date.Day;
			path._timeRange = timeRange;

			if (path.AppointmentResolved != null)
				path.LastStartDate = path.AppointmentResolved.Start;

			path.CalculateHashCode();

			return path;
		}

		/// <summary>
		/// Extends the previous factory's identifier with the activity text type name and keeps
		/// that type in _identifierActivityTextType.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_TimeRangeAndDateAndAppointmentAndActivityTextType(ModelType modelType, SchedulerElementRole role,
			TimeRange timeRange, DateTime date, Appointment appointment, ActivityTextType activityTextType,
			DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + timeRange.Start.Ticks.ToString() + timeRange.End.Ticks.ToString() +
				appointment.GetHashCode().ToString() + activityTextType.ToString();
			long appointmentOriginalStartTicks = (appointment.IsNonModifiedOccurrence ? appointment.RecurrenceRoot : appointment).OriginalStart.Ticks;

			ModelPath path = new ModelPath(modelType, role, identifier);
			path._identifierDate = date;
			path._identifierTimeRange = timeRange;
			path._identifierActivityTextType = activityTextType;
			path._appointment = appointment;
			path._appointmentOriginalStartTicks = appointmentOriginalStartTicks;
			path._appointmentOriginalStart = new DateTime(appointmentOriginalStartTicks);
			path._year = date.Year;
			path._month = date.Month;
			path._day = date.Day;
			path._timeRange = timeRange;

			if (path.AppointmentResolved != null)
				path.LastStartDate = path.AppointmentResolved.Start;

			path.CalculateHashCode();

			return path;
		}

		/// <summary>
		/// The flag enters the identifier as the text of bool.ToString, so major and minor
		/// separators on the same date and range get distinct identifiers.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_TimeRangeAndDateAndIsMajorSeparator(ModelType modelType, SchedulerElementRole role,
			TimeRange timeRange, DateTime date, bool isMajorSeparator, DateTimeFormatProvider dtProvider)
		{
			string identifier = dtProvider.FormatShortDate(date) + timeRange.Start.Ticks.ToString() + timeRange.End.Ticks.ToString() +
				isMajorSeparator.ToString();

			return new ModelPath(modelType, role, identifier)
				{
					_identifierDate = date,
					_identifierTimeRange = timeRange,
					_identifierIsMajorSeparator = isMajorSeparator,
					_year = date.Year,
					_month = date.Month,
					_day = date.Day,
					_timeRange = timeRange,
				};
		}

		/// <summary>
		/// Only the view mode's name forms the identifier, and since no year is set, the path
		/// reports IsNonDatePath.
		/// </summary>
		internal static ModelPath CreateWithIdentifier_ViewMode(ModelType modelType, SchedulerElementRole role, SchedulerViewMode viewMode)
		{
			string identifier = viewMode.ToString();

			return new ModelPath(modelType, role, identifier);
		}

	}
}
