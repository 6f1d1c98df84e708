/*
 * Part of the Scheduler class that holds its notification events and its appearance and data
 * settings. The internal Raise methods pass an event-args object to any subscribed handlers, so
 * code in the same assembly raises events through them rather than invoking the events directly.
 * Each property keeps its value in a private backing field. On a set, it writes the new value
 * first, then compares it with the previous one, and calls OnPropertyChanged with the property's
 * name constant and the old and new values only when they differ. DaysOfWeekSettings works
 * differently: it is created on first read, and it wires a change callback into the settings
 * object so that edits made inside that object reach the scheduler.
 */
using Infragistics.Portable; 
using Infragistics.Portable.Components; 
using Infragistics.Portable.Components.UI; 
using Infragistics.Layout; 
using Infragistics.Portable.Graphics.Media; 
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler;
using Infragistics.Scheduler.DataSource;


namespace Infragistics.Scheduler.Core
{
    partial class Scheduler
    {
        #region Events

        /// <summary>
        /// Invokes DayClicked with this scheduler as sender. Handlers run synchronously, in
        /// subscription order, before this method returns. An exception thrown by one handler
        /// propagates to the caller and the handlers after it do not run.
        /// </summary>
        internal void RaiseDayClicked(DayClickedEventArgs args)
		{
			// A field-like event is null until the first handler is added and goes back to null
			// when the last one is removed, so this test keeps a raise with no listeners from
			// throwing NullReferenceException.
			if (this.DayClicked != null)
			{
				this.DayClicked(this, args);
			}
		}

		public event DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked;

		/// <summary>
		/// Uses the same null-guarded synchronous dispatch as RaiseDayClicked, here for clicks on a
		/// day-of-week header.
		/// </summary>
		internal void RaiseDayOfWeekHeaderClicked(DayOfWeekHeaderClickedEventArgs args)
		{
			if (this.DayOfWeekHeaderClicked != null)
			{
				this.DayOfWeekHeaderClicked(this, args);
			}
		}

		/// <summary>
		/// The attribute makes the compiler warn any code that references this event, using the
		/// message given. The event itself still works: it can be subscribed to and is dispatched
		/// by RaiseMonthHeaderClicked below.
		/// </summary>
		[System.Obsolete("The MonthHeaderClicked event should not be used. It will likely be replaced by a different event as part of new features delivered in a future release.")]
		public event MonthHeaderClickedEventHandler MonthHeaderClicked;

		/// <summary>
		/// Dispatches to MonthHeaderClicked subscribers with the same null check as the other Raise
		/// methods; the obsolete marking does not change how the event is delivered.
		/// </summary>
		internal void RaiseMonthHeaderClicked(MonthHeaderClickedEventArgs args)
		{
			if (this.MonthHeaderClicked != null)
			{
				this.MonthHeaderClicked(this, args);
			}
		}

		/// <summary>
		/// Nothing in this class compares dates or suppresses repeats for this event, unlike the
		/// property setters below. Every call to RaiseSelectedDateChanged reaches the handlers,
		/// even when the args describe the date that was already selected.
		/// </summary>
		public event SelectedDateChangedEventHandler SelectedDateChanged;

		/// <summary>
		/// Passes the caller's args object through unchanged, with this scheduler as sender.
		/// </summary>
		internal void RaiseSelectedDateChanged(SelectedDateChangedEventArgs args)
		{
			if (this.SelectedDateChanged != null)
			{
				this.SelectedDateChanged(this, args);
			}
		}

		/// <summary>
		/// This event is separate from TimeSlotSelected. Raising one here never raises the other,
		/// so a caller that needs both must call both Raise methods.
		/// </summary>
		public event TimeSlotClickedEventHandler TimeSlotClicked;

		/// <summary>
		/// Null-guarded, synchronous dispatch of a time-slot click to every subscribed handler.
		/// </summary>
		internal void RaiseTimeSlotClicked(TimeSlotClickedEventArgs args)
		{
			if (this.TimeSlotClicked != null)
			{
				this.TimeSlotClicked(this, args);
			}
		}

		/// <summary>
		/// Handlers for this event are kept apart from TimeSlotClicked handlers; subscribing to one
		/// does not subscribe to the other.
		/// </summary>
		public event TimeSlotSelectedEventHandler TimeSlotSelected;

		/// <summary>
		/// Like the other Raise methods, this returns only after every handler has run, so code
		/// after the call sees any effects the handlers had.
		/// </summary>
		internal void RaiseTimeSlotSelected(TimeSlotSelectedEventArgs args)
		{
			if (this.TimeSlotSelected != null)
			{
				this.TimeSlotSelected(this, args);
			}
		}

		public event WeekNumberClickedEventHandler WeekNumberClicked;

		/// <summary>
		/// Dispatches a week-number click; with no subscribers it returns without doing anything.
		/// </summary>
		internal void RaiseWeekNumberClicked(WeekNumberClickedEventArgs args)
		{
			if (this.WeekNumberClicked != null)
			{
				this.WeekNumberClicked(this, args);
			}
		}
		#endregion //Events


		#region Properties

		/// <summary>
		/// Enum-valued setting. The setter does no range check, so a value cast from an integer
		/// outside the enum's named members is stored and reported like any other.
		/// </summary>
		public ActivityGroupingMode ActivityGroupingMode
		{
			get { return _activityGroupingMode; }
            set
            {
                // The previous value is captured before the write so it can be passed to
                // OnPropertyChanged as the old value.
                ActivityGroupingMode oldValue = _activityGroupingMode;
                // The field is written before the notification, so a handler that reads
                // ActivityGroupingMode back during OnPropertyChanged already sees the new value.
                // Writing an equal value is harmless, because only the comparison below decides
                // whether anything is raised.
                _activityGroupingMode = value;

                // Setting the value the field already holds raises nothing, so repeated
                // assignments of the same mode produce no notification.
                if (oldValue != _activityGroupingMode)
                {
                    // Passes the PropertyName constant instead of a literal, so listeners that
                    // match on that constant stay in step with it.
                    OnPropertyChanged(ActivityGroupingModePropertyName, oldValue, _activityGroupingMode);
                }
            }
		}

        /// <summary>
        /// Brushes are compared with the Brush type's != operator. Unless that type overloads the
        /// operator, this is reference equality, so a different Brush object that paints the same
        /// color still counts as a change and is reported.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentEndTimeBackgroundBrush
        {
            get { return _agendaViewAppointmentEndTimeBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentEndTimeBackgroundBrush;
                _agendaViewAppointmentEndTimeBackgroundBrush = value;

                // Null is accepted. Going from a brush to null, or from null to a brush, counts as
                // a change and is reported with null as the old or new value.
                if (oldValue != _agendaViewAppointmentEndTimeBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentEndTimeBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentEndTimeBackgroundBrush);
                }
            }
        }
		
		/// <summary>
		/// As far as this code goes, the attribute is metadata only. The getter returns the backing
		/// field directly and never falls back to the attribute's values, so a read before the
		/// first set returns whatever the field already holds.
		/// </summary>
		[WidgetFontProperty("AgendaViewAppointmentEndTime", "appointment end time in an AgendaView.", "Verdana", 15d, false, false)]
		public FontInfo AgendaViewAppointmentEndTimeFontInfo
		{
			get { return _agendaViewEndTimeFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewEndTimeFontInfo;
                _agendaViewEndTimeFontInfo = value;

                // This comparison is written new != old, the reverse of the brush setters. For a
                // symmetric != operator the result is the same: only a difference triggers the
                // notification.
                if (_agendaViewEndTimeFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewAppointmentEndTimeFontInfoPropertyName, oldVal, _agendaViewEndTimeFontInfo);
			}
		}
		
        /// <summary>
        /// The selected-state background is stored and reported independently of
        /// AgendaViewAppointmentEndTimeBackgroundBrush; setting one never changes the other.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentEndTimeSelectedBackgroundBrush
        {
            get { return _agendaViewAppointmentEndTimeSelectedBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentEndTimeSelectedBackgroundBrush;
                _agendaViewAppointmentEndTimeSelectedBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentEndTimeSelectedBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentEndTimeSelectedBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentEndTimeSelectedBackgroundBrush);
                }
            }
        }
		
        /// <summary>
        /// Reads and writes _agendaViewEndTimeSelectedTextBrush, whose name leaves out
        /// "Appointment". The notification still uses the full property-name constant, so listeners
        /// see AgendaViewAppointmentEndTimeSelectedTextBrush as the changed property.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentEndTimeSelectedTextBrush
        {
            get { return _agendaViewEndTimeSelectedTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewEndTimeSelectedTextBrush;
                _agendaViewEndTimeSelectedTextBrush = value;

                if (oldValue != _agendaViewEndTimeSelectedTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentEndTimeSelectedTextBrushPropertyName, oldValue, _agendaViewEndTimeSelectedTextBrush);
                }
            }
        }
		
        /// <summary>
        /// Backed by _agendaViewEndTimeTextBrush, which no other property in this file writes.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentEndTimeTextBrush
        {
            get { return _agendaViewEndTimeTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewEndTimeTextBrush;
                _agendaViewEndTimeTextBrush = value;

                if (oldValue != _agendaViewEndTimeTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentEndTimeTextBrushPropertyName, oldValue, _agendaViewEndTimeTextBrush);
                }
            }
        }
		
        /// <summary>
        /// The location background has its own field and its own notification, separate from the
        /// end-time and subject backgrounds.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentLocationBackgroundBrush
        {
            get { return _agendaViewAppointmentLocationBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentLocationBackgroundBrush;
                _agendaViewAppointmentLocationBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentLocationBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentLocationBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentLocationBackgroundBrush);
                }
            }
        }
		
		/// <summary>
		/// Reads return _agendaViewAppointmentLocationFontInfo as stored. Null is accepted and
		/// reported like any other value, since the setter performs no check.
		/// </summary>
		[WidgetFontProperty("AgendaViewAppointmentLocation", "appointment location in an AgendaView.", "Verdana", 18d, false, false)]
		public FontInfo AgendaViewAppointmentLocationFontInfo
		{
			get { return _agendaViewAppointmentLocationFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewAppointmentLocationFontInfo;
                _agendaViewAppointmentLocationFontInfo = value;

                if (_agendaViewAppointmentLocationFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewAppointmentLocationFontInfoPropertyName, oldVal, _agendaViewAppointmentLocationFontInfo);
			}
		}
		
        /// <summary>
        /// Selected and unselected location brushes are separate settings; assigning this one
        /// leaves AgendaViewAppointmentLocationBackgroundBrush as it was.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentLocationSelectedBackgroundBrush
        {
            get { return _agendaViewAppointmentLocationSelectedBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentLocationSelectedBackgroundBrush;
                _agendaViewAppointmentLocationSelectedBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentLocationSelectedBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentLocationSelectedBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentLocationSelectedBackgroundBrush);
                }
            }
        }
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentLocationSelectedTextBrush
        {
            get { return _agendaViewAppointmentLocationSelectedTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentLocationSelectedTextBrush;
                _agendaViewAppointmentLocationSelectedTextBrush = value;

                if (oldValue != _agendaViewAppointmentLocationSelectedTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentLocationSelectedTextBrushPropertyName, oldValue, _agendaViewAppointmentLocationSelectedTextBrush);
                }
            }
        }
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentLocationTextBrush
        {
            get { return _agendaViewAppointmentLocationTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentLocationTextBrush;
                _agendaViewAppointmentLocationTextBrush = value;

                if (oldValue != _agendaViewAppointmentLocationTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentLocationTextBrushPropertyName, oldValue, _agendaViewAppointmentLocationTextBrush);
                }
            }
        }

		/// <summary>
		/// Thickness values are compared with Thickness's != operator. A new Thickness with the
		/// same four sides counts as unchanged only if that operator compares by value.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		[TreatAsPX]
		public Infragistics.Portable.Graphics.Media.Thickness AgendaViewAppointmentMargin
		{
			get { return _agendaViewAppointmentMargin; }
			set
			{
				Infragistics.Portable.Graphics.Media.Thickness oldValue = _agendaViewAppointmentMargin;
				_agendaViewAppointmentMargin = value;

				if (oldValue != _agendaViewAppointmentMargin)
				{
					OnPropertyChanged(AgendaViewAppointmentMarginPropertyName, oldValue, _agendaViewAppointmentMargin);
				}
			}
		}

        /// <summary>
        /// Returns SchedulerDefaultThemeInfo.ThicknessEmptyValue, the same value
        /// CreateDefaultAgendaViewDayHeaderMarginImpl returns, so the two factories yield identical
        /// defaults.
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Thickness CreateDefaultAgendaViewAppointmentMarginImpl()
        {
            return SchedulerDefaultThemeInfo.ThicknessEmptyValue;
        }

		/// <summary>
		/// Enum compared numerically. Assigning the current scope again raises nothing, while any
		/// other value, named or not, is stored and reported.
		/// </summary>
		public AgendaViewAppointmentScope AgendaViewAppointmentScope
		{
			get { return _agendaViewAppointmentScope; }
            set
            {
                AgendaViewAppointmentScope oldValue = _agendaViewAppointmentScope;
                _agendaViewAppointmentScope = value;

                if (oldValue != _agendaViewAppointmentScope)
                {
                    OnPropertyChanged(AgendaViewAppointmentScopePropertyName, oldValue, _agendaViewAppointmentScope);
                }
            }
		}
		
        /// <summary>
        /// Separator-line brush for appointments, kept apart from
        /// AgendaViewDayHeaderSeparatorLineBrush; each has its own field and notification.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentSeparatorLineBrush
        {
            get { return _agendaViewAppointmentSeparatorLineBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentSeparatorLineBrush;
                _agendaViewAppointmentSeparatorLineBrush = value;

                if (oldValue != _agendaViewAppointmentSeparatorLineBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentSeparatorLineBrushPropertyName, oldValue, _agendaViewAppointmentSeparatorLineBrush);
                }
            }
        }
		
        /// <summary>
        /// Start-time brushes mirror the end-time ones: background, selected background, selected
        /// text and text are four independent settings.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentStartTimeBackgroundBrush
        {
            get { return _agendaViewAppointmentStartTimeBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentStartTimeBackgroundBrush;
                _agendaViewAppointmentStartTimeBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentStartTimeBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentStartTimeBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentStartTimeBackgroundBrush);
                }
            }
        }
		
		/// <summary>
		/// Start-time font, held in _agendaViewStartTimeFontInfo and reported under
		/// AgendaViewAppointmentStartTimeFontInfoPropertyName. Changing it does not touch the
		/// end-time font.
		/// </summary>
		[WidgetFontProperty("AgendaViewAppointmentStartTime", "appointment start time in an AgendaView.", "Verdana", 15d, false, false)]
		public FontInfo AgendaViewAppointmentStartTimeFontInfo
		{
			get { return _agendaViewStartTimeFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewStartTimeFontInfo;
                _agendaViewStartTimeFontInfo = value;

                if (_agendaViewStartTimeFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewAppointmentStartTimeFontInfoPropertyName, oldVal, _agendaViewStartTimeFontInfo);
			}
		}
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentStartTimeSelectedBackgroundBrush
        {
            get { return _agendaViewAppointmentStartTimeSelectedBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentStartTimeSelectedBackgroundBrush;
                _agendaViewAppointmentStartTimeSelectedBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentStartTimeSelectedBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentStartTimeSelectedBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentStartTimeSelectedBackgroundBrush);
                }
            }
        }
		
        /// <summary>
        /// Backed by _agendaViewStartTimeSelectedTextBrush. The field name is shorter than the
        /// property's, but the pairing is one-to-one.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentStartTimeSelectedTextBrush
        {
            get { return _agendaViewStartTimeSelectedTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewStartTimeSelectedTextBrush;
                _agendaViewStartTimeSelectedTextBrush = value;

                if (oldValue != _agendaViewStartTimeSelectedTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentStartTimeSelectedTextBrushPropertyName, oldValue, _agendaViewStartTimeSelectedTextBrush);
                }
            }
        }
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentStartTimeTextBrush
        {
            get { return _agendaViewStartTimeTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewStartTimeTextBrush;
                _agendaViewStartTimeTextBrush = value;

                if (oldValue != _agendaViewStartTimeTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentStartTimeTextBrushPropertyName, oldValue, _agendaViewStartTimeTextBrush);
                }
            }
        }
		
        /// <summary>
        /// Subject brushes follow the same store-then-compare pattern. A change is reported only
        /// when the Brush != operator finds the old and new values different.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentSubjectBackgroundBrush
        {
            get { return _agendaViewAppointmentSubjectBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentSubjectBackgroundBrush;
                _agendaViewAppointmentSubjectBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentSubjectBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentSubjectBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentSubjectBackgroundBrush);
                }
            }
        }
		
		/// <summary>
		/// Subject font, stored and reported on its own. Its attribute entry is separate from the
		/// location font's, even though their attribute arguments match apart from the names.
		/// </summary>
		[WidgetFontProperty("AgendaViewAppointmentSubject", "appointment subject in an AgendaView.", "Verdana", 18d, false, false)]
		public FontInfo AgendaViewAppointmentSubjectFontInfo
		{
			get { return _agendaViewAppointmentSubjectFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewAppointmentSubjectFontInfo;
                _agendaViewAppointmentSubjectFontInfo = value;

                if (_agendaViewAppointmentSubjectFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewAppointmentSubjectFontInfoPropertyName, oldVal, _agendaViewAppointmentSubjectFontInfo);
			}
		}
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentSubjectSelectedBackgroundBrush
        {
            get { return _agendaViewAppointmentSubjectSelectedBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentSubjectSelectedBackgroundBrush;
                _agendaViewAppointmentSubjectSelectedBackgroundBrush = value;

                if (oldValue != _agendaViewAppointmentSubjectSelectedBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentSubjectSelectedBackgroundBrushPropertyName, oldValue, _agendaViewAppointmentSubjectSelectedBackgroundBrush);
                }
            }
        }
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentSubjectSelectedTextBrush
        {
            get { return _agendaViewAppointmentSubjectSelectedTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentSubjectSelectedTextBrush;
                _agendaViewAppointmentSubjectSelectedTextBrush = value;

                if (oldValue != _agendaViewAppointmentSubjectSelectedTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentSubjectSelectedTextBrushPropertyName, oldValue, _agendaViewAppointmentSubjectSelectedTextBrush);
                }
            }
        }

        public Infragistics.Portable.Graphics.Media.Brush AgendaViewAppointmentSubjectTextBrush
        {
            get { return _agendaViewAppointmentSubjectTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewAppointmentSubjectTextBrush;
                _agendaViewAppointmentSubjectTextBrush = value;

                if (oldValue != _agendaViewAppointmentSubjectTextBrush)
                {
                    OnPropertyChanged(AgendaViewAppointmentSubjectTextBrushPropertyName, oldValue, _agendaViewAppointmentSubjectTextBrush);
                }
            }
        }
		
        /// <summary>
        /// Background for the whole agenda view, distinct from the per-part background brushes
        /// above it.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewBackgroundBrush
        {
            get { return _agendaViewBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewBackgroundBrush;
                _agendaViewBackgroundBrush = value;

                if (oldValue != _agendaViewBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewBackgroundBrushPropertyName, oldValue, _agendaViewBackgroundBrush);
                }
            }
        }
		
        /// <summary>
        /// Day-header background, separate from DayHeaderBackgroundBrush further down; the two use
        /// different fields and property names.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewDayHeaderBackgroundBrush
        {
            get { return _agendaViewDayHeaderBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewDayHeaderBackgroundBrush;
                _agendaViewDayHeaderBackgroundBrush = value;

                if (oldValue != _agendaViewDayHeaderBackgroundBrush)
                {
                    OnPropertyChanged(AgendaViewDayHeaderBackgroundBrushPropertyName, oldValue, _agendaViewDayHeaderBackgroundBrush);
                }
            }
        }
		
		/// <summary>
		/// Day-header font for the agenda view, independent of DayHeaderFontInfo below.
		/// </summary>
		[WidgetFontProperty("AgendaViewDayHeader", "day header in an AgendaView.", "Verdana", 22d, false, false)]
		public FontInfo AgendaViewDayHeaderFontInfo
		{
			get { return _agendaViewDayHeaderFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewDayHeaderFontInfo;
                _agendaViewDayHeaderFontInfo = value;

                if (_agendaViewDayHeaderFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewDayHeaderFontInfoPropertyName, oldVal, _agendaViewDayHeaderFontInfo);
			}
		}

		/// <summary>
		/// Margin around agenda day headers, compared and reported the same way as
		/// AgendaViewAppointmentMargin.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		[TreatAsPX]
		public Infragistics.Portable.Graphics.Media.Thickness AgendaViewDayHeaderMargin
		{
			get { return _agendaViewDayHeaderMargin; }
			set
			{
				Infragistics.Portable.Graphics.Media.Thickness oldValue = _agendaViewDayHeaderMargin;
				_agendaViewDayHeaderMargin = value;

				if (oldValue != _agendaViewDayHeaderMargin)
				{
					OnPropertyChanged(AgendaViewDayHeaderMarginPropertyName, oldValue, _agendaViewDayHeaderMargin);
				}
			}
		}

        /// <summary>
        /// Returns the same shared empty-thickness value as the appointment-margin factory.
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Thickness CreateDefaultAgendaViewDayHeaderMarginImpl()
        {
            return SchedulerDefaultThemeInfo.ThicknessEmptyValue;
        }
		
        /// <summary>
        /// The day-header separator has its own brush, so it can differ from the appointment
        /// separator.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewDayHeaderSeparatorLineBrush
        {
            get { return _agendaViewDayHeaderSeparatorLineBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewDayHeaderSeparatorLineBrush;
                _agendaViewDayHeaderSeparatorLineBrush = value;

                if (oldValue != _agendaViewDayHeaderSeparatorLineBrush)
                {
                    OnPropertyChanged(AgendaViewDayHeaderSeparatorLineBrushPropertyName, oldValue, _agendaViewDayHeaderSeparatorLineBrush);
                }
            }
        }
		
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewDayHeaderTextBrush
        {
            get { return _agendaViewDayHeaderTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewDayHeaderTextBrush;
                _agendaViewDayHeaderTextBrush = value;

                if (oldValue != _agendaViewDayHeaderTextBrush)
                {
                    OnPropertyChanged(AgendaViewDayHeaderTextBrushPropertyName, oldValue, _agendaViewDayHeaderTextBrush);
                }
            }
        }

		/// <summary>
		/// Any int is accepted, including zero and negative numbers; nothing here clamps it. The
		/// comparison is numeric: setting 8 when the value is already 8 raises nothing, while
		/// changing 8 to 10 reports old 8 and new 10.
		/// </summary>
		public int AgendaViewInterDaySpacing
		{
			get { return _agendaViewInterDaySpacing; }
            set
            {
    			int oldValue = _agendaViewInterDaySpacing;
	    		_agendaViewInterDaySpacing = value;

 		    	if (oldValue != _agendaViewInterDaySpacing)
			    {
			    	OnPropertyChanged(AgendaViewInterDaySpacingPropertyName, oldValue, _agendaViewInterDaySpacing);
			    }
            }
		}

		/// <summary>
		/// DateTime equality compares ticks only. Two values with the same ticks but a different
		/// Kind, such as Local and Utc, count as equal here and raise no notification.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		public System.DateTime AgendaViewMaximumDate
		{
			get { return _agendaViewMaximumDate; }
			set
			{
				System.DateTime oldValue = _agendaViewMaximumDate;
				_agendaViewMaximumDate = value;

				if (oldValue != _agendaViewMaximumDate)
				{
					OnPropertyChanged(AgendaViewMaximumDatePropertyName, oldValue, _agendaViewMaximumDate);
				}
			}
		}				
		/// <summary>
		/// Delegates to CreateDefaultMaximumDate, so the agenda view's default upper bound is
		/// whatever that shared helper returns rather than a value of its own.
		/// </summary>
		internal static System.DateTime CreateDefaultAgendaViewMaximumDate()
		{
			return CreateDefaultMaximumDate();
		}
		
		/// <summary>
		/// Font for the message shown when the agenda view has nothing to list, stored and reported
		/// like the other font settings.
		/// </summary>
		[WidgetFontProperty("AgendaViewMessage", "'No Events' message in an AgendaView.", "Verdana", 22d, false, false)]
		public FontInfo AgendaViewMessageFontInfo
		{
			get { return _agendaViewMessageFontInfo; }
			set
			{
                FontInfo oldVal = _agendaViewMessageFontInfo;
                _agendaViewMessageFontInfo = value;

                if (_agendaViewMessageFontInfo != oldVal)
                    this.OnPropertyChanged(AgendaViewMessageFontInfoPropertyName, oldVal, _agendaViewMessageFontInfo);
			}
		}
		
        /// <summary>
        /// Text brush for that same message, independent of the message font.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AgendaViewMessageTextBrush
        {
            get { return _agendaViewMessageTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _agendaViewMessageTextBrush;
                _agendaViewMessageTextBrush = value;

                if (oldValue != _agendaViewMessageTextBrush)
                {
                    OnPropertyChanged(AgendaViewMessageTextBrushPropertyName, oldValue, _agendaViewMessageTextBrush);
                }
            }
        }
		
		/// <summary>
		/// Set independently of AgendaViewMaximumDate. This setter does not compare the two bounds,
		/// so it accepts a minimum later than the current maximum, and it does not care in which
		/// order the bounds are set.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		public System.DateTime AgendaViewMinimumDate
		{
			get { return _agendaViewMinimumDate; }
			set
			{
				System.DateTime oldValue = _agendaViewMinimumDate;
				_agendaViewMinimumDate = value;

				if (oldValue != _agendaViewMinimumDate)
				{
					OnPropertyChanged(AgendaViewMinimumDatePropertyName, oldValue, _agendaViewMinimumDate);
				}
			}
		}				
		/// <summary>
		/// Delegates to CreateDefaultMinimumDate, the counterpart of the maximum-date default
		/// above.
		/// </summary>
		internal static System.DateTime CreateDefaultAgendaViewMinimumDate()
		{
			return CreateDefaultMinimumDate();
		}
		
        /// <summary>
        /// Background of an individual all-day event, as distinct from
        /// AllDayEventAreaBackgroundBrush, which has its own field and notification.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AllDayEventBackgroundBrush
        {
            get { return _allDayEventBackgroundBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _allDayEventBackgroundBrush;
                _allDayEventBackgroundBrush = value;

                if (oldValue != _allDayEventBackgroundBrush)
                {
                    OnPropertyChanged(AllDayEventBackgroundBrushPropertyName, oldValue, _allDayEventBackgroundBrush);
                }
            }
        }


		/// <summary>
		/// Background of the area holding all-day events. Setting it does not change
		/// AllDayEventBackgroundBrush.
		/// </summary>
		public Infragistics.Portable.Graphics.Media.Brush AllDayEventAreaBackgroundBrush
		{
			get { return _allDayEventAreaBackgroundBrush; }
			set
			{

				Infragistics.Portable.Graphics.Media.Brush oldValue = _allDayEventAreaBackgroundBrush;
				_allDayEventAreaBackgroundBrush = value;

				if (oldValue != _allDayEventAreaBackgroundBrush)
				{
					OnPropertyChanged(AllDayEventAreaBackgroundBrushPropertyName, oldValue, _allDayEventAreaBackgroundBrush);
				}
			}
		}
		
        
		/// <summary>
		/// Visibility values are compared as enum values, so only a real change of visibility state
		/// is reported.
		/// </summary>
		public Infragistics.Portable.Components.UI.Visibility AllDayEventAreaVisibility
		{
			get { return _allDayEventAreaVisibility; }
			set
			{
    			Infragistics.Portable.Components.UI.Visibility oldValue = _allDayEventAreaVisibility;
				_allDayEventAreaVisibility = value;

				if (oldValue != _allDayEventAreaVisibility)
				{
					OnPropertyChanged(AllDayEventAreaVisibilityPropertyName, oldValue, _allDayEventAreaVisibility);
				}
			}
		}
		
		/// <summary>
		/// All-day event font, with the same getter and setter behavior as the other FontInfo
		/// properties: no fallback on read and no check on write.
		/// </summary>
		[WidgetFontProperty("AllDayEvent", "all-day event in a DayView or WeekView.", "Verdana", 10d, false, false)]
		public FontInfo AllDayEventFontInfo
		{
			get { return _allDayEventFontInfo; }
			set
			{
                FontInfo oldVal = _allDayEventFontInfo;
                _allDayEventFontInfo = value;

                if (_allDayEventFontInfo != oldVal)
                    this.OnPropertyChanged(AllDayEventFontInfoPropertyName, oldVal, _allDayEventFontInfo);
			}
		}
		
        /// <summary>
        /// Text brush for all-day events, paired with AllDayEventFontInfo but stored separately.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush AllDayEventTextBrush
        {
            get { return _allDayEventTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _allDayEventTextBrush;
                _allDayEventTextBrush = value;

                if (oldValue != _allDayEventTextBrush)
                {
                    OnPropertyChanged(AllDayEventTextBrushPropertyName, oldValue, _allDayEventTextBrush);
                }
            }
        }
		
        /// <summary>
        /// The setter only swaps the reference and reports the change. It calls into neither the
        /// old nor the new source, unlike DaysOfWeekSettings, which rewires a callback. Null is
        /// accepted, and the comparison is by reference unless ScheduleDataSource overloads !=.
        /// </summary>
        public Infragistics.Scheduler.DataSource.ScheduleDataSource DataSource
        {
            get { return _dataSource; }
            set
            {

                Infragistics.Scheduler.DataSource.ScheduleDataSource oldValue = _dataSource;
                _dataSource = value;

                if (oldValue != _dataSource)
                {
                    OnPropertyChanged(DataSourcePropertyName, oldValue, _dataSource);
                }
            }
        }

		/// <summary>
		/// Day-header background for the day and week views, separate from the agenda view's
		/// day-header brush.
		/// </summary>
		public Infragistics.Portable.Graphics.Media.Brush DayHeaderBackgroundBrush
		{
			get { return _dayHeaderBackgroundBrush; }
			set
			{

				Infragistics.Portable.Graphics.Media.Brush oldValue = _dayHeaderBackgroundBrush;
				_dayHeaderBackgroundBrush = value;

				if (oldValue != _dayHeaderBackgroundBrush)
				{
					OnPropertyChanged(DayHeaderBackgroundBrushPropertyName, oldValue, _dayHeaderBackgroundBrush);
				}
			}
		}
		
		/// <summary>
		/// Day-header font, independent of AgendaViewDayHeaderFontInfo.
		/// </summary>
		[WidgetFontProperty("DayHeader", "day header in a DayView or WeekView.", "Verdana", 12d, false, false)]
		public FontInfo DayHeaderFontInfo
		{
			get { return _dayHeaderFontInfo; }
			set
			{
                FontInfo oldVal = _dayHeaderFontInfo;
                _dayHeaderFontInfo = value;

                if (_dayHeaderFontInfo != oldVal)
                    this.OnPropertyChanged(DayHeaderFontInfoPropertyName, oldVal, _dayHeaderFontInfo);
			}
		}
		
        /// <summary>
        /// Day-header text brush; changes are reported under DayHeaderTextBrushPropertyName.
        /// </summary>
        public Infragistics.Portable.Graphics.Media.Brush DayHeaderTextBrush
        {
            get { return _dayHeaderTextBrush; }
            set
            {

                Infragistics.Portable.Graphics.Media.Brush oldValue = _dayHeaderTextBrush;
                _dayHeaderTextBrush = value;

                if (oldValue != _dayHeaderTextBrush)
                {
                    OnPropertyChanged(DayHeaderTextBrushPropertyName, oldValue, _dayHeaderTextBrush);
                }
            }
        }


		/// <summary>
		/// The settings object reports its own inner changes through a callback, so edits to it
		/// reach the scheduler without the property being reassigned.
		/// </summary>
		public ScheduleDaysOfWeekSettings DaysOfWeekSettings
		{
			get
			{
				// The instance is created on first read, with OnDaysOfWeekSettingsPropertyChanged
				// as its callback, so this getter never returns null. Creating it here neither
				// calls OnDaysOfWeekSettingsChanged nor raises OnPropertyChanged.
				if(_daysOfWeekSettings == null)
				{
					_daysOfWeekSettings = new ScheduleDaysOfWeekSettings(this.OnDaysOfWeekSettingsPropertyChanged);
				}
				return _daysOfWeekSettings;
			}
			set
			{
				// Assigning the instance already held does nothing: no callback is re-registered
				// and nothing is raised.
				if(value != _daysOfWeekSettings)
				{
					// Clears the outgoing object's callback first, so later edits made through a
					// reference a caller kept to the old object no longer reach this scheduler.
					if (_daysOfWeekSettings != null)
					{
						_daysOfWeekSettings.InitPropChangedCallback(null);
					}

					// Captured after the old instance is detached and before the field is
					// replaced; the same object is then reported as the old value.
					ScheduleDaysOfWeekSettings oldValue = _daysOfWeekSettings;
					_daysOfWeekSettings = value;

					// Attaches only when the new value is non-null. After null is assigned the
					// field stays empty until the next read through the getter creates a fresh
					// instance.
					if (_daysOfWeekSettings != null)
					{
						_daysOfWeekSettings.InitPropChangedCallback(this.OnDaysOfWeekSettingsPropertyChanged);
					}

					// Runs before OnPropertyChanged, so whatever OnDaysOfWeekSettingsChanged
					// updates is already done when property-change listeners are notified.
					this.OnDaysOfWeekSettingsChanged();
					this.OnPropertyChanged(DaysOfWeekSettingsPropertyName, oldValue, _daysOfWeekSettings);
				}
			}
		}

		/// <summary>
		/// Checks the field directly instead of going through the getter, which would create an
		/// instance as a side effect. It is true after any read of DaysOfWeekSettings and stays
		/// true until null is assigned.
		/// </summary>
		internal bool HasDaysOfWeekSettings
		{
			get
			{
				return _daysOfWeekSettings != null;
			}
		}
		#endregion
	}
}
