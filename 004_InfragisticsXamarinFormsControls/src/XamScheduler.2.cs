using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms.Controls.Primitives;
using Infragistics.XamarinForms.Events;
using Infragistics.XamarinForms.Platform.Platform;
using Infragistics.XamarinForms.Primitives.Platform.Renderers;
using Infragistics.XamarinForms.Utilities;
using Infragistics.XamarinForms.Utilities.Extensions;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
	/// <summary>
	/// Displays the data from a <see cref="v:ScheduleDataSource"/> with pre-populated new appointment functionality
	/// </summary>
	public partial class XamScheduler : ViewBase, IXFWidgetExternalObject
	{
		#region Properties

		#region Public

		#region ActivityGroupingMode

		/// <summary>
		/// Get/sets how Activities are grouped by week.
		/// </summary>
		public ActivityGroupingMode ActivityGroupingMode
		{
			get
			{
				return (ActivityGroupingMode)this.GetValue(ActivityGroupingModeProperty);
			}
			set
			{
				this.SetValue(ActivityGroupingModeProperty, value);
			}
		}

		#endregion //ActivityGroupingMode

		#region AgendaViewAppointmentEndTimeBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the EndTime element of an appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentEndTimeBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentEndTimeBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeBackgroundBrush

		#region AgendaViewAppointmentEndTimeFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the EndTime of an appointment in AgendaView.
		/// </summary>
		public FontAttributes AgendaViewAppointmentEndTimeFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewAppointmentEndTimeFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeFontAttributes

		#region AgendaViewAppointmentEndTimeFontFamily

		/// <summary>
		/// Gets/sets the font family for the EndTime of an appointment in AgendaView.
		/// </summary>
		public string AgendaViewAppointmentEndTimeFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewAppointmentEndTimeFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeFontFamily

		#region AgendaViewAppointmentEndTimeFontSize

		/// <summary>
		/// Gets/sets the font size for the EndTime of an appointment in AgendaView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentEndTimeFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewAppointmentEndTimeFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeFontSize

		#region AgendaViewAppointmentEndTimeSelectedBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the EndTime element of a selected appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentEndTimeSelectedBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeSelectedBackgroundBrush

		#region AgendaViewAppointmentEndTimeSelectedTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the EndTime text of an appointment in AgendaView when it is selected
		/// </summary>
		public Brush AgendaViewAppointmentEndTimeSelectedTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentEndTimeSelectedTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeSelectedTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeSelectedTextBrush

		#region AgendaViewAppointmentEndTimeTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the EndTime text of an appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentEndTimeTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentEndTimeTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentEndTimeTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeTextBrush

		#region AgendaViewAppointmentLocationBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the location text of an appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentLocationBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentLocationBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationBackgroundBrush

		#region AgendaViewAppointmentLocationFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the location of an appointment in AgendaView.
		/// </summary>
		public FontAttributes AgendaViewAppointmentLocationFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewAppointmentLocationFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationFontAttributes

		#region AgendaViewAppointmentLocationFontFamily

		/// <summary>
		/// Gets/sets the font family for the location of an appointment in AgendaView.
		/// </summary>
		public string AgendaViewAppointmentLocationFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewAppointmentLocationFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationFontFamily

		#region AgendaViewAppointmentLocationFontSize

		/// <summary>
		/// Gets/sets the font size for the location of an appointment in AgendaView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentLocationFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewAppointmentLocationFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationFontSize

		#region AgendaViewAppointmentLocationSelectedBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the location text of an appointment in AgendaView when it is selected.
		/// </summary>
		public Brush AgendaViewAppointmentLocationSelectedBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentLocationSelectedBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationSelectedBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationSelectedBackgroundBrush

		#region AgendaViewAppointmentLocationSelectedTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the location text of an appointment in AgendaView when it is selected
		/// </summary>
		public Brush AgendaViewAppointmentLocationSelectedTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentLocationSelectedTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationSelectedTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationSelectedTextBrush

		#region AgendaViewAppointmentLocationTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the location text of an appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentLocationTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentLocationTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentLocationTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentLocationTextBrush

		#region AgendaViewAppointmentMargin

		/// <summary>
		/// Gets/sets the object describing the individual margin values for an appointment in AgendaView
		/// </summary>
		public Thickness AgendaViewAppointmentMargin
		{
			get { return (Thickness)this.GetValue(AgendaViewAppointmentMarginProperty); }
			set { this.SetValue(AgendaViewAppointmentMarginProperty, value); }
		}

		#endregion //AgendaViewAppointmentMargin

		#region AgendaViewAppointmentScope

		/// <summary>
		/// Get/sets the Scope of the Appointments in AgendaView
		/// </summary>
		public AgendaViewAppointmentScope AgendaViewAppointmentScope
		{
			get
			{
				return (AgendaViewAppointmentScope)this.GetValue(AgendaViewAppointmentScopeProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentScopeProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentScope

		#region AgendaViewAppointmentSeparatorLineBrush

		/// <summary>
		/// Gets/sets the Brush used for the separator lines between day containers in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentSeparatorLineBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentSeparatorLineBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSeparatorLineBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSeparatorLineBrush

		#region AgendaViewAppointmentStartTimeBackgroundBrush

		/// <summary>
		/// .Gets/sets the Brush used for the background of the StartTime element of an appointment in AgendaView.
		/// </summary>
		public Brush AgendaViewAppointmentStartTimeBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentStartTimeBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeBackgroundBrush

		#region AgendaViewAppointmentStartTimeFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the Start Time of an appointment in AgendaView.
		/// </summary>
		public FontAttributes AgendaViewAppointmentStartTimeFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewAppointmentStartTimeFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeFontAttributes

		#region AgendaViewAppointmentStartTimeFontFamily

		/// <summary>
		/// Gets/sets the font family for the StartTime of an appointment in AgendaView.
		/// </summary>
		public string AgendaViewAppointmentStartTimeFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewAppointmentStartTimeFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeFontFamily

		#region AgendaViewAppointmentStartTimeFontSize

		/// <summary>
		/// Gets/sets the font size for the StartTime of an appointment in AgendaView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentStartTimeFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewAppointmentStartTimeFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeFontSize

		#region AgendaViewAppointmentStartTimeSelectedBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the StartTime element of a selected appointment in AgendaView
		/// </summary>
		public Brush AgendaViewAppointmentStartTimeSelectedBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeSelectedBackgroundBrush

		#region AgendaViewAppointmentStartTimeSelectedTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the StartTime text of an appointment in AgendaView when it is selected.
		/// </summary>
		public Brush AgendaViewAppointmentStartTimeSelectedTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentStartTimeSelectedTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeSelectedTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeSelectedTextBrush

		#region AgendaViewAppointmentStartTimeTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the StartTime text of an appointment in AgendaView.
		/// </summary>
		public Brush AgendaViewAppointmentStartTimeTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentStartTimeTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentStartTimeTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeTextBrush

		#region AgendaViewAppointmentSubjectBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the Subject text of an appointment in AgendaView.
		/// </summary>
		public Brush AgendaViewAppointmentSubjectBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentSubjectBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectBackgroundBrush

		#region AgendaViewAppointmentSubjectFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the subject of an appointment in AgendaView.
		/// </summary>
		public FontAttributes AgendaViewAppointmentSubjectFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewAppointmentSubjectFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectFontAttributes

		#region AgendaViewAppointmentSubjectFontFamily

		/// <summary>
		/// Gets/sets the font family for the subject of an appointment in AgendaView.
		/// </summary>
		public string AgendaViewAppointmentSubjectFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewAppointmentSubjectFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectFontFamily

		#region AgendaViewAppointmentSubjectFontSize

		/// <summary>
		/// Gets/sets the font size for the subject of an appointment in AgendaView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentSubjectFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewAppointmentSubjectFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectFontSize

		#region AgendaViewAppointmentSubjectSelectedBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for the background of the Subject text of an appointment in AgendaView when it is selected
		/// </summary>
		public Brush AgendaViewAppointmentSubjectSelectedBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectSelectedBackgroundBrush

		#region AgendaViewAppointmentSubjectSelectedTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the Subject text of an appointment in AgendaView when it is selected
		/// </summary>
		public Brush AgendaViewAppointmentSubjectSelectedTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentSubjectSelectedTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectSelectedTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectSelectedTextBrush

		#region AgendaViewAppointmentSubjectTextBrush

		/// <summary>
		/// Gets/sets the Brush used for the subject text of an appointment in AgendaView.
		/// </summary>
		public Brush AgendaViewAppointmentSubjectTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewAppointmentSubjectTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewAppointmentSubjectTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewAppointmentSubjectTextBrush

		#region AgendaViewBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush to use as the background of the AgendaView
		/// </summary>
		public Brush AgendaViewBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewBackgroundBrush

		#region AgendaViewDayHeaderBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush used for as the background of the day header in AgendaView
		/// </summary>
		public Brush AgendaViewDayHeaderBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewDayHeaderBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderBackgroundBrushProperty, value);
			}
		}

		#endregion //AgendaViewDayHeaderBackgroundBrush

		#region AgendaViewDayHeaderFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the text of the day header in AgendaView.
		/// </summary>
		public FontAttributes AgendaViewDayHeaderFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewDayHeaderFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewDayHeaderFontAttributes

		#region AgendaViewDayHeaderFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of the day header in AgendaView.
		/// </summary>
		public string AgendaViewDayHeaderFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewDayHeaderFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewDayHeaderFontFamily

		#region AgendaViewDayHeaderFontSize

		/// <summary>
		/// Gets/sets the font size for the text of the day header in AgendaView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewDayHeaderFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewDayHeaderFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewDayHeaderFontSize

		#region AgendaViewDayHeaderMargin

		/// <summary>
		/// Gets/sets the object describing the individual margin values for the day header in AgendaView
		/// </summary>
		public Thickness AgendaViewDayHeaderMargin
		{
			get { return (Thickness)this.GetValue(AgendaViewDayHeaderMarginProperty); }
			set { this.SetValue(AgendaViewDayHeaderMarginProperty, value); }
		}

		#endregion //AgendaViewDayHeaderMargin

		#region AgendaViewDayHeaderSeparatorLineBrush

		/// <summary>
		/// Gets/sets the Brush used for the separator lines between day headers in AgendaView
		/// </summary>
		public Brush AgendaViewDayHeaderSeparatorLineBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewDayHeaderSeparatorLineBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderSeparatorLineBrushProperty, value);
			} 
		}

		#endregion //AgendaViewDayHeaderSeparatorLineBrush

		#region AgendaViewDayHeaderTextBrush

		/// <summary>
		/// Gets/sets the Brush used to render the day header in AgendaView
		/// </summary>
		public Brush AgendaViewDayHeaderTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewDayHeaderTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewDayHeaderTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewDayHeaderTextBrush

		#region AgendaViewInterDaySpacing

		/// <summary>
		/// Gets/sets the amount of spacing between days in AgendaView
		/// </summary>
		public int AgendaViewInterDaySpacing
		{
			get
			{
				return (int)this.GetValue(AgendaViewInterDaySpacingProperty);
			}
			set
			{
				this.SetValue(AgendaViewInterDaySpacingProperty, value);
			}
		}

		#endregion //AgendaViewInterDaySpacing

		#region AgendaViewMaximumDate

		/// <summary>
		/// Gets/sets the maximum date to be displayed for AgendaView
		/// </summary>
		public DateTime AgendaViewMaximumDate
		{
			get
			{
				return (DateTime)this.GetValue(AgendaViewMaximumDateProperty);
			}
			set
			{
				this.SetValue(AgendaViewMaximumDateProperty, value);
			}
		}

		#endregion //AgendaViewMaximumDate

		#region AgendaViewMessageFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the text of the AgendaView empty message.
		/// </summary>
		public FontAttributes AgendaViewMessageFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AgendaViewMessageFontAttributesProperty);
			}
			set
			{
				this.SetValue(AgendaViewMessageFontAttributesProperty, value);
			}
		}

		#endregion //AgendaViewMessageFontAttributes

		#region AgendaViewMessageFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of the AgendaView empty message.
		/// </summary>
		public string AgendaViewMessageFontFamily
		{
			get
			{
				return (string)this.GetValue(AgendaViewMessageFontFamilyProperty);
			}
			set
			{
				this.SetValue(AgendaViewMessageFontFamilyProperty, value);
			}
		}

		#endregion //AgendaViewMessageFontFamily

		#region AgendaViewMessageFontSize

		/// <summary>
		/// Gets/sets the font size for the text of the AgendaView empty message.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewMessageFontSize
		{
			get
			{
				return (double)this.GetValue(AgendaViewMessageFontSizeProperty);
			}
			set
			{
				this.SetValue(AgendaViewMessageFontSizeProperty, value);
			}
		}

		#endregion //AgendaViewMessageFontSize

		#region AgendaViewMessageTextBrush

		/// <summary>
		/// Gets/sets the Brush used to render the text of AgendaView empty message
		/// </summary>
		public Brush AgendaViewMessageTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AgendaViewMessageTextBrushProperty);
			}
			set
			{
				this.SetValue(AgendaViewMessageTextBrushProperty, value);
			}
		}

		#endregion //AgendaViewMessageTextBrush

		#region AgendaViewMinimumDate

		/// <summary>
		/// Gets/sets the minimum date to be displayed for AgendaView
		/// </summary>
		public DateTime AgendaViewMinimumDate
		{
			get
			{
				return (DateTime)this.GetValue(AgendaViewMinimumDateProperty);
			}
			set
			{
				this.SetValue(AgendaViewMinimumDateProperty, value);
			}
		}

		#endregion //AgendaViewMinimumDate

		#region AllDayEventAreaBackgroundBrush

		/// <summary>
		/// Gets/Sets the background Brush of the all-day area in DayView
		/// </summary>
		public Brush AllDayEventAreaBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AllDayEventAreaBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AllDayEventAreaBackgroundBrushProperty, value);
			}
		}

		#endregion //AllDayEventAreaBackgroundBrush

		#region AllDayEventAreaVisibility

		/// <summary>
		/// Gets/sets the visibility of the all-day area in DayView
		/// </summary>
		public Visibility AllDayEventAreaVisibility
		{
			get
			{
				return (Visibility)this.GetValue(AllDayEventAreaVisibilityProperty);
			}
			set
			{
				this.SetValue(AllDayEventAreaVisibilityProperty, value);
			}
		}

		#endregion //AllDayEventAreaVisibility

		#region AllDayEventBackgroundBrush

		/// <summary>
		/// Gets/Sets the background color Brush for all-day appointments in DayView
		/// </summary>
		public Brush AllDayEventBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(AllDayEventBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(AllDayEventBackgroundBrushProperty, value);
			}
		}

		#endregion //AllDayEventBackgroundBrush

		#region AllDayEventFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the subject of an all-day appointment in DayView
		/// </summary>
		public FontAttributes AllDayEventFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(AllDayEventFontAttributesProperty);
			}
			set
			{
				this.SetValue(AllDayEventFontAttributesProperty, value);
			}
		}

		#endregion //AllDayEventFontAttributes

		#region AllDayEventFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of all-day event in DayView.
		/// </summary>
		public string AllDayEventFontFamily
		{
			get
			{
				return (string)this.GetValue(AllDayEventFontFamilyProperty);
			}
			set
			{
				this.SetValue(AllDayEventFontFamilyProperty, value);
			}
		}

		#endregion //AllDayEventFontFamily

		#region AllDayEventFontSize

		/// <summary>
		/// Gets/sets the font size for the text of all-day event in DayView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AllDayEventFontSize
		{
			get
			{
				return (double)this.GetValue(AllDayEventFontSizeProperty);
			}
			set
			{
				this.SetValue(AllDayEventFontSizeProperty, value);
			}
		}

		#endregion //AllDayEventFontSize

		#region AllDayEventTextBrush

		/// <summary>
		/// Gets/Sets the Brush used to render the subject text of an all-day appointment in DayView
		/// </summary>
		public Brush AllDayEventTextBrush
		{
			get
			{
				return (Brush)this.GetValue(AllDayEventTextBrushProperty);
			}
			set
			{
				this.SetValue(AllDayEventTextBrushProperty, value);
			}
		}

		#endregion //AllDayEventTextBrush

		#region DataSource

		/// <summary>
		/// Gets/sets the <see cref="v:ScheduleDataSource"/> which will provide the <see cref="v:Appointment"/> data for the scheduler
		/// </summary>
		public ScheduleDataSource DataSource
		{
			get
			{
				return (ScheduleDataSource)this.GetValue(DataSourceProperty);
			}
			set
			{
				this.SetValue(DataSourceProperty, value);
			}
		}

		#endregion //DataSource

		#region DayHeaderBackgroundBrush

		/// <summary>
		/// Gets/sets the day header contained in a the DayView SchedulerWeekPresenter
		/// </summary>
		public Brush DayHeaderBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(DayHeaderBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(DayHeaderBackgroundBrushProperty, value);
			}
		}

		#endregion //DayHeaderBackgroundBrush

		#region DayHeaderFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the day header in DayView.
		/// </summary>
		public FontAttributes DayHeaderFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(DayHeaderFontAttributesProperty);
			}
			set
			{
				this.SetValue(DayHeaderFontAttributesProperty, value);
			}
		}

		#endregion //DayHeaderFontAttributes

		#region DayHeaderFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of day header in DayView.
		/// </summary>
		public string DayHeaderFontFamily
		{
			get
			{
				return (string)this.GetValue(DayHeaderFontFamilyProperty);
			}
			set
			{
				this.SetValue(DayHeaderFontFamilyProperty, value);
			}
		}

		#endregion //DayHeaderFontFamily

		#region DayHeaderFontSize

		/// <summary>
		/// Gets/sets the font size for the text of day header in DayView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayHeaderFontSize
		{
			get
			{
				return (double)this.GetValue(DayHeaderFontSizeProperty);
			}
			set
			{
				this.SetValue(DayHeaderFontSizeProperty, value);
			}
		}

		#endregion //DayHeaderFontSize

		#region DayHeaderTextBrush

		/// <summary>
		/// Gets/sets the Brush used to render the day header in DayView
		/// </summary>
		public Brush DayHeaderTextBrush
		{
			get
			{
				return (Brush)this.GetValue(DayHeaderTextBrushProperty);
			}
			set
			{
				this.SetValue(DayHeaderTextBrushProperty, value);
			}
		}

		#endregion //DayHeaderTextBrush

		#region DaysOfWeekSettings

		/// <summary>
		/// Gets/sets a <see cref="v:ScheduleDaysOfWeekSettings"/> object describing which days are Working days and Non-Working days
		/// </summary>
		public ScheduleDaysOfWeekSettings DaysOfWeekSettings
		{
			get
			{
				return (ScheduleDaysOfWeekSettings)this.GetValue(DaysOfWeekSettingsProperty);
			}
			set
			{
				this.SetValue(DaysOfWeekSettingsProperty, value);
			}
		}

		#endregion //DaysOfWeekSettings

		#region DayViewAppointmentBackgroundBrush

		/// <summary>
		/// Gets/Sets the color being applied as the background Brush of Appointments displayed in DayView
		/// </summary>
		public Brush DayViewAppointmentBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewAppointmentBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentBackgroundBrushProperty, value);
			}
		}

		#endregion //DayViewAppointmentBackgroundBrush

		#region DayViewAppointmentLocationBackgroundBrush

		/// <summary>
		/// Gets/Sets the Brush used for the background of the appointment location in DayView
		/// </summary>
		public Brush DayViewAppointmentLocationBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewAppointmentLocationBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentLocationBackgroundBrushProperty, value);
			}
		}

		#endregion //DayViewAppointmentLocationBackgroundBrush

		#region DayViewAppointmentLocationFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the location of an appointment in DayView.
		/// </summary>
		public FontAttributes DayViewAppointmentLocationFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(DayViewAppointmentLocationFontAttributesProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentLocationFontAttributesProperty, value);
			}
		}

		#endregion //DayViewAppointmentLocationFontAttributes

		#region DayViewAppointmentLocationFontFamily

		/// <summary>
		/// Gets/sets the font family for the location of an appointment in DayView.
		/// </summary>
		public string DayViewAppointmentLocationFontFamily
		{
			get
			{
				return (string)this.GetValue(DayViewAppointmentLocationFontFamilyProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentLocationFontFamilyProperty, value);
			}
		}

		#endregion //DayViewAppointmentLocationFontFamily

		#region DayViewAppointmentLocationFontSize

		/// <summary>
		/// Gets/sets the font size for the location of an appointment in DayView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewAppointmentLocationFontSize
		{
			get
			{
				return (double)this.GetValue(DayViewAppointmentLocationFontSizeProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentLocationFontSizeProperty, value);
			}
		}

		#endregion //DayViewAppointmentLocationFontSize

		#region DayViewAppointmentLocationTextBrush

		/// <summary>
		/// Gets/Sets the Brush used to render the location text of an appointment displayed in DayView
		/// </summary>
		public Brush DayViewAppointmentLocationTextBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewAppointmentLocationTextBrushProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentLocationTextBrushProperty, value);
			}
		}

		#endregion //DayViewAppointmentLocationTextBrush

		#region DayViewAppointmentSubjectBackgroundBrush

		/// <summary>
		/// Gets/Sets the Brush used for the background of the appointment subject in DayView
		/// </summary>
		public Brush DayViewAppointmentSubjectBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewAppointmentSubjectBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentSubjectBackgroundBrushProperty, value);
			}
		}

		#endregion //DayViewAppointmentSubjectBackgroundBrush

		#region DayViewAppointmentSubjectFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the subject of an appointment in DayView.
		/// </summary>
		public FontAttributes DayViewAppointmentSubjectFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(DayViewAppointmentSubjectFontAttributesProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentSubjectFontAttributesProperty, value);
			}
		}

		#endregion //DayViewAppointmentSubjectFontAttributes

		#region DayViewAppointmentSubjectFontFamily

		/// <summary>
		/// Gets/sets the font family for the subject of an appointment in DayView.
		/// </summary>
		public string DayViewAppointmentSubjectFontFamily
		{
			get
			{
				return (string)this.GetValue(DayViewAppointmentSubjectFontFamilyProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentSubjectFontFamilyProperty, value);
			}
		}

		#endregion //DayViewAppointmentSubjectFontFamily

		#region DayViewAppointmentSubjectFontSize

		/// <summary>
		/// Gets/sets the font size for the subject of an appointment in DayView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewAppointmentSubjectFontSize
		{
			get
			{
				return (double)this.GetValue(DayViewAppointmentSubjectFontSizeProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentSubjectFontSizeProperty, value);
			}
		}

		#endregion //DayViewAppointmentSubjectFontSize

		#region DayViewAppointmentSubjectTextBrush

		/// <summary>
		/// Gets/Sets the Brush used to render the subject text of an appointment in DayView
		/// </summary>
		public Brush DayViewAppointmentSubjectTextBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewAppointmentSubjectTextBrushProperty);
			}
			set
			{
				this.SetValue(DayViewAppointmentSubjectTextBrushProperty, value);
			}
		}

		#endregion //DayViewAppointmentSubjectTextBrush

		#region DayViewBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush to use as the background of the DayView
		/// </summary>
		public Brush DayViewBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(DayViewBackgroundBrushProperty, value);
			}
		}

		#endregion //DayViewBackgroundBrush

		#region DayViewNavigationHeaderDateFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the navigation header date in DayView.
		/// </summary>
		public FontAttributes DayViewNavigationHeaderDateFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(DayViewNavigationHeaderDateFontAttributesProperty);
			}
			set
			{
				this.SetValue(DayViewNavigationHeaderDateFontAttributesProperty, value);
			}
		}

		#endregion //DayViewNavigationHeaderDateFontAttributes

		#region DayViewNavigationHeaderDateFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of navigation header date in DayView.
		/// </summary>
		public string DayViewNavigationHeaderDateFontFamily
		{
			get
			{
				return (string)this.GetValue(DayViewNavigationHeaderDateFontFamilyProperty);
			}
			set
			{
				this.SetValue(DayViewNavigationHeaderDateFontFamilyProperty, value);
			}
		}

		#endregion //DayViewNavigationHeaderDateFontFamily

		#region DayViewNavigationHeaderDateFontSize

		/// <summary>
		/// Gets/sets the font size for the text of navigation header date in DayView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewNavigationHeaderDateFontSize
		{
			get
			{
				return (double)this.GetValue(DayViewNavigationHeaderDateFontSizeProperty);
			}
			set
			{
				this.SetValue(DayViewNavigationHeaderDateFontSizeProperty, value);
			}
		}

		#endregion //DayViewNavigationHeaderDateFontSize

		#region DayViewNavigationHeaderDateTextBrush

		/// <summary>
		/// Gets/sets the Brush used to render the navigation header date in DayView
		/// </summary>
		public Brush DayViewNavigationHeaderDateTextBrush
		{
			get
			{
				return (Brush)this.GetValue(DayViewNavigationHeaderDateTextBrushProperty);
			}
			set
			{
				this.SetValue(DayViewNavigationHeaderDateTextBrushProperty, value);
			}
		}

		#endregion //DayViewNavigationHeaderDateTextBrush

		#region DayViewNumberOfDays

		/// <summary>
		/// get/sets the amount of days displayed in DayView
		/// </summary>
		public int DayViewNumberOfDays
		{
			get
			{
				return (int)this.GetValue(DayViewNumberOfDaysProperty);
			}
			set
			{
				this.SetValue(DayViewNumberOfDaysProperty, value);
			}
		}

		#endregion //DayViewNumberOfDays

		#region FirstDayOfWeekOverride

		/// <summary>
		/// Gets/Sets the value to use as the first day of the week
		/// </summary>
		public DayOfWeek FirstDayOfWeekOverride
		{
			get
			{
				return (DayOfWeek)this.GetValue(FirstDayOfWeekOverrideProperty);
			}
			set
			{
				this.SetValue(FirstDayOfWeekOverrideProperty, value);
			}
		}

		#endregion //FirstDayOfWeekOverride

		#region MaximumDate

		/// <summary>
		/// Gets/Sets the maximum date to be displayed for any view of the scheduler
		/// </summary>
		public DateTime MaximumDate
		{
			get
			{
				return (DateTime)this.GetValue(MaximumDateProperty);
			}
			set
			{
				this.SetValue(MaximumDateProperty, value);
			}
		}

		#endregion //MaximumDate

		#region MinimumDate

		/// <summary>
		/// Gets/sets the minimum date to be displayed for any view of the scheduler
		/// </summary>
		public DateTime MinimumDate
		{
			get
			{
				return (DateTime)this.GetValue(MinimumDateProperty);
			}
			set
			{
				this.SetValue(MinimumDateProperty, value);
			}
		}

		#endregion //MinimumDate

		#region MonthViewAgendaVisibility

		/// <summary>
		/// Gets/Sets the visibility of the agenda area in MonthView
		/// </summary>
		public Visibility MonthViewAgendaVisibility
		{
			get
			{
				return (Visibility)this.GetValue(MonthViewAgendaVisibilityProperty);
			}
			set
			{
				this.SetValue(MonthViewAgendaVisibilityProperty, value);
			}
		}

		#endregion //MonthViewAgendaVisibility

		#region MonthViewAppointmentFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the agenda area in Month View.
		/// </summary>
		public FontAttributes MonthViewAppointmentFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(MonthViewAppointmentFontAttributesProperty);
			}
			set
			{
				this.SetValue(MonthViewAppointmentFontAttributesProperty, value);
			}
		}

		#endregion //MonthViewAppointmentFontAttributes

		#region MonthViewAppointmentFontFamily

		/// <summary>
		/// Gets/sets the font family for the agenda area in Month View.
		/// </summary>
		public string MonthViewAppointmentFontFamily
		{
			get
			{
				return (string)this.GetValue(MonthViewAppointmentFontFamilyProperty);
			}
			set
			{
				this.SetValue(MonthViewAppointmentFontFamilyProperty, value);
			}
		}

		#endregion //MonthViewAppointmentFontFamily

		#region MonthViewAppointmentFontSize

		/// <summary>
		/// Gets/sets the font size for the agenda area in Month View.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double MonthViewAppointmentFontSize
		{
			get
			{
				return (double)this.GetValue(MonthViewAppointmentFontSizeProperty);
			}
			set
			{
				this.SetValue(MonthViewAppointmentFontSizeProperty, value);
			}
		}

		#endregion //MonthViewAppointmentFontSize

		#region MonthViewBackgroundBrush

		/// <summary>
		/// Gets/sets the Brush to use as the background of the MonthView
		/// </summary>
		public Brush MonthViewBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(MonthViewBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(MonthViewBackgroundBrushProperty, value);
			}
		}

		#endregion //MonthViewBackgroundBrush

		#region MonthViewDayActivityIndicatorBrush

		/// <summary>
		/// Gets/Sets the color used for the new appointment activity indicator at the bottom of day elements
		/// </summary>
		public Brush MonthViewDayActivityIndicatorBrush
		{
			get
			{
				return (Brush)this.GetValue(MonthViewDayActivityIndicatorBrushProperty);
			}
			set
			{
				this.SetValue(MonthViewDayActivityIndicatorBrushProperty, value);
			}
		}

		#endregion //MonthViewDayActivityIndicatorBrush

		#region MonthViewDayBackgroundBrush

		/// <summary>
		/// Gets/Sets the background Brush of day cells in MonthView
		/// </summary>
		public Brush MonthViewDayBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(MonthViewDayBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(MonthViewDayBackgroundBrushProperty, value);
			}
		}

		#endregion //MonthViewDayBackgroundBrush

		#region MonthViewDayContentDisplayMode

		/// <summary>
		/// Gets/sets the form of content to display in Month View's individual day cells
		/// </summary>
		public MonthViewDayContentDisplayMode MonthViewDayContentDisplayMode
		{
			get
			{
				return (MonthViewDayContentDisplayMode)this.GetValue(MonthViewDayContentDisplayModeProperty);
			}
			set
			{
				this.SetValue(MonthViewDayContentDisplayModeProperty, value);
			}
		}

		#endregion //MonthViewDayContentDisplayMode

		#region MonthViewDayFontAttributes

		/// <summary>
		/// Gets/sets the font attributes for the text of day cells in MonthView.
		/// </summary>
		public FontAttributes MonthViewDayFontAttributes
		{
			get
			{
				return (FontAttributes)this.GetValue(MonthViewDayFontAttributesProperty);
			}
			set
			{
				this.SetValue(MonthViewDayFontAttributesProperty, value);
			}
		}

		#endregion //MonthViewDayFontAttributes

		#region MonthViewDayFontFamily

		/// <summary>
		/// Gets/sets the font family for the text of day cells in MonthView.
		/// </summary>
		public string MonthViewDayFontFamily
		{
			get
			{
				return (string)this.GetValue(MonthViewDayFontFamilyProperty);
			}
			set
			{
				this.SetValue(MonthViewDayFontFamilyProperty, value);
			}
		}

		#endregion //MonthViewDayFontFamily

		#region MonthViewDayFontSize

		/// <summary>
		/// Gets/sets the font size for the text of day cells in MonthView.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		public double MonthViewDayFontSize
		{
			get
			{
				return (double)this.GetValue(MonthViewDayFontSizeProperty);
			}
			set
			{
				this.SetValue(MonthViewDayFontSizeProperty, value);
			}
		}

		#endregion //MonthViewDayFontSize

		#region MonthViewDayOfWeekHeaderBackgroundBrush

		/// <summary>
		/// Gets/Sets the background Brush of the day of week header in MonthView
		/// </summary>
		public Brush MonthViewDayOfWeekHeaderBackgroundBrush
		{
			get
			{
				return (Brush)this.GetValue(MonthViewDayOfWeekHeaderBackgroundBrushProperty);
			}
			set
			{
				this.SetValue(MonthViewDayOfWeekHeaderBackgroundBrushProperty, value);
			}
		}

		#endregion //MonthViewDayOfWeekHeaderBackgroundBrush

		#endregion //Public
		#endregion //Properties

		#region IXFWidgetExternalObject Members

		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
		}

		#endregion

		#region XamScheduler Members

		public XamScheduler()
		{
		}

		internal IXamSchedulerImplementation Implementation
		{
			get { return this._implementation; }
		}

		internal object ConcreteObject
		{
			get { return this._concreteObject; }
			set { this._concreteObject = value; }
		}

		#endregion
	}
}
