/*
 * Holds the appearance and behaviour settings of the scheduler's day/week and month views as
 * properties over backing fields on the partial Scheduler class. Every setter follows one pattern:
 * remember the old value, store the new one, and only if the two differ by the type's != operator
 * call OnPropertyChanged with the property's name constant, the old value and the new one. Two
 * setters add a step: DayViewNumberOfDays clamps its input, and FirstDayOfWeekOverride also pushes
 * the value into DateTimeFormatProvider. Static factory methods build default minimum and maximum
 * dates and default margins.
 */
using System.Linq;
using Infragistics.Portable.Runtime;
using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using System;
using Infragistics.Portable.Components;
namespace Infragistics.Scheduler.Core
{
#region Theme
	#region XamScheduler
	internal partial class Scheduler 
		: IWidgetInternalObject
	{
		/// <summary>
		/// The value is stored before the comparison, so by the time OnPropertyChanged runs the
		/// getter already returns the new brush. Assigning a value equal to the current one raises
		/// no notification.
		/// </summary>
		public Brush DayViewAppointmentBackgroundBrush
		{
			get { return _dayViewAppointmentBackgroundBrush; }
			set
			{
				Brush oldValue = _dayViewAppointmentBackgroundBrush;
				_dayViewAppointmentBackgroundBrush = value;

				if(oldValue != _dayViewAppointmentBackgroundBrush)
				{
					
					// The old value is passed along because the field already holds the new one,
					// so the previous value would otherwise be lost to handlers.
					this.OnPropertyChanged(DayViewAppointmentBackgroundBrushPropertyName, oldValue, _dayViewAppointmentBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// The location and subject parts of a day/week appointment each have their own background
		/// brush, text brush and font. They are stored independently of
		/// DayViewAppointmentBackgroundBrush, and no setter here copies one into another.
		/// </summary>
		public Brush DayViewAppointmentLocationBackgroundBrush
		{
			get { return _dayViewAppointmentLocationBackgroundBrush; }
			set
			{
				Brush oldValue = _dayViewAppointmentLocationBackgroundBrush;
				_dayViewAppointmentLocationBackgroundBrush = value;

				if(oldValue != _dayViewAppointmentLocationBackgroundBrush)
				{
					
					this.OnPropertyChanged(DayViewAppointmentLocationBackgroundBrushPropertyName, oldValue, _dayViewAppointmentLocationBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// The attribute records a key, a description fragment, the Verdana family, size 9 and two
		/// flags. The setter does not consult it, so any font, including null, is stored as given.
		/// </summary>
		[WidgetFontProperty("DayViewAppointmentLocation", "appointment location in a DayView or WeekView.", "Verdana", 9, false, false)]
		public FontInfo DayViewAppointmentLocationFontInfo
		{
			get { return _dayViewAppointmentLocationFontInfo; }
			set
			{
				FontInfo oldValue = _dayViewAppointmentLocationFontInfo;
				_dayViewAppointmentLocationFontInfo = value;

				if(oldValue != _dayViewAppointmentLocationFontInfo)
				{
					
					this.OnPropertyChanged(DayViewAppointmentLocationFontInfoPropertyName, oldValue, _dayViewAppointmentLocationFontInfo);
				}
			}
		}

		public Brush DayViewAppointmentLocationTextBrush
		{
			get { return _dayViewAppointmentLocationTextBrush; }
			set
			{
				Brush oldValue = _dayViewAppointmentLocationTextBrush;
				_dayViewAppointmentLocationTextBrush = value;

				if(oldValue != _dayViewAppointmentLocationTextBrush)
				{
					
					this.OnPropertyChanged(DayViewAppointmentLocationTextBrushPropertyName, oldValue, _dayViewAppointmentLocationTextBrush);
				}
			}
		}

		public Brush DayViewAppointmentSubjectBackgroundBrush
		{
			get { return _dayViewAppointmentSubjectBackgroundBrush; }
			set
			{
				Brush oldValue = _dayViewAppointmentSubjectBackgroundBrush;
				_dayViewAppointmentSubjectBackgroundBrush = value;

				if(oldValue != _dayViewAppointmentSubjectBackgroundBrush)
				{
					
					this.OnPropertyChanged(DayViewAppointmentSubjectBackgroundBrushPropertyName, oldValue, _dayViewAppointmentSubjectBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// The subject font's attribute gives size 10, one point larger than the location font's 9.
		/// The two fonts are set separately.
		/// </summary>
		[WidgetFontProperty("DayViewAppointmentSubject", "appointment subject in a DayView or WeekView.", "Verdana", 10, false, false)]
		public FontInfo DayViewAppointmentSubjectFontInfo
		{
			get { return _dayViewAppointmentSubjectFontInfo; }
			set
			{
				FontInfo oldValue = _dayViewAppointmentSubjectFontInfo;
				_dayViewAppointmentSubjectFontInfo = value;

				if(oldValue != _dayViewAppointmentSubjectFontInfo)
				{
					
					this.OnPropertyChanged(DayViewAppointmentSubjectFontInfoPropertyName, oldValue, _dayViewAppointmentSubjectFontInfo);
				}
			}
		}

		public Brush DayViewAppointmentSubjectTextBrush
		{
			get { return _dayViewAppointmentSubjectTextBrush; }
			set
			{
				Brush oldValue = _dayViewAppointmentSubjectTextBrush;
				_dayViewAppointmentSubjectTextBrush = value;

				if(oldValue != _dayViewAppointmentSubjectTextBrush)
				{
					
					this.OnPropertyChanged(DayViewAppointmentSubjectTextBrushPropertyName, oldValue, _dayViewAppointmentSubjectTextBrush);
				}
			}
		}

		/// <summary>
		/// Separate from the appointment brushes above. Changing it raises only its own
		/// notification and leaves the appointment backgrounds unchanged.
		/// </summary>
		public Brush DayViewBackgroundBrush
		{
			get { return _dayViewBackgroundBrush; }
			set
			{
				Brush oldValue = _dayViewBackgroundBrush;
				_dayViewBackgroundBrush = value;

				if(oldValue != _dayViewBackgroundBrush)
				{
					
					this.OnPropertyChanged(DayViewBackgroundBrushPropertyName, oldValue, _dayViewBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// Size 22 is shared with the month view's navigation header date font and month name font.
		/// Each is its own field, so changing one leaves the others unchanged.
		/// </summary>
		[WidgetFontProperty("DayViewNavigationHeaderDate", "navigation header date in a DayView or WeekView.", "Verdana", 22, false, false)]
		public FontInfo DayViewNavigationHeaderDateFontInfo
		{
			get { return _dayViewNavigationHeaderDateFontInfo; }
			set
			{
				FontInfo oldValue = _dayViewNavigationHeaderDateFontInfo;
				_dayViewNavigationHeaderDateFontInfo = value;

				if(oldValue != _dayViewNavigationHeaderDateFontInfo)
				{
					
					this.OnPropertyChanged(DayViewNavigationHeaderDateFontInfoPropertyName, oldValue, _dayViewNavigationHeaderDateFontInfo);
				}
			}
		}

		public Brush DayViewNavigationHeaderDateTextBrush
		{
			get { return _dayViewNavigationHeaderDateTextBrush; }
			set
			{
				Brush oldValue = _dayViewNavigationHeaderDateTextBrush;
				_dayViewNavigationHeaderDateTextBrush = value;

				if(oldValue != _dayViewNavigationHeaderDateTextBrush)
				{
					
					this.OnPropertyChanged(DayViewNavigationHeaderDateTextBrushPropertyName, oldValue, _dayViewNavigationHeaderDateTextBrush);
				}
			}
		}

		/// <summary>
		/// This is the only setter in this file that alters the incoming value before storing it.
		/// </summary>
		public int DayViewNumberOfDays
		{
			get { return _dayViewNumberOfDays; }
			set
			{
				int oldValue = _dayViewNumberOfDays;
				// Math.Max(1, value) lifts zero or negative input to 1, and Math.Min(7, ...) caps
				// larger input at 7. So 0 gives 1, 10 gives 7 and 5 stays 5. The check below
				// compares the clamped value, so setting 10 while the field already holds 7 raises
				// no notification.
				_dayViewNumberOfDays = System.Math.Min(7, System.Math.Max(1, value));

				if(oldValue != _dayViewNumberOfDays)
				{
					
					this.OnPropertyChanged(DayViewNumberOfDaysPropertyName, oldValue, _dayViewNumberOfDays);
				}
			}
		}

		public System.DayOfWeek FirstDayOfWeekOverride
		{
			get { return _firstDayOfWeekOverride; }
			set
			{
				System.DayOfWeek oldValue = _firstDayOfWeekOverride;
				_firstDayOfWeekOverride = value;

				// The format provider is updated only on a real change, together with the
				// notification.
				if(oldValue != _firstDayOfWeekOverride)
				{
					// The provider is updated before the notification, so handlers that format
					// dates through DateTimeFormatProvider already see the new first day of the
					// week.
					this.DateTimeFormatProvider.FirstDayOfWeekOverride = _firstDayOfWeekOverride;
					
					this.OnPropertyChanged(FirstDayOfWeekOverridePropertyName, oldValue, _firstDayOfWeekOverride);
				}
			}
		}

		/// <summary>
		/// The static CreateDefaultMaximumDate below builds a matching default. The setter accepts
		/// any date as given and does not compare it with MinimumDate.
		/// </summary>
		[XamWrapperCreateDefaultValue]
		public System.DateTime MaximumDate
		{
			get { return _maximumDate; }
			set
			{
				System.DateTime oldValue = _maximumDate;
				_maximumDate = value;

				if(oldValue != _maximumDate)
				{
					
					this.OnPropertyChanged(MaximumDatePropertyName, oldValue, _maximumDate);
				}
			}
		}
		/// <summary>
		/// Gives a date five years after today, in local time. The three-argument DateTime
		/// constructor sets midnight, so the time of day is dropped.
		/// </summary>
		internal static System.DateTime CreateDefaultMaximumDate()
		{
			System.DateTime now = System.DateTime.Now;
			// The day is capped at the target month's length so that a leap day still yields a
			// valid date. On 29 February of a leap year, the year five later is not a leap year,
			// and DaysInMonth returns 28, so the result is 28 February. On the 15th of any month,
			// the day stays 15.
			return new System.DateTime(now.Year + 5, now.Month, System.Math.Min(now.Day, System.DateTime.DaysInMonth(now.Year + 5, now.Month)));
		}

		[XamWrapperCreateDefaultValue]
		public System.DateTime MinimumDate
		{
			get { return _minimumDate; }
			set
			{
				System.DateTime oldValue = _minimumDate;
				_minimumDate = value;

				if(oldValue != _minimumDate)
				{
					
					this.OnPropertyChanged(MinimumDatePropertyName, oldValue, _minimumDate);
				}
			}
		}
		/// <summary>
		/// Mirrors CreateDefaultMaximumDate five years back, again at local midnight.
		/// </summary>
		internal static System.DateTime CreateDefaultMinimumDate()
		{
			System.DateTime now = System.DateTime.Now;
			// The same cap applies. From 29 February, the year five earlier is not a leap year
			// either, so the result is 28 February; any day that exists in the target month is
			// kept.
			return new System.DateTime(now.Year - 5, now.Month, System.Math.Min(now.Day, System.DateTime.DaysInMonth(now.Year - 5, now.Month)));
		}

		/// <summary>
		/// Like the other brush setters, this only stores and notifies. Nothing in this file reads
		/// the brush back.
		/// </summary>
		public Brush MonthViewDayActivityIndicatorBrush
		{
			get { return _monthViewDayActivityIndicatorBrush; }
			set
			{
				Brush oldValue = _monthViewDayActivityIndicatorBrush;
				_monthViewDayActivityIndicatorBrush = value;

				if(oldValue != _monthViewDayActivityIndicatorBrush)
				{
					
					this.OnPropertyChanged(MonthViewDayActivityIndicatorBrushPropertyName, oldValue, _monthViewDayActivityIndicatorBrush);
				}
			}
		}

		/// <summary>
		/// AddRemoveAgendaViewForMonthView reads the backing field: Visible adds the agenda view if
		/// it is absent, and anything else removes it if present. This setter only stores and
		/// notifies; it does not call that method.
		/// </summary>
		public Visibility MonthViewAgendaVisibility
		{
			get { return _monthViewAgendaVisibility; }
			set
			{
				Visibility oldValue = _monthViewAgendaVisibility;
				_monthViewAgendaVisibility = value;

				if(oldValue != _monthViewAgendaVisibility)
				{
					
					this.OnPropertyChanged(MonthViewAgendaVisibilityPropertyName, oldValue, _monthViewAgendaVisibility);
				}
			}
		}

		/// <summary>
		/// The attribute's size 7 is the smallest default size among the fonts in this file.
		/// </summary>
		[WidgetFontProperty("MonthViewAppointment", "Appointment text in a MonthView.", "Verdana", 7, false, false)]
		public FontInfo MonthViewAppointmentFontInfo
		{
			get { return _monthViewAppointmentFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewAppointmentFontInfo;
				_monthViewAppointmentFontInfo = value;

				if(oldValue != _monthViewAppointmentFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewAppointmentFontInfoPropertyName, oldValue, _monthViewAppointmentFontInfo);
				}
			}
		}

		public Brush MonthViewBackgroundBrush
		{
			get { return _monthViewBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewBackgroundBrush;
				_monthViewBackgroundBrush = value;

				if(oldValue != _monthViewBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewBackgroundBrushPropertyName, oldValue, _monthViewBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// The property shares its name with its enum type. In the setter, the oldValue declaration
		/// still resolves to the type, as C# allows for a member named like its type.
		/// </summary>
		public MonthViewDayContentDisplayMode MonthViewDayContentDisplayMode
		{
			get { return _monthViewDayContentDisplayMode; }
			set
			{
				MonthViewDayContentDisplayMode oldValue = _monthViewDayContentDisplayMode;
				_monthViewDayContentDisplayMode = value;

				if(oldValue != _monthViewDayContentDisplayMode)
				{
					
					this.OnPropertyChanged(MonthViewDayContentDisplayModePropertyName, oldValue, _monthViewDayContentDisplayMode);
				}
			}
		}

		/// <summary>
		/// The ordinary day background is separate from the leading, trailing and selected day
		/// backgrounds below. Each has its own field and notification.
		/// </summary>
		public Brush MonthViewDayBackgroundBrush
		{
			get { return _monthViewDayBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewDayBackgroundBrush;
				_monthViewDayBackgroundBrush = value;

				if(oldValue != _monthViewDayBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewDayBackgroundBrushPropertyName, oldValue, _monthViewDayBackgroundBrush);
				}
			}
		}

		/// <summary>
		/// Size 18 is also the attribute size of the leading and trailing day fonts. The three are
		/// stored separately, so setting this one does not change the others.
		/// </summary>
		[WidgetFontProperty("MonthViewDay", "day in a MonthView.", "Verdana", 18, false, false)]
		public FontInfo MonthViewDayFontInfo
		{
			get { return _monthViewDayFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewDayFontInfo;
				_monthViewDayFontInfo = value;

				if(oldValue != _monthViewDayFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewDayFontInfoPropertyName, oldValue, _monthViewDayFontInfo);
				}
			}
		}

		public Brush MonthViewDayTextBrush
		{
			get { return _monthViewDayTextBrush; }
			set
			{
				Brush oldValue = _monthViewDayTextBrush;
				_monthViewDayTextBrush = value;

				if(oldValue != _monthViewDayTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewDayTextBrushPropertyName, oldValue, _monthViewDayTextBrush);
				}
			}
		}

		public Brush MonthViewDayOfWeekHeaderBackgroundBrush
		{
			get { return _monthViewDayOfWeekHeaderBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewDayOfWeekHeaderBackgroundBrush;
				_monthViewDayOfWeekHeaderBackgroundBrush = value;

				if(oldValue != _monthViewDayOfWeekHeaderBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewDayOfWeekHeaderBackgroundBrushPropertyName, oldValue, _monthViewDayOfWeekHeaderBackgroundBrush);
				}
			}
		}

		[WidgetFontProperty("MonthViewDayOfWeekHeader", "day of week header in a MonthView.", "Verdana", 14, false, false)]
		public FontInfo MonthViewDayOfWeekHeaderFontInfo
		{
			get { return _monthViewDayOfWeekHeaderFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewDayOfWeekHeaderFontInfo;
				_monthViewDayOfWeekHeaderFontInfo = value;

				if(oldValue != _monthViewDayOfWeekHeaderFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewDayOfWeekHeaderFontInfoPropertyName, oldValue, _monthViewDayOfWeekHeaderFontInfo);
				}
			}
		}

		/// <summary>
		/// The default is built by CreateDefaultMonthViewDayOfWeekHeaderMarginImpl below. The
		/// setter stores any Thickness, including negative sides, without checking.
		/// </summary>
		[XamWrapperCreateDefaultValue, TreatAsPX]
		public Thickness MonthViewDayOfWeekHeaderMargin
		{
			get { return _monthViewDayOfWeekHeaderMargin; }
			set
			{
				Thickness oldValue = _monthViewDayOfWeekHeaderMargin;
				_monthViewDayOfWeekHeaderMargin = value;

				if(oldValue != _monthViewDayOfWeekHeaderMargin)
				{
					
					this.OnPropertyChanged(MonthViewDayOfWeekHeaderMarginPropertyName, oldValue, _monthViewDayOfWeekHeaderMargin);
				}
			}
		}
		/// <summary>
		/// Returns the shared ThicknessEmptyValue from SchedulerDefaultThemeInfo.
		/// MonthViewNameMargin takes its default from the same value.
		/// </summary>
		internal static Thickness CreateDefaultMonthViewDayOfWeekHeaderMarginImpl()
		{
			return SchedulerDefaultThemeInfo.ThicknessEmptyValue;
		}

		public Brush MonthViewDayOfWeekHeaderTextBrush
		{
			get { return _monthViewDayOfWeekHeaderTextBrush; }
			set
			{
				Brush oldValue = _monthViewDayOfWeekHeaderTextBrush;
				_monthViewDayOfWeekHeaderTextBrush = value;

				if(oldValue != _monthViewDayOfWeekHeaderTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewDayOfWeekHeaderTextBrushPropertyName, oldValue, _monthViewDayOfWeekHeaderTextBrush);
				}
			}
		}

		/// <summary>
		/// The header visibility and its margin, brushes and font are independent fields. Hiding
		/// the header leaves the other settings stored as they are.
		/// </summary>
		public Visibility MonthViewDayOfWeekHeaderVisibility
		{
			get { return _monthViewDayOfWeekHeaderVisibility; }
			set
			{
				Visibility oldValue = _monthViewDayOfWeekHeaderVisibility;
				_monthViewDayOfWeekHeaderVisibility = value;

				if(oldValue != _monthViewDayOfWeekHeaderVisibility)
				{
					
					this.OnPropertyChanged(MonthViewDayOfWeekHeaderVisibilityPropertyName, oldValue, _monthViewDayOfWeekHeaderVisibility);
				}
			}
		}

		/// <summary>
		/// Stored and notified like the other visibility settings. The separator's brush is set
		/// separately through MonthViewSeparatorLineBrush.
		/// </summary>
		public Visibility MonthViewHorizontalSeparatorVisibility
		{
			get { return _monthViewHorizontalSeparatorVisibility; }
			set
			{
				Visibility oldValue = _monthViewHorizontalSeparatorVisibility;
				_monthViewHorizontalSeparatorVisibility = value;

				if(oldValue != _monthViewHorizontalSeparatorVisibility)
				{
					
					this.OnPropertyChanged(MonthViewHorizontalSeparatorVisibilityPropertyName, oldValue, _monthViewHorizontalSeparatorVisibility);
				}
			}
		}

		/// <summary>
		/// Unlike DayViewNumberOfDays, the spacing is stored unchecked, so negative or very large
		/// integers reach the notification as given.
		/// </summary>
		public int MonthViewInterMonthSpacing
		{
			get { return _monthViewInterMonthSpacing; }
			set
			{
				int oldValue = _monthViewInterMonthSpacing;
				_monthViewInterMonthSpacing = value;

				if(oldValue != _monthViewInterMonthSpacing)
				{
					
					this.OnPropertyChanged(MonthViewInterMonthSpacingPropertyName, oldValue, _monthViewInterMonthSpacing);
				}
			}
		}

		/// <summary>
		/// Leading and trailing days each have their own background, font, text brush and
		/// visibility. None of them falls back to the ordinary day settings in these setters.
		/// </summary>
		public Brush MonthViewLeadingDayBackgroundBrush
		{
			get { return _monthViewLeadingDayBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewLeadingDayBackgroundBrush;
				_monthViewLeadingDayBackgroundBrush = value;

				if(oldValue != _monthViewLeadingDayBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewLeadingDayBackgroundBrushPropertyName, oldValue, _monthViewLeadingDayBackgroundBrush);
				}
			}
		}

		[WidgetFontProperty("MonthViewLeadingDay", "leading day in a MonthView.", "Verdana", 18, false, false)]
		public FontInfo MonthViewLeadingDayFontInfo
		{
			get { return _monthViewLeadingDayFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewLeadingDayFontInfo;
				_monthViewLeadingDayFontInfo = value;

				if(oldValue != _monthViewLeadingDayFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewLeadingDayFontInfoPropertyName, oldValue, _monthViewLeadingDayFontInfo);
				}
			}
		}

		public Brush MonthViewLeadingDayTextBrush
		{
			get { return _monthViewLeadingDayTextBrush; }
			set
			{
				Brush oldValue = _monthViewLeadingDayTextBrush;
				_monthViewLeadingDayTextBrush = value;

				if(oldValue != _monthViewLeadingDayTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewLeadingDayTextBrushPropertyName, oldValue, _monthViewLeadingDayTextBrush);
				}
			}
		}

		/// <summary>
		/// Only the stored value changes here. Whether leading days are drawn depends on code that
		/// reads this property.
		/// </summary>
		public Visibility MonthViewLeadingDayVisibility
		{
			get { return _monthViewLeadingDayVisibility; }
			set
			{
				Visibility oldValue = _monthViewLeadingDayVisibility;
				_monthViewLeadingDayVisibility = value;

				if(oldValue != _monthViewLeadingDayVisibility)
				{
					
					this.OnPropertyChanged(MonthViewLeadingDayVisibilityPropertyName, oldValue, _monthViewLeadingDayVisibility);
				}
			}
		}

		/// <summary>
		/// The month name has its own background, separator line brush, text brush, font, margin
		/// and visibility, each raising its own notification.
		/// </summary>
		public Brush MonthViewNameBackgroundBrush
		{
			get { return _monthViewNameBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewNameBackgroundBrush;
				_monthViewNameBackgroundBrush = value;

				if(oldValue != _monthViewNameBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewNameBackgroundBrushPropertyName, oldValue, _monthViewNameBackgroundBrush);
				}
			}
		}

		public Brush MonthViewNameSeparatorLineBrush
		{
			get { return _monthViewNameSeparatorLineBrush; }
			set
			{
				Brush oldValue = _monthViewNameSeparatorLineBrush;
				_monthViewNameSeparatorLineBrush = value;

				if(oldValue != _monthViewNameSeparatorLineBrush)
				{
					
					this.OnPropertyChanged(MonthViewNameSeparatorLineBrushPropertyName, oldValue, _monthViewNameSeparatorLineBrush);
				}
			}
		}

		public Brush MonthViewNameTextBrush
		{
			get { return _monthViewNameTextBrush; }
			set
			{
				Brush oldValue = _monthViewNameTextBrush;
				_monthViewNameTextBrush = value;

				if(oldValue != _monthViewNameTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewNameTextBrushPropertyName, oldValue, _monthViewNameTextBrush);
				}
			}
		}

		[WidgetFontProperty("MonthViewName", "month name in a MonthView.", "Verdana", 22, false, false)]
		public FontInfo MonthViewNameFontInfo
		{
			get { return _monthViewNameFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewNameFontInfo;
				_monthViewNameFontInfo = value;

				if(oldValue != _monthViewNameFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewNameFontInfoPropertyName, oldValue, _monthViewNameFontInfo);
				}
			}
		}

		/// <summary>
		/// CreateDefaultMonthViewNameMarginImpl below supplies the default, the same empty
		/// thickness as the day-of-week header margin.
		/// </summary>
		[XamWrapperCreateDefaultValue, TreatAsPX]
		public Thickness MonthViewNameMargin
		{
			get { return _monthViewNameMargin; }
			set
			{
				Thickness oldValue = _monthViewNameMargin;
				_monthViewNameMargin = value;

				if(oldValue != _monthViewNameMargin)
				{
					
					this.OnPropertyChanged(MonthViewNameMarginPropertyName, oldValue, _monthViewNameMargin);
				}
			}
		}
		/// <summary>
		/// The same shared empty value is returned for both month view margins.
		/// </summary>
		internal static Thickness CreateDefaultMonthViewNameMarginImpl()
		{
			return SchedulerDefaultThemeInfo.ThicknessEmptyValue;
		}

		public Visibility MonthViewNameVisibility
		{
			get { return _monthViewNameVisibility; }
			set
			{
				Visibility oldValue = _monthViewNameVisibility;
				_monthViewNameVisibility = value;

				if(oldValue != _monthViewNameVisibility)
				{
					
					this.OnPropertyChanged(MonthViewNameVisibilityPropertyName, oldValue, _monthViewNameVisibility);
				}
			}
		}

		/// <summary>
		/// Separate from DayViewNavigationHeaderDateFontInfo, although both attributes give Verdana
		/// at size 22.
		/// </summary>
		[WidgetFontProperty("MonthViewNavigationHeaderDate", "navigation header date in a MonthView.", "Verdana", 22, false, false)]
		public FontInfo MonthViewNavigationHeaderDateFontInfo
		{
			get { return _monthViewNavigationHeaderDateFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewNavigationHeaderDateFontInfo;
				_monthViewNavigationHeaderDateFontInfo = value;

				if(oldValue != _monthViewNavigationHeaderDateFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewNavigationHeaderDateFontInfoPropertyName, oldValue, _monthViewNavigationHeaderDateFontInfo);
				}
			}
		}

		public Brush MonthViewNavigationHeaderDateTextBrush
		{
			get { return _monthViewNavigationHeaderDateTextBrush; }
			set
			{
				Brush oldValue = _monthViewNavigationHeaderDateTextBrush;
				_monthViewNavigationHeaderDateTextBrush = value;

				if(oldValue != _monthViewNavigationHeaderDateTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewNavigationHeaderDateTextBrushPropertyName, oldValue, _monthViewNavigationHeaderDateTextBrush);
				}
			}
		}

		/// <summary>
		/// EnsureMonthVisibleInMonthView and AdjustMonthViewActualVisibleRegionForNewContentSize
		/// read this value to choose which axis carries the month's scroll offset. Vertical uses
		/// the Y offset and Horizontal the X offset. Changing the value here only notifies; it does
		/// not scroll.
		/// </summary>
		public SchedulerViewScrollDirection MonthViewScrollDirection
		{
			get { return _monthViewScrollDirection; }
			set
			{
				SchedulerViewScrollDirection oldValue = _monthViewScrollDirection;
				_monthViewScrollDirection = value;

				if(oldValue != _monthViewScrollDirection)
				{
					
					this.OnPropertyChanged(MonthViewScrollDirectionPropertyName, oldValue, _monthViewScrollDirection);
				}
			}
		}

		/// <summary>
		/// This property is internal, unlike its neighbours.
		/// AdjustMonthViewActualVisibleRegionForNewContentSize re-anchors the visible region to the
		/// current month only when this equals MonthViewScrollMode.Paged. In any other mode, the
		/// offset is left alone when the content size changes.
		/// </summary>
		internal MonthViewScrollMode MonthViewScrollMode
		{
			get { return _monthViewScrollMode; }
			set
			{
				MonthViewScrollMode oldValue = _monthViewScrollMode;
				_monthViewScrollMode = value;

				if(oldValue != _monthViewScrollMode)
				{
					
					this.OnPropertyChanged(MonthViewScrollModePropertyName, oldValue, _monthViewScrollMode);
				}
			}
		}

		/// <summary>
		/// EnsureMonthVisibleInMonthView sets SelectedDate. This brush and
		/// MonthViewSelectedDayTextBrush are only stored here; changing either does not change the
		/// selection.
		/// </summary>
		public Brush MonthViewSelectedDayBackgroundBrush
		{
			get { return _monthViewSelectedDayBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewSelectedDayBackgroundBrush;
				_monthViewSelectedDayBackgroundBrush = value;

				if(oldValue != _monthViewSelectedDayBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewSelectedDayBackgroundBrushPropertyName, oldValue, _monthViewSelectedDayBackgroundBrush);
				}
			}
		}

		public Brush MonthViewSelectedDayTextBrush
		{
			get { return _monthViewSelectedDayTextBrush; }
			set
			{
				Brush oldValue = _monthViewSelectedDayTextBrush;
				_monthViewSelectedDayTextBrush = value;

				if(oldValue != _monthViewSelectedDayTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewSelectedDayTextBrushPropertyName, oldValue, _monthViewSelectedDayTextBrush);
				}
			}
		}

		/// <summary>
		/// The general separator line brush is separate from MonthViewNameSeparatorLineBrush.
		/// Setting one leaves the other unchanged.
		/// </summary>
		public Brush MonthViewSeparatorLineBrush
		{
			get { return _monthViewSeparatorLineBrush; }
			set
			{
				Brush oldValue = _monthViewSeparatorLineBrush;
				_monthViewSeparatorLineBrush = value;

				if(oldValue != _monthViewSeparatorLineBrush)
				{
					
					this.OnPropertyChanged(MonthViewSeparatorLineBrushPropertyName, oldValue, _monthViewSeparatorLineBrush);
				}
			}
		}

		/// <summary>
		/// The today highlight and today text brushes are independent of the selected day brushes.
		/// Each raises only its own notification.
		/// </summary>
		public Brush MonthViewTodayHighlightBrush
		{
			get { return _monthViewTodayHighlightBrush; }
			set
			{
				Brush oldValue = _monthViewTodayHighlightBrush;
				_monthViewTodayHighlightBrush = value;

				if(oldValue != _monthViewTodayHighlightBrush)
				{
					
					this.OnPropertyChanged(MonthViewTodayHighlightBrushPropertyName, oldValue, _monthViewTodayHighlightBrush);
				}
			}
		}

		public Brush MonthViewTodayTextBrush
		{
			get { return _monthViewTodayTextBrush; }
			set
			{
				Brush oldValue = _monthViewTodayTextBrush;
				_monthViewTodayTextBrush = value;

				if(oldValue != _monthViewTodayTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewTodayTextBrushPropertyName, oldValue, _monthViewTodayTextBrush);
				}
			}
		}

		/// <summary>
		/// The trailing day background follows the same store-then-compare pattern. Assigning the
		/// brush already held raises nothing.
		/// </summary>
		public Brush MonthViewTrailingDayBackgroundBrush
		{
			get { return _monthViewTrailingDayBackgroundBrush; }
			set
			{
				Brush oldValue = _monthViewTrailingDayBackgroundBrush;
				_monthViewTrailingDayBackgroundBrush = value;

				if(oldValue != _monthViewTrailingDayBackgroundBrush)
				{
					
					this.OnPropertyChanged(MonthViewTrailingDayBackgroundBrushPropertyName, oldValue, _monthViewTrailingDayBackgroundBrush);
				}
			}
		}

		[WidgetFontProperty("MonthViewTrailingDay", "trailing day in a MonthView.", "Verdana", 18, false, false)]
		public FontInfo MonthViewTrailingDayFontInfo
		{
			get { return _monthViewTrailingDayFontInfo; }
			set
			{
				FontInfo oldValue = _monthViewTrailingDayFontInfo;
				_monthViewTrailingDayFontInfo = value;

				if(oldValue != _monthViewTrailingDayFontInfo)
				{
					
					this.OnPropertyChanged(MonthViewTrailingDayFontInfoPropertyName, oldValue, _monthViewTrailingDayFontInfo);
				}
			}
		}

		/// <summary>
		/// The trailing day text brush is separate from MonthViewDayTextBrush and
		/// MonthViewLeadingDayTextBrush.
		/// </summary>
		public Brush MonthViewTrailingDayTextBrush
		{
			get { return _monthViewTrailingDayTextBrush; }
			set
			{
				Brush oldValue = _monthViewTrailingDayTextBrush;
				_monthViewTrailingDayTextBrush = value;

				if(oldValue != _monthViewTrailingDayTextBrush)
				{
					
					this.OnPropertyChanged(MonthViewTrailingDayTextBrushPropertyName, oldValue, _monthViewTrailingDayTextBrush);
				}
			}
		}

		/// <summary>
		/// This setter, like the others in this file, neither refreshes the layout nor scrolls. It
		/// only stores the value and, on a change, calls OnPropertyChanged.
		/// </summary>
		public Visibility MonthViewTrailingDayVisibility
		{
			get { return _monthViewTrailingDayVisibility; }
			set
			{
				Visibility oldValue = _monthViewTrailingDayVisibility;
				_monthViewTrailingDayVisibility = value;

				if(oldValue != _monthViewTrailingDayVisibility)
				{
					
					this.OnPropertyChanged(MonthViewTrailingDayVisibilityPropertyName, oldValue, _monthViewTrailingDayVisibility);
				}
			}
		}

	}
	#endregion //XamScheduler
#endregion //Theme
}
