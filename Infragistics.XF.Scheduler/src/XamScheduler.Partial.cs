using System;
using Infragistics.XamarinForms;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Core;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
	public partial class XamScheduler : IXFWidgetExternalObject
	{
		#region Partial Methods
		partial void OnExportFormatSettingsSheetPropertyChanged(string oldValue, string newValue);
		partial void OnSelectedAppointmentPropertyChanged(Infragistics.Scheduler.Appointment oldValue, Infragistics.Scheduler.Appointment newValue);
		partial void OnSelectedTimeRangePropertyChanged(Infragistics.Scheduler.TimeRange oldValue, Infragistics.Scheduler.TimeRange newValue);
		#endregion //Partial Methods
	
		#region ActivityGroupingMode
        
		/// <summary>
		/// Identifies the <see cref="ActivityGroupingMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ActivityGroupingModeProperty;

		/// <summary>
		/// Gets or sets how activities and tasks are grouped on resource views or the task pane views.
		/// </summary>
		/// <value>A value of <see cref="ActivityGroupingMode"/> enumeration specifying how activities and tasks are grouped.</value>
		public Infragistics.Scheduler.Core.ActivityGroupingMode ActivityGroupingMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.ActivityGroupingMode)GetValue( ActivityGroupingModeProperty );
			}
			set
			{
				SetValue( ActivityGroupingModeProperty, value );
			}
		}
		#endregion //ActivityGroupingMode

		#region AgendaViewAppointmentEndTimeBackgroundBrush

		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the AgendaView appointment's end time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of the AgendaView appointment's end time element.</value>
		public Brush AgendaViewAppointmentEndTimeBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentEndTimeBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentEndTimeBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentEndTimeBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentEndTimeBackgroundBrush

		#region AgendaViewAppointmentEndTimeFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the "EndTime" text inside an AgendaViewAppointment
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewAppointmentEndTimeFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewAppointmentEndTimeFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentEndTimeFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentEndTimeFontAttributes

		#region AgendaViewAppointmentEndTimeFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the "EndTime" text inside an AgendaViewAppointment.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the "EndTime" in AgendaViewAppointment. The default value is "Verdana".</value>
		public string AgendaViewAppointmentEndTimeFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewAppointmentEndTimeFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentEndTimeFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewAppointmentEndTimeFontFamily

		#region AgendaViewAppointmentEndTimeFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the "EndTime" text inside an AgendaViewAppointment.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 15.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentEndTimeFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewAppointmentEndTimeFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentEndTimeFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentEndTimeFontSize

		#region AgendaViewAppointmentEndTimeSelectedBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeSelectedBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the selected AgendaView appointment's end time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of selected AgendaView appointment's end time element.</value>
		public Brush AgendaViewAppointmentEndTimeSelectedBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeSelectedBackgroundBrush

		#region AgendaViewAppointmentEndTimeSelectedTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeSelectedTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeSelectedTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the selected AgendaView appointment's end time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of selected AgendaView appointment's end time element.</value>
		public Brush AgendaViewAppointmentEndTimeSelectedTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentEndTimeSelectedTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentEndTimeSelectedTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentEndTimeSelectedTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentEndTimeSelectedTextBrush

		#region AgendaViewAppointmentEndTimeTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentEndTimeTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentEndTimeTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the AgendaView appointment's end time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of the AgendaView appointment's end time element.</value>
		public Brush AgendaViewAppointmentEndTimeTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentEndTimeTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentEndTimeTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentEndTimeTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentEndTimeTextBrush

		#region AgendaViewAppointmentLocationBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the AgendaView appointment's location element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of the AgendaView appointment's location element.</value>
		public Brush AgendaViewAppointmentLocationBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentLocationBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentLocationBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentLocationBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentLocationBackgroundBrush

		#region AgendaViewAppointmentLocationFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the "Location" text inside an AgendaViewAppointment.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewAppointmentLocationFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewAppointmentLocationFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentLocationFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentLocationFontAttributes

		#region AgendaViewAppointmentLocationFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the AgendaViewAppointment's "Location" text.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the AgendaViewAppointment area "Location". The default value is "Verdana".</value>
		public string AgendaViewAppointmentLocationFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewAppointmentLocationFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentLocationFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewAppointmentLocationFontFamily

		#region AgendaViewAppointmentLocationFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the AgendaViewAppointment's "Location" text.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 18.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentLocationFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewAppointmentLocationFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentLocationFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentLocationFontSize

		#region AgendaViewAppointmentLocationSelectedBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationSelectedBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationSelectedBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the selected AgendaView appointment's location element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of selected AgendaView appointment's location element.</value>
		public Brush AgendaViewAppointmentLocationSelectedBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentLocationSelectedBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentLocationSelectedBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentLocationSelectedBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentLocationSelectedBackgroundBrush

		#region AgendaViewAppointmentLocationSelectedTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationSelectedTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationSelectedTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the selected AgendaView appointment's location element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of selected AgendaView appointment's location element.</value>
		public Brush AgendaViewAppointmentLocationSelectedTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentLocationSelectedTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentLocationSelectedTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentLocationSelectedTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentLocationSelectedTextBrush

		#region AgendaViewAppointmentLocationTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentLocationTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentLocationTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the AgendaView appointment's location element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of the AgendaView appointment's location element.</value>
		public Brush AgendaViewAppointmentLocationTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentLocationTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentLocationTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentLocationTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentLocationTextBrush

		#region AgendaViewAppointmentMargin

		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentMargin"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentMarginProperty;

		/// <summary>
		/// Gets or sets the padding of the AgendaView appointment element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.Thickness"/> that describes the distance between the AgendaView appointment edges and its inner content.</value>
		public Xamarin.Forms.Thickness AgendaViewAppointmentMargin
		{
			get
			{
				return (Xamarin.Forms.Thickness)GetValue( AgendaViewAppointmentMarginProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentMarginProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentMargin

		#region AgendaViewAppointmentScope
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentScope"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentScopeProperty;

		/// <summary>
		/// Gets or sets the AgendaViewAppointment construction style
		/// </summary>
		/// <value>The default value is <see cref="Infragistics.Scheduler.Core.AgendaViewAppointmentScope.OnlyAppointmentsForSelectedDate"/>. Use this property to influence the way that <see cref="AgendaViewAppointment"/> elements are constructed</value>
		public Infragistics.Scheduler.Core.AgendaViewAppointmentScope AgendaViewAppointmentScope
		{
			get
			{
				return (Infragistics.Scheduler.Core.AgendaViewAppointmentScope)GetValue( AgendaViewAppointmentScopeProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentScopeProperty, value );
			}
		}

		#endregion //AgendaViewAppointmentScope

		#region AgendaViewAppointmentSeparatorLineBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSeparatorLineBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSeparatorLineBrushProperty;

		/// <summary>
		/// Gets or sets the AgendaView appointment separator line's brush.
		/// </summary>
		/// <value>Stroke color used for the AgendaView appointment separator.</value>
		public Brush AgendaViewAppointmentSeparatorLineBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentSeparatorLineBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentSeparatorLineBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentSeparatorLineBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentSeparatorLineBrush

		#region AgendaViewAppointmentStartTimeBackgroundBrush

		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the AgendaView appointment's start time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of the AgendaView appointment's start time element.</value>
		public Brush AgendaViewAppointmentStartTimeBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentStartTimeBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentStartTimeBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentStartTimeBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentStartTimeBackgroundBrush

		#region AgendaViewAppointmentStartTimeFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the "StartTime" text inside an AgendaViewAppointment
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewAppointmentStartTimeFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewAppointmentStartTimeFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentStartTimeFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentStartTimeFontAttributes

		#region AgendaViewAppointmentStartTimeFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the "StartTime" text inside an AgendaViewAppointment.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the "StartTime" in AgendaViewAppointment. The default value is "Verdana".</value>
		public string AgendaViewAppointmentStartTimeFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewAppointmentStartTimeFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentStartTimeFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewAppointmentStartTimeFontFamily

		#region AgendaViewAppointmentStartTimeFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the "StartTime" text inside an AgendaViewAppointment.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 15.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentStartTimeFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewAppointmentStartTimeFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentStartTimeFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentStartTimeFontSize

		#region AgendaViewAppointmentStartTimeSelectedBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeSelectedBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the selected AgendaView appointment's start time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of selected AgendaView appointment's start time element.</value>
		public Brush AgendaViewAppointmentStartTimeSelectedBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeSelectedBackgroundBrush

		#region AgendaViewAppointmentStartTimeSelectedTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeSelectedTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeSelectedTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the selected AgendaView appointment's start time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of selected AgendaView appointment's start time element.</value>
		public Brush AgendaViewAppointmentStartTimeSelectedTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentStartTimeSelectedTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentStartTimeSelectedTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentStartTimeSelectedTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentStartTimeSelectedTextBrush

		#region AgendaViewAppointmentStartTimeTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentStartTimeTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentStartTimeTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the AgendaView appointment's start time element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of the AgendaView appointment's start time element.</value>
		public Brush AgendaViewAppointmentStartTimeTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentStartTimeTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentStartTimeTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentStartTimeTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentStartTimeTextBrush

		#region AgendaViewAppointmentSubjectBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the AgendaView appointment's subject element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of the AgendaView appointment's subject element.</value>
		public Brush AgendaViewAppointmentSubjectBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentSubjectBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentSubjectBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentSubjectBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentSubjectBackgroundBrush

		#region AgendaViewAppointmentSubjectFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the subject inside an AgendaViewAppointment
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewAppointmentSubjectFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewAppointmentSubjectFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentSubjectFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentSubjectFontAttributes

		#region AgendaViewAppointmentSubjectFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the AgendaViewAppointment's subject.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the AgendaViewAppointment area subject. The default value is "Verdana".</value>
		public string AgendaViewAppointmentSubjectFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewAppointmentSubjectFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentSubjectFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewAppointmentSubjectFontFamily

		#region AgendaViewAppointmentSubjectFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the AgendaViewAppointment's subject.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 18.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewAppointmentSubjectFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewAppointmentSubjectFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewAppointmentSubjectFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewAppointmentSubjectFontSize

		#region AgendaViewAppointmentSubjectSelectedBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectSelectedBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background brush of the selected AgendaView appointment's subject element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the background of selected AgendaView appointment's subject element.</value>
		public Brush AgendaViewAppointmentSubjectSelectedBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentSubjectSelectedBackgroundBrush

		#region AgendaViewAppointmentSubjectSelectedTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectSelectedTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectSelectedTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the selected AgendaView appointment's subject element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of selected AgendaView appointment's subject element.</value>
		public Brush AgendaViewAppointmentSubjectSelectedTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentSubjectSelectedTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentSubjectSelectedTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentSubjectSelectedTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewAppointmentSubjectSelectedTextBrush

		#region AgendaViewAppointmentSubjectTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewAppointmentSubjectTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewAppointmentSubjectTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the AgendaView appointment's subject element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of the AgendaView appointment's subject element.</value>
		public Brush AgendaViewAppointmentSubjectTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewAppointmentSubjectTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewAppointmentSubjectTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewAppointmentSubjectTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewAppointmentSubjectTextBrush

		#region AgendaViewBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Agenda view.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the Agenda view's background.</value>
		public Brush AgendaViewBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewBackgroundBrush

		#region AgendaViewDayHeaderBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of an AgendaView day header element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for an AgendaView day header element.</value>
		public Brush AgendaViewDayHeaderBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewDayHeaderBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewDayHeaderBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewDayHeaderBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewDayHeaderBackgroundBrush

		#region AgendaViewDayHeaderFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for an AgendaView day header element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewDayHeaderFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewDayHeaderFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewDayHeaderFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewDayHeaderFontAttributes

		#region AgendaViewDayHeaderFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for an AgendaView day header element.
		/// </summary>
		/// <value>A <see cref="String"/> containing the name of the font family for an AgendaView day header element. The default value is "Verdana".</value>
		public string AgendaViewDayHeaderFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewDayHeaderFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewDayHeaderFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewDayHeaderFontFamily

		#region AgendaViewDayHeaderFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for an AgendaView day header element.
		/// </summary>
		/// <value>A <see cref="Double"/> that determines the size of the font in points. The default value is 22.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewDayHeaderFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewDayHeaderFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewDayHeaderFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewDayHeaderFontSize

		#region AgendaViewDayHeaderMargin

		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderMargin"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderMarginProperty;

		/// <summary>
		/// Gets or sets the distance between the edges and the contents of the control.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.Thickness"/> that describes the distance between the control's edges and the control contents.</value>
		public Xamarin.Forms.Thickness AgendaViewDayHeaderMargin
		{
			get
			{
				return (Xamarin.Forms.Thickness)GetValue( AgendaViewDayHeaderMarginProperty );
			}
			set
			{
				SetValue( AgendaViewDayHeaderMarginProperty, value );
			}
		}
		#endregion //AgendaViewDayHeaderMargin

		#region AgendaViewDayHeaderSeparatorLineBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderSeparatorLineBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderSeparatorLineBrushProperty;

		/// <summary>
		/// Gets or sets the color for an AgendaView day header separator element.
		/// </summary>
		/// <value>Stroke color used for <see cref="AgendaViewDayHeader"/> separator.</value>
		public Brush AgendaViewDayHeaderSeparatorLineBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewDayHeaderSeparatorLineBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewDayHeaderSeparatorLineBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewDayHeaderSeparatorLineBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AgendaViewDayHeaderSeparatorLineBrush

		#region AgendaViewDayHeaderTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewDayHeaderTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewDayHeaderTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of an AgendaView day header element.
		/// </summary>
		/// <value>An <see cref="Brush"/> that describes the text of an AgendaView day header element.</value>
		public Brush AgendaViewDayHeaderTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewDayHeaderTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewDayHeaderTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewDayHeaderTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewDayHeaderTextBrush

		#region AgendaViewInterDaySpacing
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewInterDaySpacing"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewInterDaySpacingProperty;

		/// <summary>
		/// Gets or sets the spacing between adjacent AgendaView days.
		/// </summary>
		/// <value>An <see cref="System.Int32"/> that indicates how much spacing there is between day areas in an agenda view. The default value is 10.</value>
		public int AgendaViewInterDaySpacing
		{
			get
			{
				return (int)GetValue( AgendaViewInterDaySpacingProperty );
			}
			set
			{
				SetValue( AgendaViewInterDaySpacingProperty, value );
			}
		}

		#endregion //AgendaViewInterDaySpacing

		#region AgendaViewMaximumDate
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMaximumDate"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMaximumDateProperty;

		/// <summary>
		/// Gets or sets the maximum selectable date for the Agenda view.
		/// </summary>
		/// <value>A <see cref="System.DateTime"/> containing the maximum selectable date for the Agenda view.</value>
		public System.DateTime AgendaViewMaximumDate
		{
			get
			{
				return (System.DateTime)GetValue( AgendaViewMaximumDateProperty );
			}
			set
			{
				SetValue( AgendaViewMaximumDateProperty, value );
			}
		}
		#endregion //AgendaViewMaximumDate

		#region AgendaViewMessageFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMessageFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMessageFontAttributesProperty;

		/// <summary>
		/// Gets or sets the <see cref="FontAttributes"/> for a message element in the <see cref="XamScheduler"/> AgendaView.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AgendaViewMessageFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AgendaViewMessageFontAttributesProperty );
			}
			set
			{
				SetValue( AgendaViewMessageFontAttributesProperty, value );
			}
		}
		#endregion //AgendaViewMessageFontAttributes

		#region AgendaViewMessageFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMessageFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMessageFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for a message element in the <see cref="XamScheduler"/> agenda view.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for a message element in the <see cref="XamScheduler"/> agenda view. The default value is "Verdana".</value>
		public string AgendaViewMessageFontFamily
		{
			get
			{
				return (string)GetValue( AgendaViewMessageFontFamilyProperty );
			}
			set
			{
				SetValue( AgendaViewMessageFontFamilyProperty, value );
			}
		}

		#endregion //AgendaViewMessageFontFamily

		#region AgendaViewMessageFontSize
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMessageFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMessageFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for a message element in the <see cref="XamScheduler"/> agenda view.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 22.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AgendaViewMessageFontSize
		{
			get
			{
				return (double)GetValue( AgendaViewMessageFontSizeProperty );
			}
			set
			{
				SetValue( AgendaViewMessageFontSizeProperty, value );
			}
		}
		#endregion //AgendaViewMessageFontSize

		#region AgendaViewMessageTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMessageTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMessageTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the Locale String Keys "Month_Agenda_NoItems" and "Month_Agenda_Collapsed" which display in a message element in the agenda view.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the message if there are no agenda items to be displayed.</value>
		public Brush AgendaViewMessageTextBrush
		{
			get
			{
				return (Brush)GetValue( AgendaViewMessageTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AgendaViewMessageTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AgendaViewMessageTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AgendaViewMessageTextBrush

		#region AgendaViewMinimumDate
        
		/// <summary>
		/// Identifies the <see cref="AgendaViewMinimumDate"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AgendaViewMinimumDateProperty;

		/// <summary>
		/// Gets or sets the minimum selectable date for the Agenda view.
		/// </summary>
		/// <value>A <see cref="System.DateTime"/> containing the minimum selectable date for the Agenda view.</value>
		public System.DateTime AgendaViewMinimumDate
		{
			get
			{
				return (System.DateTime)GetValue( AgendaViewMinimumDateProperty );
			}
			set
			{
				SetValue( AgendaViewMinimumDateProperty, value );
			}
		}
		#endregion //AgendaViewMinimumDate

		#region AllDayEventAreaBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventAreaBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventAreaBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets a color used for day view's all day events area background.
		/// </summary>
		/// <value>Day view all day events area background color.</value>
		public Brush AllDayEventAreaBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AllDayEventAreaBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AllDayEventAreaBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AllDayEventAreaBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //AllDayEventAreaBackgroundBrush

		#region AllDayEventAreaVisibility
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventAreaVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventAreaVisibilityProperty;

		/// <summary>
		/// Gets or sets a value determining the visibility of the day view's all day events area.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide day view's all day events area.</value>
		public Infragistics.Core.Visibility AllDayEventAreaVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( AllDayEventAreaVisibilityProperty );
			}
			set
			{
				SetValue( AllDayEventAreaVisibilityProperty, value );
			}
		}

		#endregion //AllDayEventAreaVisibility

		#region AllDayEventBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the all day events in the day view.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the background color of the all day events in the day view.</value>
		public Brush AllDayEventBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( AllDayEventBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AllDayEventBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AllDayEventBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AllDayEventBackgroundBrush

		#region AllDayEventFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the all day event area.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes AllDayEventFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( AllDayEventFontAttributesProperty );
			}
			set
			{
				SetValue( AllDayEventFontAttributesProperty, value );
			}
		}
		#endregion //AllDayEventFontAttributes

		#region AllDayEventFontFamily
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the all day event area.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the all day event area. The default value is "Verdana".</value>
		public string AllDayEventFontFamily
		{
			get
			{
				return (string)GetValue( AllDayEventFontFamilyProperty );
			}
			set
			{
				SetValue( AllDayEventFontFamilyProperty, value );
			}
		}
		#endregion //AllDayEventFontFamily

		#region AllDayEventFontSize
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the all day event area.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 10.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double AllDayEventFontSize
		{
			get
			{
				return (double)GetValue( AllDayEventFontSizeProperty );
			}
			set
			{
				SetValue( AllDayEventFontSizeProperty, value );
			}
		}
		#endregion //AllDayEventFontSize

		#region AllDayEventTextBrush
        
		/// <summary>
		/// Identifies the <see cref="AllDayEventTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty AllDayEventTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the all day event area.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text color of the all day event area displayed in the day view.</value>
		public Brush AllDayEventTextBrush
		{
			get
			{
				return (Brush)GetValue( AllDayEventTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( AllDayEventTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(AllDayEventTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //AllDayEventTextBrush

		#region DataSource
        
		/// <summary>
		/// Identifies the <see cref="DataSource"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DataSourceProperty;

		/// <summary>
		/// Gets or sets the <see cref="ScheduleDataSource"/> object that provides the appointments shown by the control.
		/// </summary>
		/// <value>A <see cref="ScheduleDataSource"/> object that provides the appointments shown by the control.</value>
		/// <seealso cref="ScheduleDataSource"/>
		/// <seealso cref="DataSourceProperty"/>
		public ScheduleDataSource DataSource
		{
			get
			{
				return (ScheduleDataSource)GetValue( DataSourceProperty );
			}
			set
			{
				SetValue( DataSourceProperty, value );
			}
		}
		#endregion //DataSource

		#region DayHeaderBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="DayHeaderBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayHeaderBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the all day event area day header.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the all day event area day headers.</value>
		public Brush DayHeaderBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( DayHeaderBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayHeaderBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayHeaderBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //DayHeaderBackgroundBrush

		#region DayHeaderFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="DayHeaderFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayHeaderFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the all day event area day header.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes DayHeaderFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( DayHeaderFontAttributesProperty );
			}
			set
			{
				SetValue( DayHeaderFontAttributesProperty, value );
			}
		}
		#endregion //DayHeaderFontAttributes

		#region DayHeaderFontFamily
        
		/// <summary>
		/// Identifies the <see cref="DayHeaderFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayHeaderFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the all day event area day header.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the all day event area day header. The default value is "Verdana".</value>
		public string DayHeaderFontFamily
		{
			get
			{
				return (string)GetValue( DayHeaderFontFamilyProperty );
			}
			set
			{
				SetValue( DayHeaderFontFamilyProperty, value );
			}
		}
		#endregion //DayHeaderFontFamily

		#region DayHeaderFontSize
        
		/// <summary>
		/// Identifies the <see cref="DayHeaderFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayHeaderFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the all day event area day header.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 12.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayHeaderFontSize
		{
			get
			{
				return (double)GetValue( DayHeaderFontSizeProperty );
			}
			set
			{
				SetValue( DayHeaderFontSizeProperty, value );
			}
		}
		#endregion //DayHeaderFontSize

		#region DayHeaderTextBrush
        
		/// <summary>
		/// Identifies the <see cref="DayHeaderTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayHeaderTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the all day event area's day header.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text color shown in the day header for the all day event area.</value>
		public Brush DayHeaderTextBrush
		{
			get
			{
				return (Brush)GetValue( DayHeaderTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayHeaderTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayHeaderTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayHeaderTextBrush

		#region DaysOfWeekSettings
        
		/// <summary>
		/// Identifies the <see cref="DaysOfWeekSettings"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DaysOfWeekSettingsProperty;

		/// <summary>
		/// Gets or sets the settings that describes the days of the week that comprise a work week, start and end times that comprise a work day, and the days of week that are regarded as the weekend.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.ScheduleDaysOfWeekSettings"/> that is used to describe the days of the week that comprise a work week, start and end times that comprise a work day, and the days of week that are regarded as the weekend.</value>
		public Infragistics.Scheduler.ScheduleDaysOfWeekSettings DaysOfWeekSettings
		{
			get
			{
				return (Infragistics.Scheduler.ScheduleDaysOfWeekSettings)GetValue( DaysOfWeekSettingsProperty );
			}
			set
			{
				SetValue( DaysOfWeekSettingsProperty, value );
			}
		}
		#endregion //DaysOfWeekSettings

		#region DayViewAppointmentBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the day view's appointments.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the background color of the day view's appointments.</value>
		public Brush DayViewAppointmentBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( DayViewAppointmentBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewAppointmentBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewAppointmentBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayViewAppointmentBackgroundBrush

		#region DayViewAppointmentLocationBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentLocationBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentLocationBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of day view's appointments' location element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the day view's appointments' location element.</value>
		public Brush DayViewAppointmentLocationBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( DayViewAppointmentLocationBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewAppointmentLocationBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewAppointmentLocationBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //DayViewAppointmentLocationBackgroundBrush

		#region DayViewAppointmentLocationFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentLocationFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentLocationFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the day view appointments' location.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes DayViewAppointmentLocationFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( DayViewAppointmentLocationFontAttributesProperty );
			}
			set
			{
				SetValue( DayViewAppointmentLocationFontAttributesProperty, value );
			}
		}
		#endregion //DayViewAppointmentLocationFontAttributes

		#region DayViewAppointmentLocationFontFamily
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentLocationFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentLocationFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the day view appointments' location.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the day view's appointments' location. The default value is "Verdana".</value>
		public string DayViewAppointmentLocationFontFamily
		{
			get
			{
				return (string)GetValue( DayViewAppointmentLocationFontFamilyProperty );
			}
			set
			{
				SetValue( DayViewAppointmentLocationFontFamilyProperty, value );
			}
		}
		#endregion //DayViewAppointmentLocationFontFamily

		#region DayViewAppointmentLocationFontSize
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentLocationFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentLocationFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the day view appointments' location.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 9.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewAppointmentLocationFontSize
		{
			get
			{
				return (double)GetValue( DayViewAppointmentLocationFontSizeProperty );
			}
			set
			{
				SetValue( DayViewAppointmentLocationFontSizeProperty, value );
			}
		}
		#endregion //DayViewAppointmentLocationFontSize

		#region DayViewAppointmentLocationTextBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentLocationTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentLocationTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the day view's appointments' location element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text color of the day view's appointments' location element.</value>
		public Brush DayViewAppointmentLocationTextBrush
		{
			get
			{
				return (Brush)GetValue( DayViewAppointmentLocationTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewAppointmentLocationTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewAppointmentLocationTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayViewAppointmentLocationTextBrush

		#region DayViewAppointmentSubjectBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentSubjectBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentSubjectBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of day view's appointments' subject element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the day view's appointments' subject element.</value>
		public Brush DayViewAppointmentSubjectBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( DayViewAppointmentSubjectBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewAppointmentSubjectBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewAppointmentSubjectBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //DayViewAppointmentSubjectBackgroundBrush

		#region DayViewAppointmentSubjectFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentSubjectFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentSubjectFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the day view appointments' subject.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes DayViewAppointmentSubjectFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( DayViewAppointmentSubjectFontAttributesProperty );
			}
			set
			{
				SetValue( DayViewAppointmentSubjectFontAttributesProperty, value );
			}
		}
		#endregion //DayViewAppointmentSubjectFontAttributes

		#region DayViewAppointmentSubjectFontFamily
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentSubjectFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentSubjectFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the day view appointments' subject.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the day view's appointments' subject. The default value is "Verdana".</value>
		public string DayViewAppointmentSubjectFontFamily
		{
			get
			{
				return (string)GetValue( DayViewAppointmentSubjectFontFamilyProperty );
			}
			set
			{
				SetValue( DayViewAppointmentSubjectFontFamilyProperty, value );
			}
		}
		#endregion //DayViewAppointmentSubjectFontFamily

		#region DayViewAppointmentSubjectFontSize
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentSubjectFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentSubjectFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the day view appointments' subject.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 10.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewAppointmentSubjectFontSize
		{
			get
			{
				return (double)GetValue( DayViewAppointmentSubjectFontSizeProperty );
			}
			set
			{
				SetValue( DayViewAppointmentSubjectFontSizeProperty, value );
			}
		}
		#endregion //DayViewAppointmentSubjectFontSize

		#region DayViewAppointmentSubjectTextBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewAppointmentSubjectTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewAppointmentSubjectTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the day view's appointments' subject element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text color of the day view's appointments' subject element.</value>
		public Brush DayViewAppointmentSubjectTextBrush
		{
			get
			{
				return (Brush)GetValue( DayViewAppointmentSubjectTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewAppointmentSubjectTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewAppointmentSubjectTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayViewAppointmentSubjectTextBrush

		#region DayViewBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color for the placeholders between the time slot rows and the day view appointments.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the day view.</value>
		public Brush DayViewBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( DayViewBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayViewBackgroundBrush

		#region DayViewNavigationHeaderDateFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="DayViewNavigationHeaderDateFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewNavigationHeaderDateFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the text in the Day view date element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes DayViewNavigationHeaderDateFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( DayViewNavigationHeaderDateFontAttributesProperty );
			}
			set
			{
				SetValue( DayViewNavigationHeaderDateFontAttributesProperty, value );
			}
		}
		#endregion //DayViewNavigationHeaderDateFontAttributes

		#region DayViewNavigationHeaderDateFontFamily
        
		/// <summary>
		/// Identifies the <see cref="DayViewNavigationHeaderDateFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewNavigationHeaderDateFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Day view date element in header.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Day view date element in header. The default value is "Verdana".</value>
		public string DayViewNavigationHeaderDateFontFamily
		{
			get
			{
				return (string)GetValue( DayViewNavigationHeaderDateFontFamilyProperty );
			}
			set
			{
				SetValue( DayViewNavigationHeaderDateFontFamilyProperty, value );
			}
		}
		#endregion //DayViewNavigationHeaderDateFontFamily

		#region DayViewNavigationHeaderDateFontSize
        
		/// <summary>
		/// Identifies the <see cref="DayViewNavigationHeaderDateFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewNavigationHeaderDateFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Day view date element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 22.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double DayViewNavigationHeaderDateFontSize
		{
			get
			{
				return (double)GetValue( DayViewNavigationHeaderDateFontSizeProperty );
			}
			set
			{
				SetValue( DayViewNavigationHeaderDateFontSizeProperty, value );
			}
		}
		#endregion //DayViewNavigationHeaderDateFontSize

		#region DayViewNavigationHeaderDateTextBrush
        
		/// <summary>
		/// Identifies the <see cref="DayViewNavigationHeaderDateTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewNavigationHeaderDateTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Day view date element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the Day view Date element.</value>
		public Brush DayViewNavigationHeaderDateTextBrush
		{
			get
			{
				return (Brush)GetValue( DayViewNavigationHeaderDateTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( DayViewNavigationHeaderDateTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(DayViewNavigationHeaderDateTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //DayViewNavigationHeaderDateTextBrush

		#region DayViewNumberOfDays
        
		/// <summary>
		/// Identifies the <see cref="DayViewNumberOfDays"/> dependency property.
		/// </summary>
		public static readonly BindableProperty DayViewNumberOfDaysProperty;

		/// <summary>
		/// Gets or sets the number of days displayed in the day view.
		/// </summary>
		/// <value>An <see cref="System.Int32"/> value indicating how many days will be displayed. The default value is 1.</value>
		public int DayViewNumberOfDays
		{
			get
			{
				return (int)GetValue( DayViewNumberOfDaysProperty );
			}
			set
			{
				SetValue( DayViewNumberOfDaysProperty, value );
			}
		}

		#endregion //DayViewNumberOfDays

		#region FirstDayOfWeekOverride
        
		/// <summary>
		/// Identifies the <see cref="FirstDayOfWeekOverride"/> dependency property.
		/// </summary>
		public static readonly BindableProperty FirstDayOfWeekOverrideProperty;

		/// <summary>
		/// Gets or sets the first day of the week.
		/// </summary>
		/// <value>A <see cref="System.DayOfWeek"/> indicating which day of the week is considered to be the first day. The default value is <see cref="System.DayOfWeek.Sunday"/>.</value>
		public System.DayOfWeek FirstDayOfWeekOverride
		{
			get
			{
				return (System.DayOfWeek)GetValue( FirstDayOfWeekOverrideProperty );
			}
			set
			{
				SetValue( FirstDayOfWeekOverrideProperty, value );
			}
		}

		#endregion //FirstDayOfWeekOverride

		#region MaximumDate
        
		/// <summary>
		/// Identifies the <see cref="MaximumDate"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MaximumDateProperty;

		/// <summary>
		/// Gets or sets the maximum selectable date for the Month view.
		/// </summary>
		/// <value>A <see cref="System.DateTime"/> containing the maximum selectable date for the Month view.</value>
		public System.DateTime MaximumDate
		{
			get
			{
				return (System.DateTime)GetValue( MaximumDateProperty );
			}
			set
			{
				SetValue( MaximumDateProperty, value );
			}
		}
		#endregion //MaximumDate

		#region MinimumDate
        
		/// <summary>
		/// Identifies the <see cref="MinimumDate"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MinimumDateProperty;

		/// <summary>
		/// Gets or sets the minimum selectable date for the Month view.
		/// </summary>
		/// <value>A <see cref="System.DateTime"/> containing the minimum selectable date for the Month view.</value>
		public System.DateTime MinimumDate
		{
			get
			{
				return (System.DateTime)GetValue( MinimumDateProperty );
			}
			set
			{
				SetValue( MinimumDateProperty, value );
			}
		}
		#endregion //MinimumDate

		#region MonthViewAgendaVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewAgendaVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewAgendaVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates if agenda strip should be displayed in month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide agenda strip in <see cref="XamScheduler"/> month view.</value>
		public Infragistics.Core.Visibility MonthViewAgendaVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewAgendaVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewAgendaVisibilityProperty, value );
			}
		}

		#endregion //MonthViewAgendaVisibility

		#region MonthViewAppointmentFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewAppointmentFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewAppointmentFontAttributesProperty;

		/// <summary>
		/// Gets or sets the <see cref="FontAttributes"/> for an appointment element in the Month view.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewAppointmentFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewAppointmentFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewAppointmentFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewAppointmentFontAttributes

		#region MonthViewAppointmentFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewAppointmentFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewAppointmentFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for appointments in the Month view.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for appointments in the Month view. The default value is "Verdana".</value>
		public string MonthViewAppointmentFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewAppointmentFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewAppointmentFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewAppointmentFontFamily

		#region MonthViewAppointmentFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewAppointmentFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewAppointmentFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the appointment element in the Month view.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 7.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double MonthViewAppointmentFontSize
		{
			get
			{
				return (double)GetValue( MonthViewAppointmentFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewAppointmentFontSizeProperty, value );
			}
		}
		#endregion //MonthViewAppointmentFontSize

		#region MonthViewBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Month view.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the Month view's background.</value>
		public Brush MonthViewBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewBackgroundBrush

		#region MonthViewDayActivityIndicatorBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayActivityIndicatorBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayActivityIndicatorBrushProperty;

		/// <summary>
		/// Gets or sets the background color of day activity indicator element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the background color of day activity indicator element.</value>
		public Brush MonthViewDayActivityIndicatorBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewDayActivityIndicatorBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewDayActivityIndicatorBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewDayActivityIndicatorBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewDayActivityIndicatorBrush

		#region MonthViewDayBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of Month view's day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the Month view's day element background.</value>
		public Brush MonthViewDayBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewDayBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewDayBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewDayBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewDayBackgroundBrush

		#region MonthViewDayContentDisplayMode
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayContentDisplayMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayContentDisplayModeProperty;

		/// <summary>
		/// Gets or sets style of how content is displayed in the month view day element.
		/// </summary>
		/// <value>The default value is <see cref="MonthViewDayContentDisplayMode.IndicatorAndAppointments"/>. Use this property to chose how the day related content is shown in the month view day elements.</value>
		public Infragistics.Scheduler.Core.MonthViewDayContentDisplayMode MonthViewDayContentDisplayMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.MonthViewDayContentDisplayMode)GetValue( MonthViewDayContentDisplayModeProperty );
			}
			set
			{
				SetValue( MonthViewDayContentDisplayModeProperty, value );
			}
		}

		#endregion //MonthViewDayContentDisplayMode

		#region MonthViewDayFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayFontAttributesProperty;

		/// <summary>
		/// Gets or sets the <see cref="FontAttributes"/> for the Month view's day element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewDayFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewDayFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewDayFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewDayFontAttributes

		#region MonthViewDayFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Month view's day element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Month view's day element. The default value is "Verdana".</value>
		public string MonthViewDayFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewDayFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewDayFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewDayFontFamily

		#region MonthViewDayFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Month view's day element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 18.</value>
		[TypeConverter(typeof(FontSizeConverter))]
		public double MonthViewDayFontSize
		{
			get
			{
				return (double)GetValue( MonthViewDayFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewDayFontSizeProperty, value );
			}
		}
		#endregion //MonthViewDayFontSize

		#region MonthViewDayOfWeekHeaderBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of day of week header in month view.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the background of the day of week header in month view.</value>
		public Brush MonthViewDayOfWeekHeaderBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewDayOfWeekHeaderBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewDayOfWeekHeaderBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewDayOfWeekHeaderBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewDayOfWeekHeaderBackgroundBrush

		#region MonthViewDayOfWeekHeaderFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the day of week header in month view.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewDayOfWeekHeaderFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewDayOfWeekHeaderFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewDayOfWeekHeaderFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewDayOfWeekHeaderFontAttributes

		#region MonthViewDayOfWeekHeaderFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the day of week header in month view.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the day of week element in month view. The default value is "Verdana".</value>
		public string MonthViewDayOfWeekHeaderFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewDayOfWeekHeaderFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewDayOfWeekHeaderFontFamilyProperty, value );
			}
		}

		#endregion //MonthViewDayOfWeekHeaderFontFamily

		#region MonthViewDayOfWeekHeaderFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for day of week header element in month view.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 14.</value>
		public double MonthViewDayOfWeekHeaderFontSize
		{
			get
			{
				return (double)GetValue( MonthViewDayOfWeekHeaderFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewDayOfWeekHeaderFontSizeProperty, value );
			}
		}
		#endregion //MonthViewDayOfWeekHeaderFontSize

		#region MonthViewDayOfWeekHeaderMargin

		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderMargin"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderMarginProperty;

		/// <summary>
		/// Gets or sets the distance between the edges and the contents of the day of week header in month view.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.Thickness"/> that describes the distance between inner day of week header in month view.</value>
		public Xamarin.Forms.Thickness MonthViewDayOfWeekHeaderMargin
		{
			get
			{
				return (Xamarin.Forms.Thickness)GetValue( MonthViewDayOfWeekHeaderMarginProperty );
			}
			set
			{
				SetValue( MonthViewDayOfWeekHeaderMarginProperty, value );
			}
		}
		#endregion //MonthViewDayOfWeekHeaderMargin

		#region MonthViewDayOfWeekHeaderTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the day of week header in month view.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of day of week header in month view.</value>
		public Brush MonthViewDayOfWeekHeaderTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewDayOfWeekHeaderTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewDayOfWeekHeaderTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewDayOfWeekHeaderTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewDayOfWeekHeaderTextBrush

		#region MonthViewDayOfWeekHeaderVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayOfWeekHeaderVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayOfWeekHeaderVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates if day of week header should be displayed in month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide day of week header in <see cref="XamScheduler"/> month view.</value>
		public Infragistics.Core.Visibility MonthViewDayOfWeekHeaderVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewDayOfWeekHeaderVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewDayOfWeekHeaderVisibilityProperty, value );
			}
		}

		#endregion //MonthViewDayOfWeekHeaderVisibility

		#region MonthViewDayTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewDayTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewDayTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Month view's day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of the Month view's day element.</value>
		public Brush MonthViewDayTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewDayTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewDayTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewDayTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewDayTextBrush

		#region MonthViewHorizontalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewHorizontalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewHorizontalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the horizontal separator in the month view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Collapsed"/>. Use this property to show or hide the horizontal separator in the month view.</value>
		public Infragistics.Core.Visibility MonthViewHorizontalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewHorizontalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewHorizontalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //MonthViewHorizontalSeparatorVisibility

		#region MonthViewInterMonthSpacing
        
		/// <summary>
		/// Identifies the <see cref="MonthViewInterMonthSpacing"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewInterMonthSpacingProperty;

		/// <summary>
		/// Gets or sets the spacing between adjacent month view months.
		/// </summary>
		/// <value>An <see cref="System.Int32"/> that indicates the spacing between month elements in the month view. The default value is 10.</value>
		public int MonthViewInterMonthSpacing
		{
			get
			{
				return (int)GetValue( MonthViewInterMonthSpacingProperty );
			}
			set
			{
				SetValue( MonthViewInterMonthSpacingProperty, value );
			}
		}

		#endregion //MonthViewInterMonthSpacing

		#region MonthViewLeadingDayBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Month view's leading day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the Month view's leading day element.</value>
		public Brush MonthViewLeadingDayBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewLeadingDayBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewLeadingDayBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewLeadingDayBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewLeadingDayBackgroundBrush

		#region MonthViewLeadingDayFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the Month view's leading day element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewLeadingDayFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewLeadingDayFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewLeadingDayFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewLeadingDayFontAttributes

		#region MonthViewLeadingDayFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Month view's leading day element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Month view's leading day element. The default value is "Verdana".</value>
		public string MonthViewLeadingDayFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewLeadingDayFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewLeadingDayFontFamilyProperty, value );
			}
		}

		#endregion //MonthViewLeadingDayFontFamily

		#region MonthViewLeadingDayFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Month view's leading day element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 18.</value>
		public double MonthViewLeadingDayFontSize
		{
			get
			{
				return (double)GetValue( MonthViewLeadingDayFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewLeadingDayFontSizeProperty, value );
			}
		}
		#endregion //MonthViewLeadingDayFontSize

		#region MonthViewLeadingDayTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Month view's leading day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of the Month view's leading day element.</value>
		public Brush MonthViewLeadingDayTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewLeadingDayTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewLeadingDayTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewLeadingDayTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewLeadingDayTextBrush

		#region MonthViewLeadingDayVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewLeadingDayVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewLeadingDayVisibilityProperty;

		/// <summary>
		/// Gets or sets a value indicating whether or not to display leading day in Month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>.</value>
		[System.Obsolete("The MonthViewLeadingDayVisibility property is obsolete.Use MonthViewDayOfWeekHeaderVisibility instead to show or hide leading day in month view.")]
		public Infragistics.Core.Visibility MonthViewLeadingDayVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewLeadingDayVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewLeadingDayVisibilityProperty, value );
			}
		}

		#endregion //MonthViewLeadingDayVisibility

		#region MonthViewNameBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Month view's name element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the name element.</value>
		public Brush MonthViewNameBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewNameBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewNameBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewNameBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewNameBackgroundBrush

		#region MonthViewNameFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the Month view's name element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewNameFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewNameFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewNameFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewNameFontAttributes

		#region MonthViewNameFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Month view's name element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Month view's name element. The default value is "Verdana".</value>
		public string MonthViewNameFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewNameFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewNameFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewNameFontFamily

		#region MonthViewNameFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Month view's name element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 22.</value>
		public double MonthViewNameFontSize
		{
			get
			{
				return (double)GetValue( MonthViewNameFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewNameFontSizeProperty, value );
			}
		}
		#endregion //MonthViewNameFontSize

		#region MonthViewNameMargin

		/// <summary>
		/// Identifies the <see cref="MonthViewNameMargin"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameMarginProperty;

		/// <summary>
		/// Gets or sets the distance between the edges and the contents of the Month view's name element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.Thickness"/> that describes the distance between the name element's edges and the control contents.</value>
		public Xamarin.Forms.Thickness MonthViewNameMargin
		{
			get
			{
				return (Xamarin.Forms.Thickness)GetValue( MonthViewNameMarginProperty );
			}
			set
			{
				SetValue( MonthViewNameMarginProperty, value );
			}
		}
		#endregion //MonthViewNameMargin

		#region MonthViewNameSeparatorLineBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameSeparatorLineBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameSeparatorLineBrushProperty;

		/// <summary>
		/// Gets or sets a color used for the Month view name separator.
		/// </summary>
		/// <value>Stroke color used for the Month view name separator.</value>
		public Brush MonthViewNameSeparatorLineBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewNameSeparatorLineBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewNameSeparatorLineBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewNameSeparatorLineBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewNameSeparatorLineBrush

		#region MonthViewNameTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Month view's name element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of the Month view's name element.</value>
		public Brush MonthViewNameTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewNameTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewNameTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewNameTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewNameTextBrush

		#region MonthViewNameVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNameVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNameVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates if display name in month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Collapsed"/>. Use this property to show or hide month view name.</value>
		public Infragistics.Core.Visibility MonthViewNameVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewNameVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewNameVisibilityProperty, value );
			}
		}

		#endregion //MonthViewNameVisibility

		#region MonthViewNavigationHeaderDateFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNavigationHeaderDateFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNavigationHeaderDateFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the month view navigation header date.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewNavigationHeaderDateFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewNavigationHeaderDateFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewNavigationHeaderDateFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewNavigationHeaderDateFontAttributes

		#region MonthViewNavigationHeaderDateFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNavigationHeaderDateFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNavigationHeaderDateFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the month view navigation header date.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the month view navigation header date. The default value is "Verdana".</value>
		public string MonthViewNavigationHeaderDateFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewNavigationHeaderDateFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewNavigationHeaderDateFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewNavigationHeaderDateFontFamily

		#region MonthViewNavigationHeaderDateFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNavigationHeaderDateFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNavigationHeaderDateFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the month view navigation header date.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 22.</value>
		public double MonthViewNavigationHeaderDateFontSize
		{
			get
			{
				return (double)GetValue( MonthViewNavigationHeaderDateFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewNavigationHeaderDateFontSizeProperty, value );
			}
		}
		#endregion //MonthViewNavigationHeaderDateFontSize

		#region MonthViewNavigationHeaderDateTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewNavigationHeaderDateTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewNavigationHeaderDateTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the month view navigation header date.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the month view navigation header date.</value>
		public Brush MonthViewNavigationHeaderDateTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewNavigationHeaderDateTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewNavigationHeaderDateTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewNavigationHeaderDateTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewNavigationHeaderDateTextBrush

		#region MonthViewScrollDirection
        
		/// <summary>
		/// Identifies the <see cref="MonthViewScrollDirection"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewScrollDirectionProperty;

		/// <summary>
		/// Gets or sets the scroll direction of the active calendar view.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.SchedulerViewScrollDirection"/>  indicating the scroll direction of the active calendar view. The default value is <see cref="Horizontal"/>.</value>
		public Infragistics.Scheduler.Core.SchedulerViewScrollDirection MonthViewScrollDirection
		{
			get
			{
				return (Infragistics.Scheduler.Core.SchedulerViewScrollDirection)GetValue( MonthViewScrollDirectionProperty );
			}
			set
			{
				SetValue( MonthViewScrollDirectionProperty, value );
			}
		}

		#endregion //MonthViewScrollDirection

		#region MonthViewSelectedDayBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewSelectedDayBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewSelectedDayBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of a selected month view day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the selected day in the Month view calendar.</value>
		public Brush MonthViewSelectedDayBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewSelectedDayBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewSelectedDayBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewSelectedDayBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewSelectedDayBackgroundBrush

		#region MonthViewSelectedDayTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewSelectedDayTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewSelectedDayTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the day indicator for a selected day in Month view.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the selected day in the Month view.</value>
		public Brush MonthViewSelectedDayTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewSelectedDayTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewSelectedDayTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewSelectedDayTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewSelectedDayTextBrush

		#region MonthViewSeparatorLineBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewSeparatorLineBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewSeparatorLineBrushProperty;

		/// <summary>
		/// Gets or sets the month view separator line brush.
		/// </summary>
		/// <value>Stroke color used for the month view separator.</value>
		public Brush MonthViewSeparatorLineBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewSeparatorLineBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewSeparatorLineBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewSeparatorLineBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //MonthViewSeparatorLineBrush

		#region MonthViewTodayHighlightBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTodayHighlightBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTodayHighlightBrushProperty;

		/// <summary>
		/// Gets or sets the brush used to highlight the current day in Month view.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the today highlight circle in the Month view.</value>
		public Brush MonthViewTodayHighlightBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewTodayHighlightBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewTodayHighlightBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewTodayHighlightBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewTodayHighlightBrush

		#region MonthViewTodayTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTodayTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTodayTextBrushProperty;

		/// <summary>
		/// Gets or sets the brush used for the "Today" text in the navigation header.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the "Today" text in the Navigation header.</value>
		public Brush MonthViewTodayTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewTodayTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewTodayTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewTodayTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewTodayTextBrush

		#region MonthViewTrailingDayBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Month view's trailing day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the Month view's trailing day element.</value>
		public Brush MonthViewTrailingDayBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewTrailingDayBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewTrailingDayBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewTrailingDayBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewTrailingDayBackgroundBrush

		#region MonthViewTrailingDayFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the Month view's trailing day element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewTrailingDayFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewTrailingDayFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewTrailingDayFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewTrailingDayFontAttributes

		#region MonthViewTrailingDayFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Month view's trailing day element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Month view's trailing day element. The default value is "Verdana".</value>
		public string MonthViewTrailingDayFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewTrailingDayFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewTrailingDayFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewTrailingDayFontFamily

		#region MonthViewTrailingDayFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Month view's trailing day element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 18.</value>
		public double MonthViewTrailingDayFontSize
		{
			get
			{
				return (double)GetValue( MonthViewTrailingDayFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewTrailingDayFontSizeProperty, value );
			}
		}
		#endregion //MonthViewTrailingDayFontSize

		#region MonthViewTrailingDayTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Month view's trailing day element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of the Month view's trailing day element.</value>
		public Brush MonthViewTrailingDayTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewTrailingDayTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewTrailingDayTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewTrailingDayTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewTrailingDayTextBrush

		#region MonthViewTrailingDayVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewTrailingDayVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewTrailingDayVisibilityProperty;

		/// <summary>
		/// Gets or sets a value indicating whether or not to display trailing day in Month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>.</value>
		public Infragistics.Core.Visibility MonthViewTrailingDayVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewTrailingDayVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewTrailingDayVisibilityProperty, value );
			}
		}

		#endregion //MonthViewTrailingDayVisibility

		#region MonthViewVerticalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewVerticalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewVerticalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the vertical separator in the month view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Collapsed"/>. Use this property to show or hide the vertical separator in the month view.</value>
		public Infragistics.Core.Visibility MonthViewVerticalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewVerticalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewVerticalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //MonthViewVerticalSeparatorVisibility

		#region MonthViewWeekNumberBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the Month view's week number element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the Month view's week number background.</value>
		public Brush MonthViewWeekNumberBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewWeekNumberBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewWeekNumberBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewWeekNumberBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewWeekNumberBackgroundBrush

		#region MonthViewWeekNumberFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the Month view's week number element.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes MonthViewWeekNumberFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( MonthViewWeekNumberFontAttributesProperty );
			}
			set
			{
				SetValue( MonthViewWeekNumberFontAttributesProperty, value );
			}
		}
		#endregion //MonthViewWeekNumberFontAttributes

		#region MonthViewWeekNumberFontFamily
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the Month view's week number element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the Month view's week number element. The default value is "Verdana".</value>
		public string MonthViewWeekNumberFontFamily
		{
			get
			{
				return (string)GetValue( MonthViewWeekNumberFontFamilyProperty );
			}
			set
			{
				SetValue( MonthViewWeekNumberFontFamilyProperty, value );
			}
		}
		#endregion //MonthViewWeekNumberFontFamily

		#region MonthViewWeekNumberFontSize
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the Month view's week number element.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 12.</value>
		public double MonthViewWeekNumberFontSize
		{
			get
			{
				return (double)GetValue( MonthViewWeekNumberFontSizeProperty );
			}
			set
			{
				SetValue( MonthViewWeekNumberFontSizeProperty, value );
			}
		}
		#endregion //MonthViewWeekNumberFontSize

		#region MonthViewWeekNumberTextBrush
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberTextBrushProperty;

		/// <summary>
		/// Gets or sets the text brush of the Month view's week number element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the text of the Month view's week number element.</value>
		public Brush MonthViewWeekNumberTextBrush
		{
			get
			{
				return (Brush)GetValue( MonthViewWeekNumberTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( MonthViewWeekNumberTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(MonthViewWeekNumberTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //MonthViewWeekNumberTextBrush

		#region MonthViewWeekNumberVisibility
        
		/// <summary>
		/// Identifies the <see cref="MonthViewWeekNumberVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty MonthViewWeekNumberVisibilityProperty;

		/// <summary>
		/// Gets or sets a value indicating whether or not to display week number in Month view.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Collapsed"/>.</value>
		public Infragistics.Core.Visibility MonthViewWeekNumberVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( MonthViewWeekNumberVisibilityProperty );
			}
			set
			{
				SetValue( MonthViewWeekNumberVisibilityProperty, value );
			}
		}

		#endregion //MonthViewWeekNumberVisibility

		#region NavigationHeaderBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="NavigationHeaderBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty NavigationHeaderBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the navigation header element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the navigation header's background.</value>
		public Brush NavigationHeaderBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( NavigationHeaderBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( NavigationHeaderBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(NavigationHeaderBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //NavigationHeaderBackgroundBrush

		#region NavigationHeaderBorderBrush
        
		/// <summary>
		/// Identifies the <see cref="NavigationHeaderBorderBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty NavigationHeaderBorderBrushProperty;

		/// <summary>
		/// Gets or sets a color for navigation header's borders.
		/// </summary>
		/// <value>Stroke color used for <see cref="NavigationHeader"/> separator.</value>
		public Brush NavigationHeaderBorderBrush
		{
			get
			{
				return (Brush)GetValue( NavigationHeaderBorderBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( NavigationHeaderBorderBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(NavigationHeaderBorderBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //NavigationHeaderBorderBrush

		#region NavigationHeaderVisibility
        
		/// <summary>
		/// Identifies the <see cref="NavigationHeaderVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty NavigationHeaderVisibilityProperty;

		/// <summary>
		/// Gets or sets a value indicating whether the view's navigation header is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide the navigation header in the <see cref="XamScheduler"/> view.</value>
		public Infragistics.Core.Visibility NavigationHeaderVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( NavigationHeaderVisibilityProperty );
			}
			set
			{
				SetValue( NavigationHeaderVisibilityProperty, value );
			}
		}

		#endregion //NavigationHeaderVisibility

		#region ResourceHeaderBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="ResourceHeaderBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ResourceHeaderBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the resource header element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the resource header.</value>
		public Brush ResourceHeaderBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( ResourceHeaderBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( ResourceHeaderBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(ResourceHeaderBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //ResourceHeaderBackgroundBrush

		#region ResourceHeaderFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="ResourceHeaderFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ResourceHeaderFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the day header elements of resource calendars.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes ResourceHeaderFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( ResourceHeaderFontAttributesProperty );
			}
			set
			{
				SetValue( ResourceHeaderFontAttributesProperty, value );
			}
		}
		#endregion //ResourceHeaderFontAttributes

		#region ResourceHeaderFontFamily
        
		/// <summary>
		/// Identifies the <see cref="ResourceHeaderFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ResourceHeaderFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the day header element.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the day header element. The default value is "Verdana".</value>
		public string ResourceHeaderFontFamily
		{
			get
			{
				return (string)GetValue( ResourceHeaderFontFamilyProperty );
			}
			set
			{
				SetValue( ResourceHeaderFontFamilyProperty, value );
			}
		}
		#endregion //ResourceHeaderFontFamily

		#region ResourceHeaderFontSize
        
		/// <summary>
		/// Identifies the <see cref="ResourceHeaderFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ResourceHeaderFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the day header elements of resource calendars.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 12.</value>
		public double ResourceHeaderFontSize
		{
			get
			{
				return (double)GetValue( ResourceHeaderFontSizeProperty );
			}
			set
			{
				SetValue( ResourceHeaderFontSizeProperty, value );
			}
		}
		#endregion //ResourceHeaderFontSize

		#region ResourceHeaderTextBrush
        
		/// <summary>
		/// Identifies the <see cref="ResourceHeaderTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ResourceHeaderTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the resource header element.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of the text shown in the view's resource header.</value>
		public Brush ResourceHeaderTextBrush
		{
			get
			{
				return (Brush)GetValue( ResourceHeaderTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( ResourceHeaderTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(ResourceHeaderTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //ResourceHeaderTextBrush

		#region SelectedAppointment
        
		/// <summary>
		/// Identifies the <see cref="SelectedAppointment"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedAppointmentProperty;

		/// <summary>
		/// Gets or sets which appointment element is currently selected.
		/// </summary>
		/// <value>An <see cref="Infragistics.Scheduler.Appointment"/> object that is the currently selected appointment element  in the active calendar view.</value>
		public Infragistics.Scheduler.Appointment SelectedAppointment
		{
			get
			{
				return (Infragistics.Scheduler.Appointment)GetValue( SelectedAppointmentProperty );
			}
			set
			{
				SetValue( SelectedAppointmentProperty, value );
			}
		}

		#endregion //SelectedAppointment

		#region SelectedDate
        
		/// <summary>
		/// Identifies the <see cref="SelectedDate"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedDateProperty;

		/// <summary>
		/// Gets or sets the date selected in the calendar view.
		/// </summary>
		/// <value>A<see cref="System.DateTime"/> indicating the selected date.</value>
		public System.DateTime SelectedDate
		{
			get
			{
				return (System.DateTime)GetValue( SelectedDateProperty );
			}
			set
			{
				SetValue( SelectedDateProperty, value );
			}
		}
		#endregion //SelectedDate

		#region SelectedTimeRangePropertyKey
		
		/// <summary>
		/// Identifies the <see cref="SelectedTimeRangePropertyKey"/> dependency property key.
		/// </summary>
		internal static readonly BindablePropertyKey SelectedTimeRangePropertyKey;

		#endregion //SelectedTimeRangePropertyKey
        
		#region SelectedTimeRange
		
		/// <summary>
		/// Identifies the <see cref="SelectedTimeRange"/> dependency property.
		/// </summary>
		public static readonly BindableProperty SelectedTimeRangeProperty;

		/// <summary>
		/// Gets the time range that is selected in the active calendar view.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.TimeRange"/> instance that identifies the time period that is currently selected in the active calendar view.</value>
		[System.ComponentModel.Browsable(false)]
		
		public Infragistics.Scheduler.TimeRange SelectedTimeRange
		{
			get
			{
				return (Infragistics.Scheduler.TimeRange)GetValue( SelectedTimeRangeProperty );
			}
			private set
			{
				this.SetValue( SelectedTimeRangePropertyKey, value );
			}
		}

		#endregion //SelectedTimeRange

		#region TimeFormat
        
		/// <summary>
		/// Identifies the <see cref="TimeFormat"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeFormatProperty;

		/// <summary>
		/// Gets or sets a value indicating how time components should be displayed within the control.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.TimeFormat"/> indicating how time components should be displayed within the control. The default value is <see cref="Infragistics.Scheduler.Core.TimeFormat.LongTime"/>.</value>
		public Infragistics.Scheduler.Core.TimeFormat TimeFormat
		{
			get
			{
				return (Infragistics.Scheduler.Core.TimeFormat)GetValue( TimeFormatProperty );
			}
			set
			{
				SetValue( TimeFormatProperty, value );
			}
		}
		#endregion //TimeFormat

		#region TimeSlotDescriptorBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotDescriptorBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotDescriptorBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the time slot descriptor element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the time slot descriptor.</value>
		public Brush TimeSlotDescriptorBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotDescriptorBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotDescriptorBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotDescriptorBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotDescriptorBackgroundBrush

		#region TimeSlotDescriptorFontAttributes
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotDescriptorFontAttributes"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotDescriptorFontAttributesProperty;

		/// <summary>
		/// Gets or sets the FontAttributes for the time slot descriptor.
		/// </summary>
		/// <value>A <see cref="Xamarin.Forms.FontAttributes"/> value that indicates whether the font is bold or italic. The default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.</value>
		public Xamarin.Forms.FontAttributes TimeSlotDescriptorFontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)GetValue( TimeSlotDescriptorFontAttributesProperty );
			}
			set
			{
				SetValue( TimeSlotDescriptorFontAttributesProperty, value );
			}
		}
		#endregion //TimeSlotDescriptorFontAttributes

		#region TimeSlotDescriptorFontFamily
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotDescriptorFontFamily"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotDescriptorFontFamilyProperty;

		/// <summary>
		/// Gets or sets the font family for the time slot descriptor.
		/// </summary>
		/// <value>A <see cref="System.String"/> containing the name of the font family for the time slot descriptor. The default value is "Verdana".</value>
		public string TimeSlotDescriptorFontFamily
		{
			get
			{
				return (string)GetValue( TimeSlotDescriptorFontFamilyProperty );
			}
			set
			{
				SetValue( TimeSlotDescriptorFontFamilyProperty, value );
			}
		}
		#endregion //TimeSlotDescriptorFontFamily

		#region TimeSlotDescriptorFontSize
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotDescriptorFontSize"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotDescriptorFontSizeProperty;

		/// <summary>
		/// Gets or sets the font size for the time slot descriptor.
		/// </summary>
		/// <value>A <see cref="System.Double"/> that determines the size of the font in points. The default value is 12.</value>
		public double TimeSlotDescriptorFontSize
		{
			get
			{
				return (double)GetValue( TimeSlotDescriptorFontSizeProperty );
			}
			set
			{
				SetValue( TimeSlotDescriptorFontSizeProperty, value );
			}
		}
		#endregion //TimeSlotDescriptorFontSize

		#region TimeSlotDescriptorTextBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotDescriptorTextBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotDescriptorTextBrushProperty;

		/// <summary>
		/// Gets or sets the text color of the time slot descriptor.
		/// </summary>
		/// <value>A <see cref="Brush"/> that describes the color of time slot descriptor element.</value>
		public Brush TimeSlotDescriptorTextBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotDescriptorTextBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotDescriptorTextBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotDescriptorTextBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //TimeSlotDescriptorTextBrush

		#region TimeSlotInterval
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotInterval"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotIntervalProperty;

		/// <summary>
		/// Gets or sets the time slot interval to be displayed in the <see cref="XamScheduler"/>.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.TimeSlotInterval"/> that  sets calendar time period display granularity. The default value is <see cref="Infragistics.Scheduler.Core.TimeSlotInterval.FifteenMinutes"/>.</value>
		public Infragistics.Scheduler.Core.TimeSlotInterval TimeSlotInterval
		{
			get
			{
				return (Infragistics.Scheduler.Core.TimeSlotInterval)GetValue( TimeSlotIntervalProperty );
			}
			set
			{
				SetValue( TimeSlotIntervalProperty, value );
			}
		}

		#endregion //TimeSlotInterval

		#region TimeSlotMajorHorizontalSeparatorBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMajorHorizontalSeparatorBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMajorHorizontalSeparatorBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the time slot's major horizontal separator element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the view's time slot's major horizontal separator element.</value>
		public Brush TimeSlotMajorHorizontalSeparatorBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotMajorHorizontalSeparatorBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotMajorHorizontalSeparatorBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotMajorHorizontalSeparatorBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotMajorHorizontalSeparatorBrush

		#region TimeSlotMajorHorizontalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMajorHorizontalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMajorHorizontalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the time slot's major horizontal separator in the XamScheduler view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide the time slot's major horizontal separator element in the <see cref="XamScheduler"/> view.</value>
		public Infragistics.Core.Visibility TimeSlotMajorHorizontalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( TimeSlotMajorHorizontalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( TimeSlotMajorHorizontalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //TimeSlotMajorHorizontalSeparatorVisibility

		#region TimeSlotMajorVerticalSeparatorBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMajorVerticalSeparatorBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMajorVerticalSeparatorBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the time slot's major vertical separator element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the view's time slot's major vertical separator element.</value>
		public Brush TimeSlotMajorVerticalSeparatorBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotMajorVerticalSeparatorBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotMajorVerticalSeparatorBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotMajorVerticalSeparatorBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotMajorVerticalSeparatorBrush

		#region TimeSlotMajorVerticalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMajorVerticalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMajorVerticalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the time slot's major vertical separator in the XamScheduler view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide the time slot's major vertical separator element in the <see cref="XamScheduler"/> view.</value>
		public Infragistics.Core.Visibility TimeSlotMajorVerticalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( TimeSlotMajorVerticalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( TimeSlotMajorVerticalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //TimeSlotMajorVerticalSeparatorVisibility

		#region TimeSlotMinorHorizontalSeparatorBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMinorHorizontalSeparatorBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMinorHorizontalSeparatorBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the time slot's minor horizontal separator element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the view's time slot's minor horizontal separator element.</value>
		public Brush TimeSlotMinorHorizontalSeparatorBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotMinorHorizontalSeparatorBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotMinorHorizontalSeparatorBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotMinorHorizontalSeparatorBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotMinorHorizontalSeparatorBrush

		#region TimeSlotMinorHorizontalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMinorHorizontalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMinorHorizontalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the time slot's minor horizontal separator in the XamScheduler view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide the time slot's minor horizontal separator element in the <see cref="XamScheduler"/> view.</value>
		public Infragistics.Core.Visibility TimeSlotMinorHorizontalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( TimeSlotMinorHorizontalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( TimeSlotMinorHorizontalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //TimeSlotMinorHorizontalSeparatorVisibility

		#region TimeSlotMinorVerticalSeparatorBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMinorVerticalSeparatorBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMinorVerticalSeparatorBrushProperty;

		/// <summary>
		/// Gets or sets the background color of the time slot's minor vertical separator element.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the view's time slot's minor vertical separator element.</value>
		public Brush TimeSlotMinorVerticalSeparatorBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotMinorVerticalSeparatorBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotMinorVerticalSeparatorBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotMinorVerticalSeparatorBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotMinorVerticalSeparatorBrush

		#region TimeSlotMinorVerticalSeparatorVisibility
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotMinorVerticalSeparatorVisibility"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotMinorVerticalSeparatorVisibilityProperty;

		/// <summary>
		/// Gets or sets a value that indicates whether the time slot's minor vertical separator in the XamScheduler view is visible.
		/// </summary>
		/// <value>The default value is <see cref="Visibility.Visible"/>. Use this property to show or hide the time slot's minor vertical separator element in the <see cref="XamScheduler"/> view.</value>
		public Infragistics.Core.Visibility TimeSlotMinorVerticalSeparatorVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)GetValue( TimeSlotMinorVerticalSeparatorVisibilityProperty );
			}
			set
			{
				SetValue( TimeSlotMinorVerticalSeparatorVisibilityProperty, value );
			}
		}

		#endregion //TimeSlotMinorVerticalSeparatorVisibility

		#region TimeSlotNonWorkingHourBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotNonWorkingHourBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotNonWorkingHourBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color for a time slot that is not during working hours.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the non-working-hour background for a time slot.</value>
		public Brush TimeSlotNonWorkingHourBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotNonWorkingHourBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotNonWorkingHourBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotNonWorkingHourBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //TimeSlotNonWorkingHourBackgroundBrush

		#region TimeSlotSelectedBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotSelectedBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotSelectedBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color of selected time slots.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for a selected time slot.</value>
		public Brush TimeSlotSelectedBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotSelectedBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotSelectedBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotSelectedBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}

		#endregion //TimeSlotSelectedBackgroundBrush

		#region TimeSlotWorkingHourBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="TimeSlotWorkingHourBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty TimeSlotWorkingHourBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color for a time slot that is during working hours.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the working-hour background for a time slot.</value>
		public Brush TimeSlotWorkingHourBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( TimeSlotWorkingHourBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( TimeSlotWorkingHourBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(TimeSlotWorkingHourBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //TimeSlotWorkingHourBackgroundBrush

		#region ViewMode
        
		/// <summary>
		/// Identifies the <see cref="ViewMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ViewModeProperty;

		/// <summary>
		/// Gets or sets the current active view mode.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.SchedulerViewMode"/> indicating the current active view mode.  The default value is <see cref="Infragistics.Scheduler.Core.SchedulerViewMode.WeekView"/>.</value>
		public Infragistics.Scheduler.Core.SchedulerViewMode ViewMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.SchedulerViewMode)GetValue( ViewModeProperty );
			}
			set
			{
				SetValue( ViewModeProperty, value );
			}
		}
		#endregion //ViewMode

		#region ViewSplitOrientation
        
		/// <summary>
		/// Identifies the <see cref="ViewSplitOrientation"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ViewSplitOrientationProperty;

		/// <summary>
		/// Gets or sets how the views should be split.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientation"/> indicating how the views should be split.  The default value is <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientation.Vertical"/>.</value>
		public Infragistics.Scheduler.Core.SchedulerViewSplitOrientation ViewSplitOrientation
		{
			get
			{
				return (Infragistics.Scheduler.Core.SchedulerViewSplitOrientation)GetValue( ViewSplitOrientationProperty );
			}
			set
			{
				SetValue( ViewSplitOrientationProperty, value );
			}
		}
		#endregion //ViewSplitOrientation

		#region ViewSplitOrientationMode
        
		/// <summary>
		/// Identifies the <see cref="ViewSplitOrientationMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty ViewSplitOrientationModeProperty;

		/// <summary>
		/// Gets or sets whether splitting the views is currently being enforced.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode"/> indicating whether splitting the views is currently being enforced. The default value is <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode.Auto"/>.</value>
		public Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode ViewSplitOrientationMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode)GetValue( ViewSplitOrientationModeProperty );
			}
			set
			{
				SetValue( ViewSplitOrientationModeProperty, value );
			}
		}
		#endregion //ViewSplitOrientationMode

		#region WeekViewBackgroundBrush
        
		/// <summary>
		/// Identifies the <see cref="WeekViewBackgroundBrush"/> dependency property.
		/// </summary>
		public static readonly BindableProperty WeekViewBackgroundBrushProperty;

		/// <summary>
		/// Gets or sets the background color for the week view.
		/// </summary>
		/// <value>A <see cref="Brush"/> containing the color to be used as the background for the week view.</value>
		public Brush WeekViewBackgroundBrush
		{
			get
			{
				return (Brush)GetValue( WeekViewBackgroundBrushProperty );
			}
			set
			{
				Brush oldValue = (Brush)GetValue( WeekViewBackgroundBrushProperty );
				if ( oldValue != null )
					oldValue.Unwire(this);

				SetValue(WeekViewBackgroundBrushProperty, value );

				if ( value != null )
					value.Wire(this);
			}
		}
		#endregion //WeekViewBackgroundBrush

		#region WeekViewDisplayMode
        
		/// <summary>
		/// Identifies the <see cref="WeekViewDisplayMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty WeekViewDisplayModeProperty;

		/// <summary>
		/// Gets or sets the visible days in the week view.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.WeekViewDisplayMode"/> indicating which days in a week to display within the <see cref="XamScheduler"/> week view.  The default value is <see cref="Infragistics.Scheduler.Core.WeekViewDisplayMode.All7Days"/>.</value>
		public Infragistics.Scheduler.Core.WeekViewDisplayMode WeekViewDisplayMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.WeekViewDisplayMode)GetValue( WeekViewDisplayModeProperty );
			}
			set
			{
				SetValue( WeekViewDisplayModeProperty, value );
			}
		}

		#endregion //WeekViewDisplayMode

		#region WorkingHoursDisplayMode
        
		/// <summary>
		/// Identifies the <see cref="WorkingHoursDisplayMode"/> dependency property.
		/// </summary>
		public static readonly BindableProperty WorkingHoursDisplayModeProperty;

		/// <summary>
		/// Gets or sets which hours to display at the top of the time slot area.
		/// </summary>
		/// <value>A <see cref="Infragistics.Scheduler.Core.WorkingHoursDisplayMode"/> value that indicates which hours to display at the top of the time area.  The default value is <see cref="Infragistics.Scheduler.Core.WorkingHoursDisplayMode.WorkingHoursOnly"/>.</value>
		public Infragistics.Scheduler.Core.WorkingHoursDisplayMode WorkingHoursDisplayMode
		{
			get
			{
				return (Infragistics.Scheduler.Core.WorkingHoursDisplayMode)GetValue( WorkingHoursDisplayModeProperty );
			}
			set
			{
				SetValue( WorkingHoursDisplayModeProperty, value );
			}
		}

		#endregion //WorkingHoursDisplayMode

		#region Constructors
		static XamScheduler()
		{
			ActivityGroupingModeProperty = CreateSchedulerProperty("ActivityGroupingMode", typeof(Infragistics.Scheduler.Core.ActivityGroupingMode), default(Infragistics.Scheduler.Core.ActivityGroupingMode));
			AgendaViewAppointmentEndTimeBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentEndTimeFontAttributesProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewAppointmentEndTimeFontFamilyProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeFontFamily", typeof(string), "Verdana");
			AgendaViewAppointmentEndTimeFontSizeProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeFontSize", typeof(double), 15d);
			AgendaViewAppointmentEndTimeSelectedBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeSelectedBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentEndTimeSelectedTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeSelectedTextBrush", typeof(Brush), null);
			AgendaViewAppointmentEndTimeTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentEndTimeTextBrush", typeof(Brush), null);
			AgendaViewAppointmentLocationBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentLocationFontAttributesProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewAppointmentLocationFontFamilyProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationFontFamily", typeof(string), "Verdana");
			AgendaViewAppointmentLocationFontSizeProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationFontSize", typeof(double), 18d);
			AgendaViewAppointmentLocationSelectedBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationSelectedBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentLocationSelectedTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationSelectedTextBrush", typeof(Brush), null);
			AgendaViewAppointmentLocationTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentLocationTextBrush", typeof(Brush), null);
			AgendaViewAppointmentMarginProperty = CreateSchedulerProperty("AgendaViewAppointmentMargin", typeof(Xamarin.Forms.Thickness), default(Xamarin.Forms.Thickness),
				bindable => ((XamScheduler)bindable).CreateDefaultAgendaViewAppointmentMargin());
			AgendaViewAppointmentScopeProperty = CreateSchedulerProperty("AgendaViewAppointmentScope", typeof(Infragistics.Scheduler.Core.AgendaViewAppointmentScope), Infragistics.Scheduler.Core.AgendaViewAppointmentScope.OnlyAppointmentsForSelectedDate);
			AgendaViewAppointmentSeparatorLineBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentSeparatorLineBrush", typeof(Brush), null);
			AgendaViewAppointmentStartTimeBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentStartTimeFontAttributesProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewAppointmentStartTimeFontFamilyProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeFontFamily", typeof(string), "Verdana");
			AgendaViewAppointmentStartTimeFontSizeProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeFontSize", typeof(double), 15d);
			AgendaViewAppointmentStartTimeSelectedBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeSelectedBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentStartTimeSelectedTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeSelectedTextBrush", typeof(Brush), null);
			AgendaViewAppointmentStartTimeTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentStartTimeTextBrush", typeof(Brush), null);
			AgendaViewAppointmentSubjectBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentSubjectFontAttributesProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewAppointmentSubjectFontFamilyProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectFontFamily", typeof(string), "Verdana");
			AgendaViewAppointmentSubjectFontSizeProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectFontSize", typeof(double), 18d);
			AgendaViewAppointmentSubjectSelectedBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectSelectedBackgroundBrush", typeof(Brush), null);
			AgendaViewAppointmentSubjectSelectedTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectSelectedTextBrush", typeof(Brush), null);
			AgendaViewAppointmentSubjectTextBrushProperty = CreateSchedulerProperty("AgendaViewAppointmentSubjectTextBrush", typeof(Brush), null);
			AgendaViewBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewBackgroundBrush", typeof(Brush), null);
			AgendaViewDayHeaderBackgroundBrushProperty = CreateSchedulerProperty("AgendaViewDayHeaderBackgroundBrush", typeof(Brush), null);
			AgendaViewDayHeaderFontAttributesProperty = CreateSchedulerProperty("AgendaViewDayHeaderFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewDayHeaderFontFamilyProperty = CreateSchedulerProperty("AgendaViewDayHeaderFontFamily", typeof(string), "Verdana");
			AgendaViewDayHeaderFontSizeProperty = CreateSchedulerProperty("AgendaViewDayHeaderFontSize", typeof(double), 22d);
			AgendaViewDayHeaderMarginProperty = CreateSchedulerProperty("AgendaViewDayHeaderMargin", typeof(Xamarin.Forms.Thickness), default(Xamarin.Forms.Thickness),
				bindable => ((XamScheduler)bindable).CreateDefaultAgendaViewDayHeaderMargin());
			AgendaViewDayHeaderSeparatorLineBrushProperty = CreateSchedulerProperty("AgendaViewDayHeaderSeparatorLineBrush", typeof(Brush), null);
			AgendaViewDayHeaderTextBrushProperty = CreateSchedulerProperty("AgendaViewDayHeaderTextBrush", typeof(Brush), null);
			AgendaViewInterDaySpacingProperty = CreateSchedulerProperty("AgendaViewInterDaySpacing", typeof(int), 10);
			AgendaViewMaximumDateProperty = CreateSchedulerProperty("AgendaViewMaximumDate", typeof(System.DateTime), Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMaximumDate(),
				bindable => ((XamScheduler)bindable).CreateDefaultAgendaViewMaximumDate());
			AgendaViewMessageFontAttributesProperty = CreateSchedulerProperty("AgendaViewMessageFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AgendaViewMessageFontFamilyProperty = CreateSchedulerProperty("AgendaViewMessageFontFamily", typeof(string), "Verdana");
			AgendaViewMessageFontSizeProperty = CreateSchedulerProperty("AgendaViewMessageFontSize", typeof(double), 22d);
			AgendaViewMessageTextBrushProperty = CreateSchedulerProperty("AgendaViewMessageTextBrush", typeof(Brush), null);
			AgendaViewMinimumDateProperty = CreateSchedulerProperty("AgendaViewMinimumDate", typeof(System.DateTime), Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMinimumDate(),
				bindable => ((XamScheduler)bindable).CreateDefaultAgendaViewMinimumDate());
			AllDayEventAreaBackgroundBrushProperty = CreateSchedulerProperty("AllDayEventAreaBackgroundBrush", typeof(Brush), null);
			AllDayEventAreaVisibilityProperty = CreateSchedulerProperty("AllDayEventAreaVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			AllDayEventBackgroundBrushProperty = CreateSchedulerProperty("AllDayEventBackgroundBrush", typeof(Brush), null);
			AllDayEventFontAttributesProperty = CreateSchedulerProperty("AllDayEventFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			AllDayEventFontFamilyProperty = CreateSchedulerProperty("AllDayEventFontFamily", typeof(string), "Verdana");
			AllDayEventFontSizeProperty = CreateSchedulerProperty("AllDayEventFontSize", typeof(double), 10d);
			AllDayEventTextBrushProperty = CreateSchedulerProperty("AllDayEventTextBrush", typeof(Brush), null);
			DataSourceProperty = CreateSchedulerProperty("DataSource", typeof(ScheduleDataSource), null);
			DayHeaderBackgroundBrushProperty = CreateSchedulerProperty("DayHeaderBackgroundBrush", typeof(Brush), null);
			DayHeaderFontAttributesProperty = CreateSchedulerProperty("DayHeaderFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			DayHeaderFontFamilyProperty = CreateSchedulerProperty("DayHeaderFontFamily", typeof(string), "Verdana");
			DayHeaderFontSizeProperty = CreateSchedulerProperty("DayHeaderFontSize", typeof(double), 12d);
			DayHeaderTextBrushProperty = CreateSchedulerProperty("DayHeaderTextBrush", typeof(Brush), null);
			DaysOfWeekSettingsProperty = CreateSchedulerProperty("DaysOfWeekSettings", typeof(Infragistics.Scheduler.ScheduleDaysOfWeekSettings), null);
			DayViewAppointmentBackgroundBrushProperty = CreateSchedulerProperty("DayViewAppointmentBackgroundBrush", typeof(Brush), null);
			DayViewAppointmentLocationBackgroundBrushProperty = CreateSchedulerProperty("DayViewAppointmentLocationBackgroundBrush", typeof(Brush), null);
			DayViewAppointmentLocationFontAttributesProperty = CreateSchedulerProperty("DayViewAppointmentLocationFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			DayViewAppointmentLocationFontFamilyProperty = CreateSchedulerProperty("DayViewAppointmentLocationFontFamily", typeof(string), "Verdana");
			DayViewAppointmentLocationFontSizeProperty = CreateSchedulerProperty("DayViewAppointmentLocationFontSize", typeof(double), 9d);
			DayViewAppointmentLocationTextBrushProperty = CreateSchedulerProperty("DayViewAppointmentLocationTextBrush", typeof(Brush), null);
			DayViewAppointmentSubjectBackgroundBrushProperty = CreateSchedulerProperty("DayViewAppointmentSubjectBackgroundBrush", typeof(Brush), null);
			DayViewAppointmentSubjectFontAttributesProperty = CreateSchedulerProperty("DayViewAppointmentSubjectFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			DayViewAppointmentSubjectFontFamilyProperty = CreateSchedulerProperty("DayViewAppointmentSubjectFontFamily", typeof(string), "Verdana");
			DayViewAppointmentSubjectFontSizeProperty = CreateSchedulerProperty("DayViewAppointmentSubjectFontSize", typeof(double), 10d);
			DayViewAppointmentSubjectTextBrushProperty = CreateSchedulerProperty("DayViewAppointmentSubjectTextBrush", typeof(Brush), null);
			DayViewBackgroundBrushProperty = CreateSchedulerProperty("DayViewBackgroundBrush", typeof(Brush), null);
			DayViewNavigationHeaderDateFontAttributesProperty = CreateSchedulerProperty("DayViewNavigationHeaderDateFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			DayViewNavigationHeaderDateFontFamilyProperty = CreateSchedulerProperty("DayViewNavigationHeaderDateFontFamily", typeof(string), "Verdana");
			DayViewNavigationHeaderDateFontSizeProperty = CreateSchedulerProperty("DayViewNavigationHeaderDateFontSize", typeof(double), 22d);
			DayViewNavigationHeaderDateTextBrushProperty = CreateSchedulerProperty("DayViewNavigationHeaderDateTextBrush", typeof(Brush), null);
			DayViewNumberOfDaysProperty = CreateSchedulerProperty("DayViewNumberOfDays", typeof(int), 1);
			FirstDayOfWeekOverrideProperty = CreateSchedulerProperty("FirstDayOfWeekOverride", typeof(System.DayOfWeek), System.DayOfWeek.Sunday);
			MaximumDateProperty = CreateSchedulerProperty("MaximumDate", typeof(System.DateTime), Infragistics.Scheduler.Core.Scheduler.CreateDefaultMaximumDate(),
				bindable => ((XamScheduler)bindable).CreateDefaultMaximumDate());
			MinimumDateProperty = CreateSchedulerProperty("MinimumDate", typeof(System.DateTime), Infragistics.Scheduler.Core.Scheduler.CreateDefaultMinimumDate(),
				bindable => ((XamScheduler)bindable).CreateDefaultMinimumDate());
			MonthViewAgendaVisibilityProperty = CreateSchedulerProperty("MonthViewAgendaVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			MonthViewAppointmentFontAttributesProperty = CreateSchedulerProperty("MonthViewAppointmentFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewAppointmentFontFamilyProperty = CreateSchedulerProperty("MonthViewAppointmentFontFamily", typeof(string), "Verdana");
			MonthViewAppointmentFontSizeProperty = CreateSchedulerProperty("MonthViewAppointmentFontSize", typeof(double), 7d);
			MonthViewBackgroundBrushProperty = CreateSchedulerProperty("MonthViewBackgroundBrush", typeof(Brush), null);
			MonthViewDayActivityIndicatorBrushProperty = CreateSchedulerProperty("MonthViewDayActivityIndicatorBrush", typeof(Brush), null);
			MonthViewDayBackgroundBrushProperty = CreateSchedulerProperty("MonthViewDayBackgroundBrush", typeof(Brush), null);
			MonthViewDayContentDisplayModeProperty = CreateSchedulerProperty("MonthViewDayContentDisplayMode", typeof(Infragistics.Scheduler.Core.MonthViewDayContentDisplayMode), default(Infragistics.Scheduler.Core.MonthViewDayContentDisplayMode));
			MonthViewDayFontAttributesProperty = CreateSchedulerProperty("MonthViewDayFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewDayFontFamilyProperty = CreateSchedulerProperty("MonthViewDayFontFamily", typeof(string), "Verdana");
			MonthViewDayFontSizeProperty = CreateSchedulerProperty("MonthViewDayFontSize", typeof(double), 18d);
			MonthViewDayOfWeekHeaderBackgroundBrushProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderBackgroundBrush", typeof(Brush), null);
			MonthViewDayOfWeekHeaderFontAttributesProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewDayOfWeekHeaderFontFamilyProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderFontFamily", typeof(string), "Verdana");
			MonthViewDayOfWeekHeaderFontSizeProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderFontSize", typeof(double), 14d);
			MonthViewDayOfWeekHeaderMarginProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderMargin", typeof(Xamarin.Forms.Thickness), default(Xamarin.Forms.Thickness),
				bindable => ((XamScheduler)bindable).CreateDefaultMonthViewDayOfWeekHeaderMargin());
			MonthViewDayOfWeekHeaderTextBrushProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderTextBrush", typeof(Brush), null);
			MonthViewDayOfWeekHeaderVisibilityProperty = CreateSchedulerProperty("MonthViewDayOfWeekHeaderVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			MonthViewDayTextBrushProperty = CreateSchedulerProperty("MonthViewDayTextBrush", typeof(Brush), null);
			MonthViewHorizontalSeparatorVisibilityProperty = CreateSchedulerProperty("MonthViewHorizontalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Collapsed);
			MonthViewInterMonthSpacingProperty = CreateSchedulerProperty("MonthViewInterMonthSpacing", typeof(int), 10);
			MonthViewLeadingDayBackgroundBrushProperty = CreateSchedulerProperty("MonthViewLeadingDayBackgroundBrush", typeof(Brush), null);
			MonthViewLeadingDayFontAttributesProperty = CreateSchedulerProperty("MonthViewLeadingDayFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewLeadingDayFontFamilyProperty = CreateSchedulerProperty("MonthViewLeadingDayFontFamily", typeof(string), "Verdana");
			MonthViewLeadingDayFontSizeProperty = CreateSchedulerProperty("MonthViewLeadingDayFontSize", typeof(double), 18d);
			MonthViewLeadingDayTextBrushProperty = CreateSchedulerProperty("MonthViewLeadingDayTextBrush", typeof(Brush), null);
			MonthViewLeadingDayVisibilityProperty = CreateSchedulerProperty("MonthViewLeadingDayVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			MonthViewNameBackgroundBrushProperty = CreateSchedulerProperty("MonthViewNameBackgroundBrush", typeof(Brush), null);
			MonthViewNameFontAttributesProperty = CreateSchedulerProperty("MonthViewNameFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewNameFontFamilyProperty = CreateSchedulerProperty("MonthViewNameFontFamily", typeof(string), "Verdana");
			MonthViewNameFontSizeProperty = CreateSchedulerProperty("MonthViewNameFontSize", typeof(double), 22d);
			MonthViewNameMarginProperty = CreateSchedulerProperty("MonthViewNameMargin", typeof(Xamarin.Forms.Thickness), default(Xamarin.Forms.Thickness),
				bindable => ((XamScheduler)bindable).CreateDefaultMonthViewNameMargin());
			MonthViewNameSeparatorLineBrushProperty = CreateSchedulerProperty("MonthViewNameSeparatorLineBrush", typeof(Brush), null);
			MonthViewNameTextBrushProperty = CreateSchedulerProperty("MonthViewNameTextBrush", typeof(Brush), null);
			MonthViewNameVisibilityProperty = CreateSchedulerProperty("MonthViewNameVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Collapsed);
			MonthViewNavigationHeaderDateFontAttributesProperty = CreateSchedulerProperty("MonthViewNavigationHeaderDateFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewNavigationHeaderDateFontFamilyProperty = CreateSchedulerProperty("MonthViewNavigationHeaderDateFontFamily", typeof(string), "Verdana");
			MonthViewNavigationHeaderDateFontSizeProperty = CreateSchedulerProperty("MonthViewNavigationHeaderDateFontSize", typeof(double), 22d);
			MonthViewNavigationHeaderDateTextBrushProperty = CreateSchedulerProperty("MonthViewNavigationHeaderDateTextBrush", typeof(Brush), null);
			MonthViewScrollDirectionProperty = CreateSchedulerProperty("MonthViewScrollDirection", typeof(Infragistics.Scheduler.Core.SchedulerViewScrollDirection), Infragistics.Scheduler.Core.SchedulerViewScrollDirection.Horizontal);
			MonthViewSelectedDayBackgroundBrushProperty = CreateSchedulerProperty("MonthViewSelectedDayBackgroundBrush", typeof(Brush), null);
			MonthViewSelectedDayTextBrushProperty = CreateSchedulerProperty("MonthViewSelectedDayTextBrush", typeof(Brush), null);
			MonthViewSeparatorLineBrushProperty = CreateSchedulerProperty("MonthViewSeparatorLineBrush", typeof(Brush), null);
			MonthViewTodayHighlightBrushProperty = CreateSchedulerProperty("MonthViewTodayHighlightBrush", typeof(Brush), null);
			MonthViewTodayTextBrushProperty = CreateSchedulerProperty("MonthViewTodayTextBrush", typeof(Brush), null);
			MonthViewTrailingDayBackgroundBrushProperty = CreateSchedulerProperty("MonthViewTrailingDayBackgroundBrush", typeof(Brush), null);
			MonthViewTrailingDayFontAttributesProperty = CreateSchedulerProperty("MonthViewTrailingDayFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewTrailingDayFontFamilyProperty = CreateSchedulerProperty("MonthViewTrailingDayFontFamily", typeof(string), "Verdana");
			MonthViewTrailingDayFontSizeProperty = CreateSchedulerProperty("MonthViewTrailingDayFontSize", typeof(double), 18d);
			MonthViewTrailingDayTextBrushProperty = CreateSchedulerProperty("MonthViewTrailingDayTextBrush", typeof(Brush), null);
			MonthViewTrailingDayVisibilityProperty = CreateSchedulerProperty("MonthViewTrailingDayVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			MonthViewVerticalSeparatorVisibilityProperty = CreateSchedulerProperty("MonthViewVerticalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Collapsed);
			MonthViewWeekNumberBackgroundBrushProperty = CreateSchedulerProperty("MonthViewWeekNumberBackgroundBrush", typeof(Brush), null);
			MonthViewWeekNumberFontAttributesProperty = CreateSchedulerProperty("MonthViewWeekNumberFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			MonthViewWeekNumberFontFamilyProperty = CreateSchedulerProperty("MonthViewWeekNumberFontFamily", typeof(string), "Verdana");
			MonthViewWeekNumberFontSizeProperty = CreateSchedulerProperty("MonthViewWeekNumberFontSize", typeof(double), 12d);
			MonthViewWeekNumberTextBrushProperty = CreateSchedulerProperty("MonthViewWeekNumberTextBrush", typeof(Brush), null);
			MonthViewWeekNumberVisibilityProperty = CreateSchedulerProperty("MonthViewWeekNumberVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Collapsed);
			NavigationHeaderBackgroundBrushProperty = CreateSchedulerProperty("NavigationHeaderBackgroundBrush", typeof(Brush), null);
			NavigationHeaderBorderBrushProperty = CreateSchedulerProperty("NavigationHeaderBorderBrush", typeof(Brush), null);
			NavigationHeaderVisibilityProperty = CreateSchedulerProperty("NavigationHeaderVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			ResourceHeaderBackgroundBrushProperty = CreateSchedulerProperty("ResourceHeaderBackgroundBrush", typeof(Brush), null);
			ResourceHeaderFontAttributesProperty = CreateSchedulerProperty("ResourceHeaderFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			ResourceHeaderFontFamilyProperty = CreateSchedulerProperty("ResourceHeaderFontFamily", typeof(string), "Verdana");
			ResourceHeaderFontSizeProperty = CreateSchedulerProperty("ResourceHeaderFontSize", typeof(double), 12d);
			ResourceHeaderTextBrushProperty = CreateSchedulerProperty("ResourceHeaderTextBrush", typeof(Brush), null);
			SelectedAppointmentProperty = CreateSchedulerProperty("SelectedAppointment", typeof(Infragistics.Scheduler.Appointment), null);
			SelectedDateProperty = CreateSchedulerProperty("SelectedDate", typeof(System.DateTime), default(System.DateTime));
			SelectedTimeRangePropertyKey = BindableProperty.CreateReadOnly("SelectedTimeRange", typeof(Infragistics.Scheduler.TimeRange), typeof(XamScheduler), null, BindingMode.OneWayToSource);
			SelectedTimeRangeProperty = SelectedTimeRangePropertyKey.BindableProperty;
			TimeFormatProperty = CreateSchedulerProperty("TimeFormat", typeof(Infragistics.Scheduler.Core.TimeFormat), default(Infragistics.Scheduler.Core.TimeFormat));
			TimeSlotDescriptorBackgroundBrushProperty = CreateSchedulerProperty("TimeSlotDescriptorBackgroundBrush", typeof(Brush), null);
			TimeSlotDescriptorFontAttributesProperty = CreateSchedulerProperty("TimeSlotDescriptorFontAttributes", typeof(Xamarin.Forms.FontAttributes), Xamarin.Forms.FontAttributes.None);
			TimeSlotDescriptorFontFamilyProperty = CreateSchedulerProperty("TimeSlotDescriptorFontFamily", typeof(string), "Verdana");
			TimeSlotDescriptorFontSizeProperty = CreateSchedulerProperty("TimeSlotDescriptorFontSize", typeof(double), 12d);
			TimeSlotDescriptorTextBrushProperty = CreateSchedulerProperty("TimeSlotDescriptorTextBrush", typeof(Brush), null);
			TimeSlotIntervalProperty = CreateSchedulerProperty("TimeSlotInterval", typeof(Infragistics.Scheduler.Core.TimeSlotInterval), Infragistics.Scheduler.Core.TimeSlotInterval.FifteenMinutes);
			TimeSlotMajorHorizontalSeparatorBrushProperty = CreateSchedulerProperty("TimeSlotMajorHorizontalSeparatorBrush", typeof(Brush), null);
			TimeSlotMajorHorizontalSeparatorVisibilityProperty = CreateSchedulerProperty("TimeSlotMajorHorizontalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			TimeSlotMajorVerticalSeparatorBrushProperty = CreateSchedulerProperty("TimeSlotMajorVerticalSeparatorBrush", typeof(Brush), null);
			TimeSlotMajorVerticalSeparatorVisibilityProperty = CreateSchedulerProperty("TimeSlotMajorVerticalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			TimeSlotMinorHorizontalSeparatorBrushProperty = CreateSchedulerProperty("TimeSlotMinorHorizontalSeparatorBrush", typeof(Brush), null);
			TimeSlotMinorHorizontalSeparatorVisibilityProperty = CreateSchedulerProperty("TimeSlotMinorHorizontalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			TimeSlotMinorVerticalSeparatorBrushProperty = CreateSchedulerProperty("TimeSlotMinorVerticalSeparatorBrush", typeof(Brush), null);
			TimeSlotMinorVerticalSeparatorVisibilityProperty = CreateSchedulerProperty("TimeSlotMinorVerticalSeparatorVisibility", typeof(Infragistics.Core.Visibility), Infragistics.Core.Visibility.Visible);
			TimeSlotNonWorkingHourBackgroundBrushProperty = CreateSchedulerProperty("TimeSlotNonWorkingHourBackgroundBrush", typeof(Brush), null);
			TimeSlotSelectedBackgroundBrushProperty = CreateSchedulerProperty("TimeSlotSelectedBackgroundBrush", typeof(Brush), null);
			TimeSlotWorkingHourBackgroundBrushProperty = CreateSchedulerProperty("TimeSlotWorkingHourBackgroundBrush", typeof(Brush), null);
			ViewModeProperty = CreateSchedulerProperty("ViewMode", typeof(Infragistics.Scheduler.Core.SchedulerViewMode), default(Infragistics.Scheduler.Core.SchedulerViewMode));
			ViewSplitOrientationProperty = CreateSchedulerProperty("ViewSplitOrientation", typeof(Infragistics.Scheduler.Core.SchedulerViewSplitOrientation), Infragistics.Scheduler.Core.SchedulerViewSplitOrientation.Vertical);
			ViewSplitOrientationModeProperty = CreateSchedulerProperty("ViewSplitOrientationMode", typeof(Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode), Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode.Auto);
			WeekViewBackgroundBrushProperty = CreateSchedulerProperty("WeekViewBackgroundBrush", typeof(Brush), null);
			WeekViewDisplayModeProperty = CreateSchedulerProperty("WeekViewDisplayMode", typeof(Infragistics.Scheduler.Core.WeekViewDisplayMode), Infragistics.Scheduler.Core.WeekViewDisplayMode.All7Days);
			WorkingHoursDisplayModeProperty = CreateSchedulerProperty("WorkingHoursDisplayMode", typeof(Infragistics.Scheduler.Core.WorkingHoursDisplayMode), Infragistics.Scheduler.Core.WorkingHoursDisplayMode.WorkingHoursOnly);

			CTLXfRendererExternalObjectRegistration.Init();
			CTLXFExternalObjectRegistration.Init();
		}
		#endregion //Constructors
		
		#region Methods

		/// <summary>
		/// Creates a one-way bindable property of the scheduler that records when a value is assigned to it.
		/// </summary>
		private static BindableProperty CreateSchedulerProperty(string propertyName, Type propertyType, object defaultValue, BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null)
		{
			return BindableProperty.Create(propertyName, propertyType, typeof(XamScheduler), defaultValue, BindingMode.OneWay,
				validateValue: (bindable, value) =>
				{
					((XamScheduler)bindable).MarkHasValue(propertyName);
					return true;
				},
				defaultValueCreator: defaultValueCreator);
		}

		#endregion //Methods
	}
}
