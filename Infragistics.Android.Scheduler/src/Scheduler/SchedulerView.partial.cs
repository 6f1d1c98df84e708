using Infragistics.Scheduler.Core;
using Infragistics.Portable.Runtime;
using Android.Graphics;
using Infragistics.Scheduler;
using System;
using System.ComponentModel;

namespace Infragistics.Controls.Scheduler
{
    public partial class SchedulerView : IWidgetExternalObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned only through CtorImpl, which every constructor calls, so Implementation is set
        /// once construction finishes.
        /// </summary>
        internal readonly Infragistics.Scheduler.Core.Scheduler _implementation;
        /// <summary>
        /// Public handler chains, one per event. Each is non-null exactly while at least one
        /// handler is attached, which decides whether this view is subscribed to the matching core
        /// event.
        /// </summary>
        private global::Infragistics.Controls.Scheduler.AppointmentClickedEventHandler _appointmentClicked;
        private global::Infragistics.Controls.Scheduler.AppointmentSelectedEventHandler _appointmentSelected;
        private global::Infragistics.Controls.Scheduler.DayClickedEventHandler _dayClicked;
        private global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventHandler _dayOfWeekHeaderClicked;
        private global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventHandler _monthHeaderClicked;
        private global::Infragistics.Controls.Scheduler.SelectedDateChangedEventHandler _selectedDateChanged;
        private global::Infragistics.Controls.Scheduler.TimeSlotClickedEventHandler _timeSlotClicked;
        private global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventHandler _timeSlotSelected;
        private global::Infragistics.Controls.Scheduler.WeekNumberClickedEventHandler _weekNumberClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> class.
        /// </summary>
        /// <param name="context">The associated <see cref="T:Android.Content.Context"/></param>
        public SchedulerView(global::Android.Content.Context context)
            : this(new global::Infragistics.Scheduler.Core.Scheduler(), context)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> class.
        /// </summary>
        /// <param name="context">The associated <see cref="T:Android.Content.Context"/></param>
        /// <param name="attrs">The associated <see cref="T:Android.Util.IAttributeSet"/></param>
        public SchedulerView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
            // CtorImpl must run before OnCreateImplementation, which builds the scrolling views
            // from the core's ViewModeManager. CreateImplementationInstance is virtual and called
            // here, so an override runs before a derived constructor's body and must not rely on
            // derived fields.
            CtorImpl(ref _implementation, CreateImplementationInstance());
            OnCreateImplementation();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> class.
        /// </summary>
        /// <param name="context">The associated <see cref="T:Android.Content.Context"/></param>
        /// <param name="attrs">The associated <see cref="T:Android.Util.IAttributeSet"/></param>
        /// <param name="defStyle">The style</param>
        public SchedulerView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            // Same order as the other constructors: core first, then native child views.
            CtorImpl(ref _implementation, CreateImplementationInstance());
            OnCreateImplementation();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> class.
        /// </summary>
        /// <param name="context">The associated <see cref="T:Android.Content.Context"/></param>
        /// <param name="attrs">The associated <see cref="T:Android.Util.IAttributeSet"/></param>
        /// <param name="defStyleAttr">The style attribute</param>
        /// <param name="defStyleRes">The style resource</param>
        public SchedulerView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) 
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Same order as the other constructors: core first, then native child views.
            CtorImpl(ref _implementation, CreateImplementationInstance());
            OnCreateImplementation();
        }

        /// <summary>
        /// The public single-context constructor chains here with its own new Scheduler, so
        /// CreateImplementationInstance is not consulted on that path. impl must not be null, since
        /// CtorImpl sets its ExternalObject.
        /// </summary>
        internal SchedulerView(global::Infragistics.Scheduler.Core.Scheduler impl, global::Android.Content.Context context)
            : base(context)
        {
            CtorImpl(ref _implementation, impl);
            OnCreateImplementation();
        }

        /// <summary>
        /// For internal marshalling purposes only. Do not call directly from application code
        /// </summary>
        /// <param name="javaReference">Java nativeRef</param>
        /// <param name="transfer">Marshalling instructions</param>
        protected SchedulerView(global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            // The runtime-created peer also gets a fresh core Scheduler and its own native child
            // views.
            CtorImpl(ref _implementation, CreateImplementationInstance());
            OnCreateImplementation();
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static @SchedulerView()
        {
            CTLExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Gets or sets the object which is used to store the gridding columns and rows associated agenda view appointment layout.
        /// </summary>
        public Infragistics.Scheduler.Core.ActivityGroupingMode ActivityGroupingMode
        {
            get
            {
                return this.Implementation.ActivityGroupingMode;
            }
            set
            {
                this.Implementation.ActivityGroupingMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the right column for appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentEndTimeBackgroundBrush
        {
            // Every brush property converts between the public and core brush types on each read
            // and each write.
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentEndTimeBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentEndTimeBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewAppointmentEndTimeFontFamily
        {
            get
            {
                // The fallback family literal here is the same one passed by the size and style
                // accessors of AgendaViewAppointmentEndTimeFontInfo; change them together.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced. 15 and Normal are the fallback size and style,
                // matching the 15 in the size getter.
                this.Implementation.AgendaViewAppointmentEndTimeFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, value, 15, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewAppointmentEndTimeFontSize
        {
            get
            {
                // The FontInfo holds pixels, and the read converts back to sp, so the value reads
                // back in sp whatever unit set it. The 15 fallback goes through the same
                // conversion.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, 15));
            }
            set
            {
                // Converts sp to pixels before storing, the unit MeasureString applies with
                // ComplexUnitType.Px.
                this.Implementation.AgendaViewAppointmentEndTimeFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewAppointmentEndTimeFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Accepts any unit, but the FontSize property still reads back in sp. Example: Px 30
            // with an sp-to-pixel factor of 2 reads back as 15.
            this.Implementation.AgendaViewAppointmentEndTimeFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewAppointmentEndTimeFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes. 15 is the fallback size, matching the family and size
                // accessors.
                this.Implementation.AgendaViewAppointmentEndTimeFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewAppointmentEndTimeFontInfo, value, "Verdana", 15);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the right column for selected appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentEndTimeSelectedBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentEndTimeSelectedBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentEndTimeSelectedBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the right column for selected appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentEndTimeSelectedTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentEndTimeSelectedTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentEndTimeSelectedTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the right column for appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentEndTimeTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentEndTimeTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentEndTimeTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the middle column for appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentLocationBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentLocationBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentLocationBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewAppointmentLocationFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AgendaViewAppointmentLocationFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewAppointmentLocationFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 18 matches the fallback in the size getter below.
                this.Implementation.AgendaViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewAppointmentLocationFontInfo, value, 18, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewAppointmentLocationFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 18 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewAppointmentLocationFontInfo, 18));
            }
            set
            {
                this.Implementation.AgendaViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentLocationFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewAppointmentLocationFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 36 with a factor of 2 reads back as 18.
            this.Implementation.AgendaViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentLocationFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewAppointmentLocationFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewAppointmentLocationFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 18 matches the family and size accessors.
                this.Implementation.AgendaViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewAppointmentLocationFontInfo, value, "Verdana", 18);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the middle column for selected appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentLocationSelectedBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentLocationSelectedBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentLocationSelectedBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the middle column for selected appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentLocationSelectedTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentLocationSelectedTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentLocationSelectedTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the middle column for appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentLocationTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentLocationTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentLocationTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the margin around each Appointment
        /// </summary>
        public global::Infragistics.Core.Graphics.Thickness AgendaViewAppointmentMargin
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentMargin);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentMargin = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the scope of appointments to be displayed in each AgendaView day.
        /// </summary>
        public global::Infragistics.Scheduler.Core.AgendaViewAppointmentScope AgendaViewAppointmentScope
        {
            get
            {
                return this.Implementation.AgendaViewAppointmentScope;
            }
            set
            {
                this.Implementation.AgendaViewAppointmentScope = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the rows between each appointments, including the
        /// first row (above the first appointment) and the last row (after the last appointment).
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentSeparatorLineBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentSeparatorLineBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSeparatorLineBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the left column an appointments.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentStartTimeBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentStartTimeBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentStartTimeBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewAppointmentStartTimeFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AgendaViewAppointmentStartTimeFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 15 matches the fallback in the size getter below.
                this.Implementation.AgendaViewAppointmentStartTimeFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, value, 15, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewAppointmentStartTimeFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 15 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, 15));
            }
            set
            {
                this.Implementation.AgendaViewAppointmentStartTimeFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewAppointmentStartTimeFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 40 with a factor of 2 reads back as 20.
            this.Implementation.AgendaViewAppointmentStartTimeFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewAppointmentStartTimeFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 15 matches the family and size accessors.
                this.Implementation.AgendaViewAppointmentStartTimeFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewAppointmentStartTimeFontInfo, value, "Verdana", 15);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the left column for selected appointments.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentStartTimeSelectedBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentStartTimeSelectedBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentStartTimeSelectedBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the left column for selected appointments.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentStartTimeSelectedTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentStartTimeSelectedTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentStartTimeSelectedTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the left column for appointments.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentStartTimeTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentStartTimeTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentStartTimeTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the middle column for appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentSubjectBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentSubjectBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSubjectBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewAppointmentSubjectFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AgendaViewAppointmentSubjectFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewAppointmentSubjectFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 18 matches the fallback in the size getter below.
                this.Implementation.AgendaViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewAppointmentSubjectFontInfo, value, 18, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewAppointmentSubjectFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 18 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewAppointmentSubjectFontInfo, 18));
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentSubjectFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewAppointmentSubjectFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 24 with a factor of 1.5 reads back as 16.
            this.Implementation.AgendaViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewAppointmentSubjectFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewAppointmentSubjectFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewAppointmentSubjectFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 18 matches the family and size accessors.
                this.Implementation.AgendaViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewAppointmentSubjectFontInfo, value, "Verdana", 18);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the middle column for selected appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentSubjectSelectedBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentSubjectSelectedBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSubjectSelectedBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the middle column for selected appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentSubjectSelectedTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentSubjectSelectedTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSubjectSelectedTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the middle column for appointments (not activities) in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewAppointmentSubjectTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewAppointmentSubjectTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewAppointmentSubjectTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the row above appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewDayHeaderBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewDayHeaderBackgroundBrush);
            }
            set
            {
                this.Implementation.AgendaViewDayHeaderBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewDayHeaderFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AgendaViewDayHeaderFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewDayHeaderFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 22 matches the fallback in the size getter below.
                this.Implementation.AgendaViewDayHeaderFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewDayHeaderFontInfo, value, 22, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewDayHeaderFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 22 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewDayHeaderFontInfo, 22));
            }
            set
            {
                this.Implementation.AgendaViewDayHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewDayHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewDayHeaderFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 44 with a factor of 2 reads back as 22.
            this.Implementation.AgendaViewDayHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewDayHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewDayHeaderFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewDayHeaderFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 22 matches the family and size accessors.
                this.Implementation.AgendaViewDayHeaderFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewDayHeaderFontInfo, value, "Verdana", 22);
            }
        }

        /// <summary>
        /// Gets or sets the margin around each day header
        /// </summary>
        public global::Infragistics.Core.Graphics.Thickness AgendaViewDayHeaderMargin
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewDayHeaderMargin);
            }
            set
            {
                this.Implementation.AgendaViewDayHeaderMargin = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the separator lines in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewDayHeaderSeparatorLineBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewDayHeaderSeparatorLineBrush);
            }
            set
            {
                this.Implementation.AgendaViewDayHeaderSeparatorLineBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the row above appointments in AgendaView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewDayHeaderTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewDayHeaderTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewDayHeaderTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the spacing between one day and next.
        /// </summary>
        public int AgendaViewInterDaySpacing
        {
            get
            {
                return this.Implementation.AgendaViewInterDaySpacing;
            }
            set
            {
                this.Implementation.AgendaViewInterDaySpacing = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum date to display in AgendaViewMode.
        /// </summary>
        public System.DateTime AgendaViewMaximumDate
        {
            get
            {
                return this.Implementation.AgendaViewMaximumDate;
            }
            set
            {
                this.Implementation.AgendaViewMaximumDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AgendaViewMessageFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AgendaViewMessageFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AgendaViewMessageFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 22 matches the fallback in the size getter below.
                this.Implementation.AgendaViewMessageFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AgendaViewMessageFontInfo, value, 22, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AgendaViewMessageFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 22 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AgendaViewMessageFontInfo, 22));
            }
            set
            {
                this.Implementation.AgendaViewMessageFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewMessageFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAgendaViewMessageFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 33 with a factor of 1.5 reads back as 22.
            this.Implementation.AgendaViewMessageFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AgendaViewMessageFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AgendaViewMessageFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AgendaViewMessageFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 22 matches the family and size accessors.
                this.Implementation.AgendaViewMessageFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AgendaViewMessageFontInfo, value, "Verdana", 22);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the message element taking the place of appointments when there are none or when future-most appointment is in the past (in AgendaView).
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AgendaViewMessageTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AgendaViewMessageTextBrush);
            }
            set
            {
                this.Implementation.AgendaViewMessageTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum date to display in AgendaViewMode.
        /// </summary>
        public System.DateTime AgendaViewMinimumDate
        {
            get
            {
                return this.Implementation.AgendaViewMinimumDate;
            }
            set
            {
                this.Implementation.AgendaViewMinimumDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AllDayEventAreaBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AllDayEventAreaBackgroundBrush);
            }
            set
            {
                this.Implementation.AllDayEventAreaBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility to be used for this element.
        /// </summary>
        public global::Infragistics.Core.Visibility AllDayEventAreaVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AllDayEventAreaVisibility);
            }
            set
            {
                this.Implementation.AllDayEventAreaVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of all-day events.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AllDayEventBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AllDayEventBackgroundBrush);
            }
            set
            {
                this.Implementation.AllDayEventBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string AllDayEventFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // AllDayEventFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.AllDayEventFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 10 matches the fallback in the size getter below.
                this.Implementation.AllDayEventFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.AllDayEventFontInfo, value, 10, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double AllDayEventFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 10 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.AllDayEventFontInfo, 10));
            }
            set
            {
                this.Implementation.AllDayEventFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AllDayEventFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetAllDayEventFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 20 with a factor of 2 reads back as 10.
            this.Implementation.AllDayEventFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.AllDayEventFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle AllDayEventFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.AllDayEventFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 10 matches the family and size accessors.
                this.Implementation.AllDayEventFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.AllDayEventFontInfo, value, "Verdana", 10);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of all-day events.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush AllDayEventTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.AllDayEventTextBrush);
            }
            set
            {
                this.Implementation.AllDayEventTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets/sets the grouped collection of appointments to be displayed by the control.
        /// </summary>
        public global::Infragistics.Scheduler.DataSource.ScheduleDataSource DataSource
        {
            get
            {
                return this.Implementation.DataSource;
            }
            set
            {
                this.Implementation.DataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of ordinal day header elements.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayHeaderBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayHeaderBackgroundBrush);
            }
            set
            {
                this.Implementation.DayHeaderBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string DayHeaderFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // DayHeaderFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.DayHeaderFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 12 matches the fallback in the size getter below.
                this.Implementation.DayHeaderFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.DayHeaderFontInfo, value, 12, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double DayHeaderFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 12 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.DayHeaderFontInfo, 12));
            }
            set
            {
                this.Implementation.DayHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetDayHeaderFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 24 with a factor of 2 reads back as 12.
            this.Implementation.DayHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle DayHeaderFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.DayHeaderFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 12 matches the family and size accessors.
                this.Implementation.DayHeaderFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.DayHeaderFontInfo, value, "Verdana", 12);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the foreground of ordinal day header elements.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayHeaderTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayHeaderTextBrush);
            }
            set
            {
                this.Implementation.DayHeaderTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Return the <see cref="P:Infragistics.Controls.Scheduler.SchedulerView.DaysOfWeekSettings"/> instance used by the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/>.
        /// This is where you set BusinessDayStart, BusinessDayEnd, EveningStartTime, and EveningEndTime (7 PM - 7 AM by default).
        /// </summary>
        public global::Infragistics.Scheduler.ScheduleDaysOfWeekSettings DaysOfWeekSettings
        {
            get
            {
                return this.Implementation.DaysOfWeekSettings;
            }
            set
            {
                this.Implementation.DaysOfWeekSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of appointments in DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewAppointmentBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewAppointmentBackgroundBrush);
            }
            set
            {
                this.Implementation.DayViewAppointmentBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of for the location text within appointments in DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewAppointmentLocationBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewAppointmentLocationBackgroundBrush);
            }
            set
            {
                this.Implementation.DayViewAppointmentLocationBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string DayViewAppointmentLocationFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // DayViewAppointmentLocationFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.DayViewAppointmentLocationFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 9 matches the fallback in the size getter below.
                this.Implementation.DayViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.DayViewAppointmentLocationFontInfo, value, 9, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double DayViewAppointmentLocationFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 9 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.DayViewAppointmentLocationFontInfo, 9));
            }
            set
            {
                this.Implementation.DayViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewAppointmentLocationFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetDayViewAppointmentLocationFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 18 with a factor of 2 reads back as 9.
            this.Implementation.DayViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewAppointmentLocationFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle DayViewAppointmentLocationFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.DayViewAppointmentLocationFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 9 matches the family and size accessors.
                this.Implementation.DayViewAppointmentLocationFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.DayViewAppointmentLocationFontInfo, value, "Verdana", 9);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the location text within appointments in DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewAppointmentLocationTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewAppointmentLocationTextBrush);
            }
            set
            {
                this.Implementation.DayViewAppointmentLocationTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of appointment subjects in DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewAppointmentSubjectBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewAppointmentSubjectBackgroundBrush);
            }
            set
            {
                this.Implementation.DayViewAppointmentSubjectBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string DayViewAppointmentSubjectFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // DayViewAppointmentSubjectFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.DayViewAppointmentSubjectFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 10 matches the fallback in the size getter below.
                this.Implementation.DayViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.DayViewAppointmentSubjectFontInfo, value, 10, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double DayViewAppointmentSubjectFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 10 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.DayViewAppointmentSubjectFontInfo, 10));
            }
            set
            {
                this.Implementation.DayViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewAppointmentSubjectFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetDayViewAppointmentSubjectFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 30 with a factor of 3 reads back as 10.
            this.Implementation.DayViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewAppointmentSubjectFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle DayViewAppointmentSubjectFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.DayViewAppointmentSubjectFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 10 matches the family and size accessors.
                this.Implementation.DayViewAppointmentSubjectFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.DayViewAppointmentSubjectFontInfo, value, "Verdana", 10);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of appointment subjects in DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewAppointmentSubjectTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewAppointmentSubjectTextBrush);
            }
            set
            {
                this.Implementation.DayViewAppointmentSubjectTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the DayView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewBackgroundBrush);
            }
            set
            {
                this.Implementation.DayViewBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string DayViewNavigationHeaderDateFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // DayViewNavigationHeaderDateFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.DayViewNavigationHeaderDateFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 22 matches the fallback in the size getter below.
                this.Implementation.DayViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.DayViewNavigationHeaderDateFontInfo, value, 22, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double DayViewNavigationHeaderDateFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 22 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.DayViewNavigationHeaderDateFontInfo, 22));
            }
            set
            {
                this.Implementation.DayViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewNavigationHeaderDateFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetDayViewNavigationHeaderDateFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 66 with a factor of 3 reads back as 22.
            this.Implementation.DayViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.DayViewNavigationHeaderDateFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle DayViewNavigationHeaderDateFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.DayViewNavigationHeaderDateFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 22 matches the family and size accessors.
                this.Implementation.DayViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.DayViewNavigationHeaderDateFontInfo, value, "Verdana", 22);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the date element within the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush DayViewNavigationHeaderDateTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.DayViewNavigationHeaderDateTextBrush);
            }
            set
            {
                this.Implementation.DayViewNavigationHeaderDateTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the number of visible day elements to concurrently display.
        /// </summary>
        public int DayViewNumberOfDays
        {
            get
            {
                return this.Implementation.DayViewNumberOfDays;
            }
            set
            {
                this.Implementation.DayViewNumberOfDays = value;
            }
        }

        /// <summary>
        /// Gets or sets the DayOfWeek to treat as the first day of the week for things like you get from SchedulerView.FirstDayOfWeek,
        /// which is based upon the first day of week returned by Internationalization library or CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek.
        /// </summary>
        /// <remarks>
        /// If this is not set, it uses day of week as specified by SchedulerView.FirstDayOfWeek.
        /// Changing this value does not impact SchedulerView.FirstDayOfWeek. 
        /// </remarks>
        public System.DayOfWeek FirstDayOfWeekOverride
        {
            get
            {
                return this.Implementation.FirstDayOfWeekOverride;
            }
            set
            {
                this.Implementation.FirstDayOfWeekOverride = value;
            }
        }

        internal Infragistics.Scheduler.Core.Scheduler Implementation
        {
            get
            {
                // Assigned in every constructor, so reads after construction see the same core
                // instance for the view's lifetime.
                return this._implementation;
            }
        }

        object IWidgetExternalObject.InternalObject
        {
            get
            {
                // Exposes the core Scheduler to code that holds this view only through
                // IWidgetExternalObject.
                return this.Implementation;
            }
        }

        /// <summary>
        /// Gets or sets the maximum date this control can display.
        /// </summary>
        public System.DateTime MaximumDate
        {
            get
            {
                return this.Implementation.MaximumDate;
            }
            set
            {
                this.Implementation.MaximumDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum date this control can display.
        /// </summary>
        public System.DateTime MinimumDate
        {
            get
            {
                return this.Implementation.MinimumDate;
            }
            set
            {
                this.Implementation.MinimumDate = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the MonthViewAgendaPanel in the SchedulerView is visible when in MonthView mode.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewAgendaVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewAgendaVisibility);
            }
            set
            {
                this.Implementation.MonthViewAgendaVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewAppointmentFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewAppointmentFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewAppointmentFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 7 matches the fallback in the size getter below.
                this.Implementation.MonthViewAppointmentFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewAppointmentFontInfo, value, 7, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewAppointmentFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 7 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewAppointmentFontInfo, 7));
            }
            set
            {
                this.Implementation.MonthViewAppointmentFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewAppointmentFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewAppointmentFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 14 with a factor of 2 reads back as 7.
            this.Implementation.MonthViewAppointmentFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewAppointmentFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewAppointmentFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewAppointmentFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 7 matches the family and size accessors.
                this.Implementation.MonthViewAppointmentFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewAppointmentFontInfo, value, "Verdana", 7);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background inside the MonthView element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the day activity indicators within the day elements.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewDayActivityIndicatorBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayActivityIndicatorBrush);
            }
            set
            {
                this.Implementation.MonthViewDayActivityIndicatorBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewDayBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewDayBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets what type of content should be displayed within month view day elements.
        /// </summary>
        public global::Infragistics.Scheduler.Core.MonthViewDayContentDisplayMode MonthViewDayContentDisplayMode
        {
            get
            {
                return this.Implementation.MonthViewDayContentDisplayMode;
            }
            set
            {
                this.Implementation.MonthViewDayContentDisplayMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewDayFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewDayFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewDayFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 18 matches the fallback in the size getter below.
                this.Implementation.MonthViewDayFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewDayFontInfo, value, 18, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewDayFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 18 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewDayFontInfo, 18));
            }
            set
            {
                this.Implementation.MonthViewDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewDayFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewDayFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 54 with a factor of 3 reads back as 18.
            this.Implementation.MonthViewDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewDayFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewDayFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewDayFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 18 matches the family and size accessors.
                this.Implementation.MonthViewDayFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewDayFontInfo, value, "Verdana", 18);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the day of week header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewDayOfWeekHeaderBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayOfWeekHeaderBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewDayOfWeekHeaderBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewDayOfWeekHeaderFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewDayOfWeekHeaderFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 14 matches the fallback in the size getter below.
                this.Implementation.MonthViewDayOfWeekHeaderFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, value, 14, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewDayOfWeekHeaderFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 14 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, 14));
            }
            set
            {
                this.Implementation.MonthViewDayOfWeekHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewDayOfWeekHeaderFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 28 with a factor of 2 reads back as 14.
            this.Implementation.MonthViewDayOfWeekHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewDayOfWeekHeaderFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 14 matches the family and size accessors.
                this.Implementation.MonthViewDayOfWeekHeaderFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewDayOfWeekHeaderFontInfo, value, "Verdana", 14);
            }
        }

        /// <summary>
        /// Gets or sets the margin around each day of week header
        /// </summary>
        public global::Infragistics.Core.Graphics.Thickness MonthViewDayOfWeekHeaderMargin
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayOfWeekHeaderMargin);
            }
            set
            {
                this.Implementation.MonthViewDayOfWeekHeaderMargin = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the day of week header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewDayOfWeekHeaderTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayOfWeekHeaderTextBrush);
            }
            set
            {
                this.Implementation.MonthViewDayOfWeekHeaderTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility to be used for this element.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewDayOfWeekHeaderVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayOfWeekHeaderVisibility);
            }
            set
            {
                this.Implementation.MonthViewDayOfWeekHeaderVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewDayTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewDayTextBrush);
            }
            set
            {
                this.Implementation.MonthViewDayTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether this element is visible within the <see cref="T:Infragistics.Controls.Scheduler.MonthView"/>.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewHorizontalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewHorizontalSeparatorVisibility);
            }
            set
            {
                this.Implementation.MonthViewHorizontalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the spacing between one month and next. Only applies to MonthViewScrollMode.FreePanning.
        /// </summary>
        public int MonthViewInterMonthSpacing
        {
            get
            {
                return this.Implementation.MonthViewInterMonthSpacing;
            }
            set
            {
                this.Implementation.MonthViewInterMonthSpacing = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of leading day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewLeadingDayBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewLeadingDayBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewLeadingDayBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewLeadingDayFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewLeadingDayFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewLeadingDayFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 18 matches the fallback in the size getter below.
                this.Implementation.MonthViewLeadingDayFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewLeadingDayFontInfo, value, 18, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewLeadingDayFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 18 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewLeadingDayFontInfo, 18));
            }
            set
            {
                this.Implementation.MonthViewLeadingDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewLeadingDayFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewLeadingDayFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 36 with a factor of 2 reads back as 18.
            this.Implementation.MonthViewLeadingDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewLeadingDayFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewLeadingDayFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewLeadingDayFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 18 matches the family and size accessors.
                this.Implementation.MonthViewLeadingDayFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewLeadingDayFontInfo, value, "Verdana", 18);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of leading day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewLeadingDayTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewLeadingDayTextBrush);
            }
            set
            {
                this.Implementation.MonthViewLeadingDayTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility to be used for this element.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewLeadingDayVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewLeadingDayVisibility);
            }
            set
            {
                this.Implementation.MonthViewLeadingDayVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the month element within the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewNameBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNameBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewNameBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewNameFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewNameFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewNameFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 22 matches the fallback in the size getter below.
                this.Implementation.MonthViewNameFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewNameFontInfo, value, 22, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewNameFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 22 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewNameFontInfo, 22));
            }
            set
            {
                this.Implementation.MonthViewNameFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewNameFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewNameFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 44 with a factor of 2 reads back as 22.
            this.Implementation.MonthViewNameFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewNameFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewNameFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewNameFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 22 matches the family and size accessors.
                this.Implementation.MonthViewNameFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewNameFontInfo, value, "Verdana", 22);
            }
        }

        /// <summary>
        /// Gets or sets the margin around month navigation header name part of the MonthView.
        /// </summary>
        public global::Infragistics.Core.Graphics.Thickness MonthViewNameMargin
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNameMargin);
            }
            set
            {
                this.Implementation.MonthViewNameMargin = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is painted above and below the month element within the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewNameSeparatorLineBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNameSeparatorLineBrush);
            }
            set
            {
                this.Implementation.MonthViewNameSeparatorLineBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the month element within the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewNameTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNameTextBrush);
            }
            set
            {
                this.Implementation.MonthViewNameTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether this element is visible within the <see cref="T:Infragistics.Controls.Scheduler.MonthView"/>.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewNameVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNameVisibility);
            }
            set
            {
                this.Implementation.MonthViewNameVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewNavigationHeaderDateFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewNavigationHeaderDateFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewNavigationHeaderDateFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 22 matches the fallback in the size getter below.
                this.Implementation.MonthViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewNavigationHeaderDateFontInfo, value, 22, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewNavigationHeaderDateFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 22 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewNavigationHeaderDateFontInfo, 22));
            }
            set
            {
                this.Implementation.MonthViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewNavigationHeaderDateFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewNavigationHeaderDateFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 33 with a factor of 1.5 reads back as 22.
            this.Implementation.MonthViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewNavigationHeaderDateFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewNavigationHeaderDateFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewNavigationHeaderDateFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 22 matches the family and size accessors.
                this.Implementation.MonthViewNavigationHeaderDateFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewNavigationHeaderDateFontInfo, value, "Verdana", 22);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the date element within the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewNavigationHeaderDateTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewNavigationHeaderDateTextBrush);
            }
            set
            {
                this.Implementation.MonthViewNavigationHeaderDateTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether the MonthView element scrolls vertically or horizontally.
        /// </summary>
        public global::Infragistics.Scheduler.Core.SchedulerViewScrollDirection MonthViewScrollDirection
        {
            get
            {
                return this.Implementation.MonthViewScrollDirection;
            }
            set
            {
                this.Implementation.MonthViewScrollDirection = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the selected day.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewSelectedDayBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewSelectedDayBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewSelectedDayBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the selected day.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewSelectedDayTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewSelectedDayTextBrush);
            }
            set
            {
                this.Implementation.MonthViewSelectedDayTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the lines between days in each row within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewSeparatorLineBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewSeparatorLineBrush);
            }
            set
            {
                this.Implementation.MonthViewSeparatorLineBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the day element corresponding to the
        /// current date as reported by the system clock.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewTodayHighlightBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewTodayHighlightBrush);
            }
            set
            {
                this.Implementation.MonthViewTodayHighlightBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of the day element corresponding to the
        /// date as reported by the system clock.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewTodayTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewTodayTextBrush);
            }
            set
            {
                this.Implementation.MonthViewTodayTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of trailing day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewTrailingDayBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewTrailingDayBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewTrailingDayBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewTrailingDayFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewTrailingDayFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewTrailingDayFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 18 matches the fallback in the size getter below.
                this.Implementation.MonthViewTrailingDayFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewTrailingDayFontInfo, value, 18, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewTrailingDayFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 18 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewTrailingDayFontInfo, 18));
            }
            set
            {
                this.Implementation.MonthViewTrailingDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewTrailingDayFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewTrailingDayFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 27 with a factor of 1.5 reads back as 18.
            this.Implementation.MonthViewTrailingDayFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewTrailingDayFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewTrailingDayFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewTrailingDayFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 18 matches the family and size accessors.
                this.Implementation.MonthViewTrailingDayFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewTrailingDayFontInfo, value, "Verdana", 18);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of trailing day elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewTrailingDayTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewTrailingDayTextBrush);
            }
            set
            {
                this.Implementation.MonthViewTrailingDayTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility to be used for this element.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewTrailingDayVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewTrailingDayVisibility);
            }
            set
            {
                this.Implementation.MonthViewTrailingDayVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether this element is visible within the <see cref="T:Infragistics.Controls.Scheduler.MonthView"/>.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewVerticalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewVerticalSeparatorVisibility);
            }
            set
            {
                this.Implementation.MonthViewVerticalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of week number elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewWeekNumberBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewWeekNumberBackgroundBrush);
            }
            set
            {
                this.Implementation.MonthViewWeekNumberBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string MonthViewWeekNumberFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // MonthViewWeekNumberFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.MonthViewWeekNumberFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 12 matches the fallback in the size getter below.
                this.Implementation.MonthViewWeekNumberFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.MonthViewWeekNumberFontInfo, value, 12, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double MonthViewWeekNumberFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 12 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.MonthViewWeekNumberFontInfo, 12));
            }
            set
            {
                this.Implementation.MonthViewWeekNumberFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewWeekNumberFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetMonthViewWeekNumberFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 36 with a factor of 3 reads back as 12.
            this.Implementation.MonthViewWeekNumberFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.MonthViewWeekNumberFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle MonthViewWeekNumberFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.MonthViewWeekNumberFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 12 matches the family and size accessors.
                this.Implementation.MonthViewWeekNumberFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.MonthViewWeekNumberFontInfo, value, "Verdana", 12);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of week number elements within this element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush MonthViewWeekNumberTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewWeekNumberTextBrush);
            }
            set
            {
                this.Implementation.MonthViewWeekNumberTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility to be used for this element.
        /// </summary>
        public global::Infragistics.Core.Visibility MonthViewWeekNumberVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.MonthViewWeekNumberVisibility);
            }
            set
            {
                this.Implementation.MonthViewWeekNumberVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush NavigationHeaderBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.NavigationHeaderBackgroundBrush);
            }
            set
            {
                this.Implementation.NavigationHeaderBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is painted above and below the navigation header.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush NavigationHeaderBorderBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.NavigationHeaderBorderBrush);
            }
            set
            {
                this.Implementation.NavigationHeaderBorderBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether the navigation header is visible.
        /// </summary>
        public global::Infragistics.Core.Visibility NavigationHeaderVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.NavigationHeaderVisibility);
            }
            set
            {
                this.Implementation.NavigationHeaderVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of resource header elements.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush ResourceHeaderBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.ResourceHeaderBackgroundBrush);
            }
            set
            {
                this.Implementation.ResourceHeaderBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string ResourceHeaderFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // ResourceHeaderFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.ResourceHeaderFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 12 matches the fallback in the size getter below.
                this.Implementation.ResourceHeaderFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.ResourceHeaderFontInfo, value, 12, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double ResourceHeaderFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 12 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.ResourceHeaderFontInfo, 12));
            }
            set
            {
                this.Implementation.ResourceHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.ResourceHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetResourceHeaderFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 18 with a factor of 1.5 reads back as 12.
            this.Implementation.ResourceHeaderFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.ResourceHeaderFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle ResourceHeaderFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.ResourceHeaderFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 12 matches the family and size accessors.
                this.Implementation.ResourceHeaderFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.ResourceHeaderFontInfo, value, "Verdana", 12);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of ordinal day element resource headers
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush ResourceHeaderTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.ResourceHeaderTextBrush);
            }
            set
            {
                this.Implementation.ResourceHeaderTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the selected appointment
        /// </summary>
        public global::Infragistics.Scheduler.Appointment SelectedAppointment
        {
            get
            {
                return this.Implementation.SelectedAppointment;
            }
            set
            {
                this.Implementation.SelectedAppointment = value;
            }
        }

        /// <summary>
        /// Gets or sets the selected date
        /// The value is midnight of the selected day, but when used in context of Day View or Week View, it is adjusted further, if necessary, to be the start of the first visible time slot.
        /// </summary>
        public System.DateTime SelectedDate
        {
            get
            {
                return this.Implementation.SelectedDate;
            }
            set
            {
                this.Implementation.SelectedDate = value;
            }
        }

        /// <summary>
        /// Gets the selected time range
        /// </summary>
        public global::Infragistics.Scheduler.TimeRange SelectedTimeRange
        {
            // Read-only here. Its core name is still relayed as a property change by
            // OnImplementation_PropertyChanged.
            get
            {
                return this.Implementation.SelectedTimeRange;
            }
        }

        /// <summary>
        /// Gets or sets the format to use when presenting times in the Scheduler
        /// </summary>
        public global::Infragistics.Scheduler.Core.TimeFormat TimeFormat
        {
            get
            {
                return this.Implementation.TimeFormat;
            }
            set
            {
                this.Implementation.TimeFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the day elements containing the time slots.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotDescriptorBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotDescriptorBackgroundBrush);
            }
            set
            {
                this.Implementation.TimeSlotDescriptorBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the font name for this element.
        /// </summary>
        public string TimeSlotDescriptorFontFamily
        {
            get
            {
                // Same fallback family literal as the size and style accessors of
                // TimeSlotDescriptorFontInfo.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.TimeSlotDescriptorFontInfo, "Verdana");
            }
            set
            {
                // Only the family is replaced; 12 matches the fallback in the size getter below.
                this.Implementation.TimeSlotDescriptorFontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.TimeSlotDescriptorFontInfo, value, 12, TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Gets or sets the font size used for this element.
        /// </summary>
        public double TimeSlotDescriptorFontSize
        {
            get
            {
                // Stored pixels are converted to sp on read. The 12 fallback is treated the same
                // way.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TimeSlotDescriptorFontInfo, 12));
            }
            set
            {
                this.Implementation.TimeSlotDescriptorFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.TimeSlotDescriptorFontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Sets the font size used for this element.
        /// </summary>
        /// <param name="unit">The complex unit of the supplied value.</param>
        /// <param name="value">The font size in the supplied unit.</param>
        public void SetTimeSlotDescriptorFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Converts from the caller's unit; the FontSize property still reads sp. Example: Px
            // 24 with a factor of 2 reads back as 12.
            this.Implementation.TimeSlotDescriptorFontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.TimeSlotDescriptorFontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }

        /// <summary>
        /// Gets or sets the style (bold, italic, etc.) to use for the font of this element.
        /// </summary>
        public Android.Graphics.TypefaceStyle TimeSlotDescriptorFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.TimeSlotDescriptorFontInfo, TypefaceStyle.Normal);
            }
            set
            {
                // Only the style changes; 12 matches the family and size accessors.
                this.Implementation.TimeSlotDescriptorFontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.TimeSlotDescriptorFontInfo, value, "Verdana", 12);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the text of time slot descriptor labels.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotDescriptorTextBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotDescriptorTextBrush);
            }
            set
            {
                this.Implementation.TimeSlotDescriptorTextBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the amount of time in each formatted TimeSlot
        /// </summary>
        public global::Infragistics.Scheduler.Core.TimeSlotInterval TimeSlotInterval
        {
            get
            {
                return this.Implementation.TimeSlotInterval;
            }
            set
            {
                this.Implementation.TimeSlotInterval = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint major horizontal separator lines within the current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotMajorHorizontalSeparatorBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMajorHorizontalSeparatorBrush);
            }
            set
            {
                this.Implementation.TimeSlotMajorHorizontalSeparatorBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether major horizontal separator lines are visible within the current day element.
        /// </summary>
        public global::Infragistics.Core.Visibility TimeSlotMajorHorizontalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMajorHorizontalSeparatorVisibility);
            }
            set
            {
                this.Implementation.TimeSlotMajorHorizontalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint major vertical separator lines within the current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotMajorVerticalSeparatorBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMajorVerticalSeparatorBrush);
            }
            set
            {
                this.Implementation.TimeSlotMajorVerticalSeparatorBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether major vertical separator lines are visible within the current day element.
        /// </summary>
        public global::Infragistics.Core.Visibility TimeSlotMajorVerticalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMajorVerticalSeparatorVisibility);
            }
            set
            {
                this.Implementation.TimeSlotMajorVerticalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint minor horizontal separator lines within the current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotMinorHorizontalSeparatorBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMinorHorizontalSeparatorBrush);
            }
            set
            {
                this.Implementation.TimeSlotMinorHorizontalSeparatorBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether minor horizontal separator lines are visible within the current day element.
        /// </summary>
        public global::Infragistics.Core.Visibility TimeSlotMinorHorizontalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMinorHorizontalSeparatorVisibility);
            }
            set
            {
                this.Implementation.TimeSlotMinorHorizontalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint minor vertical separator lines within the current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotMinorVerticalSeparatorBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMinorVerticalSeparatorBrush);
            }
            set
            {
                this.Implementation.TimeSlotMinorVerticalSeparatorBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets whether minor vertical separator lines are visible within the current day element.
        /// </summary>
        public global::Infragistics.Core.Visibility TimeSlotMinorVerticalSeparatorVisibility
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotMinorVerticalSeparatorVisibility);
            }
            set
            {
                this.Implementation.TimeSlotMinorVerticalSeparatorVisibility = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the non-working hours within the
        /// current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotNonWorkingHourBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotNonWorkingHourBackgroundBrush);
            }
            set
            {
                this.Implementation.TimeSlotNonWorkingHourBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the selected time slot of the current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotSelectedBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotSelectedBackgroundBrush);
            }
            set
            {
                this.Implementation.TimeSlotSelectedBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the working hours within the
        /// current day element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush TimeSlotWorkingHourBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.TimeSlotWorkingHourBackgroundBrush);
            }
            set
            {
                this.Implementation.TimeSlotWorkingHourBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the primary view mode used when <see cref="P:Infragistics.Controls.Scheduler.SchedulerView.ViewSplitOrientationMode"/>
        /// is <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode.Manual"/>.
        /// </summary>
        public global::Infragistics.Scheduler.Core.SchedulerViewMode ViewMode
        {
            get
            {
                return this.Implementation.ViewMode;
            }
            set
            {
                this.Implementation.ViewMode = value;
            }
        }

        /// <summary>
        /// Gets or sets how the panels will be oriented when secondary views are displayed
        /// and <see cref="P:Infragistics.Scheduler.Core.Scheduler.ViewSplitOrientationMode"/>
        /// is <see cref="Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode.Manual"/>.
        /// </summary>
        public global::Infragistics.Scheduler.Core.SchedulerViewSplitOrientation ViewSplitOrientation
        {
            get
            {
                return this.Implementation.ViewSplitOrientation;
            }
            set
            {
                this.Implementation.ViewSplitOrientation = value;
            }
        }

        /// <summary>
        /// Gets or sets if the presence of secondary view modes, along with the visibility (i.e. docking edge) of
        /// the two view panels should be managed automatically.
        /// </summary>
        public global::Infragistics.Scheduler.Core.SchedulerViewSplitOrientationMode ViewSplitOrientationMode
        {
            get
            {
                return this.Implementation.ViewSplitOrientationMode;
            }
            set
            {
                this.Implementation.ViewSplitOrientationMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the brush that is used to paint the background of the <see cref="T:Infragistics.Controls.Scheduler.WeekView"/> element.
        /// </summary>
        public global::Infragistics.Core.Graphics.Brush WeekViewBackgroundBrush
        {
            get
            {
                return global::Infragistics.Core.APIConverter.Convert(this.Implementation.WeekViewBackgroundBrush);
            }
            set
            {
                this.Implementation.WeekViewBackgroundBrush = global::Infragistics.Core.APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Gets or sets the the layout behavior of the <see cref="T:Infragistics.Controls.Scheduler.WeekView"/>.
        /// </summary>
        /// <remarks>
        /// If set to RollingDate, any selected date in the SchedulerView will serve as the first element in the first week of the displayed month. This
        /// allows users to see weeks that cross month boundries. This however means that they can look at May for example, and see
        /// the the first day is in fact April 30, or the last day is in fact June 2. In this case, we display in light grey the additional
        /// days to make it clear that these days are not an official part of the month, and we show the date of the first day of the month
        /// in the navigation header of the new month we are displaying, so the user could easily tell what month is being displayed if the
        /// day elements were displaying a non 1st day of the month.
        /// </remarks>
        public global::Infragistics.Scheduler.Core.WeekViewDisplayMode WeekViewDisplayMode
        {
            get
            {
                return this.Implementation.WeekViewDisplayMode;
            }
            set
            {
                this.Implementation.WeekViewDisplayMode = value;
            }
        }

        /// <summary>
        /// Gets or sets whether working hours should be highlighted in the display.
        /// </summary>
        public global::Infragistics.Scheduler.Core.WorkingHoursDisplayMode WorkingHoursDisplayMode
        {
            get
            {
                return this.Implementation.WorkingHoursDisplayMode;
            }
            set
            {
                this.Implementation.WorkingHoursDisplayMode = value;
            }
        }

        /// <summary>
        /// Called from constructors, so an override runs before a derived constructor's body; it
        /// must return a new, non-null Scheduler.
        /// </summary>
        internal virtual Infragistics.Scheduler.Core.Scheduler CreateImplementationInstance()
        {
            return new Infragistics.Scheduler.Core.Scheduler();
        }

        /// <summary>
        /// A readonly field may be passed by ref only from a constructor of its class, which is why
        /// every constructor assigns _implementation through this method.
        /// </summary>
        private void CtorImpl(ref Infragistics.Scheduler.Core.Scheduler implMember, Infragistics.Scheduler.Core.Scheduler implValue)
        {
            implMember = implValue;
            // Gives the core a back-reference to this view.
            implMember.ExternalObject = this;
            // implMember aliases _implementation through ref, so this reads the value just
            // assigned.
            INotifyPropertyChanged inpc = _implementation as INotifyPropertyChanged;
            if (inpc != null)
            {
                // Relays every core property change through OnImplementation_PropertyChanged,
                // which maps core names to public ones.
                inpc.PropertyChanged += OnImplementation_PropertyChangedImpl;
            }
        }

        /// <summary>
        /// Scrolls the scheduler within the current view such that the specified date will be visible in <see cref="T:Infragistics.Controls.Scheduler.AgendaView"/>.
        /// </summary>
        /// <param name="date">The date to ensure visible.</param>
        /// <param name="animated">If true, scrolling will be animated over time, otherwise it will occur immediately.</param>
        /// <param name="scrollDayToTop">If true, scroll the date as far to the top of agenda view as possible. If false,
        /// determines the minimum scroll necessary to make the date visible.</param>
        /// <remarks>
        /// If the date elements are not generated, this method will do nothing and return false.
        /// </remarks>
        /// <returns>True if the ensure was successful, false if it did not happen because the date elements are not generated.</returns>
        public bool EnsureDayVisibleInAgendaView(System.DateTime date, bool animated= false, bool scrollDayToTop= true)
        {
            return this.Implementation.EnsureDayVisibleInAgendaView(date, animated, scrollDayToTop);
        }

        /// <summary>
        /// Scrolls the scheduler within the current view such that the specified date will be visible in <see cref="T:Infragistics.Controls.Scheduler.DayView"/> or <see cref="T:Infragistics.Controls.Scheduler.WeekView"/>.
        /// </summary>
        /// <param name="date">The date to ensure visible.</param>
        /// <param name="animated">If true, scrolling will be animated over time, otherwise it will occur immediately.</param>
        /// <remarks>If the date elements are not generated, this method will do nothing and return false.</remarks>
        /// <returns>True if the ensure was successful, false if it did not happen because the date elements are not generated.</returns>
        public bool EnsureDayVisibleInDayOrWeekView(System.DateTime date, bool animated= false)
        {
            return this.Implementation.EnsureDayVisibleInDayOrWeekView(date, animated);
        }

        /// <summary>
        /// Scrolls the scheduler within <see cref="T:Infragistics.Controls.Scheduler.MonthView"/> scrolling vertically such that the 
        /// date's row will be fully visible.
        /// </summary>
        /// <param name="date">The date to ensure visible.</param>
        /// <param name="animated">If true, scrolling will be animated over time, otherwise it will occur immediately.</param>
        /// <remarks>If the date elements are not generated, this method will do nothing and return false.</remarks>
        /// <returns>True if the ensure was successful, false if it did not happen because the date elements are not generated.</returns>
        public bool EnsureDayVisibleInMonthView(System.DateTime date, bool animated= false)
        {
            return this.Implementation.EnsureDayVisibleInMonthView(date, animated);
        }

        /// <summary>
        /// Scrolls the scheduler within the current view such that the specified month will be visible in the <see cref="T:Infragistics.Controls.Scheduler.MonthView"/>.
        /// </summary>
        /// <param name="date">The date to ensure visible.</param>
        /// <param name="animated">If true, scrolling will be animated over time, otherwise it will occur immediately.</param>
        /// <remarks>If the date elements are not generated, this method will do nothing and return false.</remarks>
        /// <returns>True if the ensure was successful, false if it did not happen because the date elements are not generated.</returns>
        public bool EnsureMonthVisibleInMonthView(System.DateTime date, bool animated= false)
        {
            return this.Implementation.EnsureMonthVisibleInMonthView(date, animated);
        }

        /// <summary>
        /// Returns export information describing the visual model (visible elements) and viewport for all visible
        /// view modes currently exported.
        /// </summary>
        /// <returns>Object that encapsulates all mode data exported and the size of the export.</returns>
        public Infragistics.Scheduler.Core.VisualModelExport ExportVisualModel()
        {
            return this.Implementation.ExportVisualModel();
        }

        /// <summary>
        /// Returns export information describing the visual model (visible elements) and viewport for the specified view mode(s).
        /// </summary>
        /// <param name="viewMode">The view mode(s) to export.</param>
        /// <returns>Object that encapsulates data for the exported mode, measured size and viewport bounds.</returns>
        public Infragistics.Scheduler.Core.VisualModelExport ExportVisualModel(Infragistics.Scheduler.Core.SchedulerViewMode viewMode)
        {
            return this.Implementation.ExportVisualModel(viewMode);
        }

        /// <summary>
        /// Exports the visual model as a JSON string (instead of the VisualModelExport/VisualModelExportMode structures).
        /// </summary>
        /// <returns>A JSON string encapsulating the export.</returns>
        public string ExportVisualModelSerialized()
        {
            return this.Implementation.ExportVisualModelSerialized();
        }

        /// <summary>
        /// Exports the visual model as a JSON string (instead of the VisualModelExport/VisualModelExportMode structures).
        /// </summary>
        /// <param name="viewMode">The view mode(s) to export.</param>
        /// <returns>A JSON string encapsulating the export.</returns>
        public string ExportVisualModelSerialized(Infragistics.Scheduler.Core.SchedulerViewMode viewMode)
        {
            return this.Implementation.ExportVisualModelSerialized(viewMode);
        }

        /// <summary>
        /// Returns whether the specified time is within the working hours of the specified resource.
        /// </summary>
        /// <param name="time">The time to check.</param>
        /// <param name="resource">The resource whose working hours should be used. If null, the first resource is used.</param>
        /// <returns>True if the time is within working hours of the resource, false otherwise.</returns>
        public bool GetIsTimeInWorkingHourRange(System.TimeSpan time, Infragistics.Scheduler.ScheduleResource resource= null)
        {
            return this.Implementation.GetIsTimeInWorkingHourRange(time, resource);
        }

        /// <summary>
        /// Runs last in every constructor, after _implementation is set, because building the
        /// scrolling views reads the core's ViewModeManager.
        /// </summary>
        private void OnCreateImplementation()
        {
            this.CreateScrollingViews();
        }

        private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Translates a core property name into the public names raised on PropertyChanged.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            OnImplementation_PropertyChangedInternal(propertyName);

            // A null or empty name is raised as "", the usual INotifyPropertyChanged signal that
            // every property may have changed.
            if (string.IsNullOrEmpty(propertyName))
            {
                OnPropertyChanged("");
                return;
            }

            switch (propertyName)
            {
                // Each core FontInfo backs three public properties, so one core change is raised
                // as the family, size and style names.
                case "AgendaViewAppointmentEndTimeFontInfo":
                    OnPropertyChanged("AgendaViewAppointmentEndTimeFontFamily");
                    OnPropertyChanged("AgendaViewAppointmentEndTimeFontSize");
                    OnPropertyChanged("AgendaViewAppointmentEndTimeFontStyle");
                    break;
                case "AgendaViewAppointmentLocationFontInfo":
                    OnPropertyChanged("AgendaViewAppointmentLocationFontFamily");
                    OnPropertyChanged("AgendaViewAppointmentLocationFontSize");
                    OnPropertyChanged("AgendaViewAppointmentLocationFontStyle");
                    break;
                case "AgendaViewAppointmentStartTimeFontInfo":
                    OnPropertyChanged("AgendaViewAppointmentStartTimeFontFamily");
                    OnPropertyChanged("AgendaViewAppointmentStartTimeFontSize");
                    OnPropertyChanged("AgendaViewAppointmentStartTimeFontStyle");
                    break;
                case "AgendaViewAppointmentSubjectFontInfo":
                    OnPropertyChanged("AgendaViewAppointmentSubjectFontFamily");
                    OnPropertyChanged("AgendaViewAppointmentSubjectFontSize");
                    OnPropertyChanged("AgendaViewAppointmentSubjectFontStyle");
                    break;
                case "AgendaViewDayHeaderFontInfo":
                    OnPropertyChanged("AgendaViewDayHeaderFontFamily");
                    OnPropertyChanged("AgendaViewDayHeaderFontSize");
                    OnPropertyChanged("AgendaViewDayHeaderFontStyle");
                    break;
                case "AgendaViewMessageFontInfo":
                    OnPropertyChanged("AgendaViewMessageFontFamily");
                    OnPropertyChanged("AgendaViewMessageFontSize");
                    OnPropertyChanged("AgendaViewMessageFontStyle");
                    break;
                case "AllDayEventFontInfo":
                    OnPropertyChanged("AllDayEventFontFamily");
                    OnPropertyChanged("AllDayEventFontSize");
                    OnPropertyChanged("AllDayEventFontStyle");
                    break;
                case "DayHeaderFontInfo":
                    OnPropertyChanged("DayHeaderFontFamily");
                    OnPropertyChanged("DayHeaderFontSize");
                    OnPropertyChanged("DayHeaderFontStyle");
                    break;
                case "DayViewAppointmentLocationFontInfo":
                    OnPropertyChanged("DayViewAppointmentLocationFontFamily");
                    OnPropertyChanged("DayViewAppointmentLocationFontSize");
                    OnPropertyChanged("DayViewAppointmentLocationFontStyle");
                    break;
                case "DayViewAppointmentSubjectFontInfo":
                    OnPropertyChanged("DayViewAppointmentSubjectFontFamily");
                    OnPropertyChanged("DayViewAppointmentSubjectFontSize");
                    OnPropertyChanged("DayViewAppointmentSubjectFontStyle");
                    break;
                case "DayViewNavigationHeaderDateFontInfo":
                    OnPropertyChanged("DayViewNavigationHeaderDateFontFamily");
                    OnPropertyChanged("DayViewNavigationHeaderDateFontSize");
                    OnPropertyChanged("DayViewNavigationHeaderDateFontStyle");
                    break;
                case "MonthViewAppointmentFontInfo":
                    OnPropertyChanged("MonthViewAppointmentFontFamily");
                    OnPropertyChanged("MonthViewAppointmentFontSize");
                    OnPropertyChanged("MonthViewAppointmentFontStyle");
                    break;
                case "MonthViewDayFontInfo":
                    OnPropertyChanged("MonthViewDayFontFamily");
                    OnPropertyChanged("MonthViewDayFontSize");
                    OnPropertyChanged("MonthViewDayFontStyle");
                    break;
                case "MonthViewDayOfWeekHeaderFontInfo":
                    OnPropertyChanged("MonthViewDayOfWeekHeaderFontFamily");
                    OnPropertyChanged("MonthViewDayOfWeekHeaderFontSize");
                    OnPropertyChanged("MonthViewDayOfWeekHeaderFontStyle");
                    break;
                case "MonthViewLeadingDayFontInfo":
                    OnPropertyChanged("MonthViewLeadingDayFontFamily");
                    OnPropertyChanged("MonthViewLeadingDayFontSize");
                    OnPropertyChanged("MonthViewLeadingDayFontStyle");
                    break;
                case "MonthViewNameFontInfo":
                    OnPropertyChanged("MonthViewNameFontFamily");
                    OnPropertyChanged("MonthViewNameFontSize");
                    OnPropertyChanged("MonthViewNameFontStyle");
                    break;
                case "MonthViewNavigationHeaderDateFontInfo":
                    OnPropertyChanged("MonthViewNavigationHeaderDateFontFamily");
                    OnPropertyChanged("MonthViewNavigationHeaderDateFontSize");
                    OnPropertyChanged("MonthViewNavigationHeaderDateFontStyle");
                    break;
                case "MonthViewTrailingDayFontInfo":
                    OnPropertyChanged("MonthViewTrailingDayFontFamily");
                    OnPropertyChanged("MonthViewTrailingDayFontSize");
                    OnPropertyChanged("MonthViewTrailingDayFontStyle");
                    break;
                case "MonthViewWeekNumberFontInfo":
                    OnPropertyChanged("MonthViewWeekNumberFontFamily");
                    OnPropertyChanged("MonthViewWeekNumberFontSize");
                    OnPropertyChanged("MonthViewWeekNumberFontStyle");
                    break;
                case "ResourceHeaderFontInfo":
                    OnPropertyChanged("ResourceHeaderFontFamily");
                    OnPropertyChanged("ResourceHeaderFontSize");
                    OnPropertyChanged("ResourceHeaderFontStyle");
                    break;
                case "TimeSlotDescriptorFontInfo":
                    OnPropertyChanged("TimeSlotDescriptorFontFamily");
                    OnPropertyChanged("TimeSlotDescriptorFontSize");
                    OnPropertyChanged("TimeSlotDescriptorFontStyle");
                    break;
                // These core names match public properties one to one and are raised unchanged.
                // Any name not listed in this switch raises nothing, so a new public wrapper
                // property needs its core name added here.
                case "ActivityGroupingMode":
                case "AgendaViewAppointmentEndTimeBackgroundBrush":
                case "AgendaViewAppointmentEndTimeSelectedBackgroundBrush":
                case "AgendaViewAppointmentEndTimeSelectedTextBrush":
                case "AgendaViewAppointmentEndTimeTextBrush":
                case "AgendaViewAppointmentLocationBackgroundBrush":
                case "AgendaViewAppointmentLocationSelectedBackgroundBrush":
                case "AgendaViewAppointmentLocationSelectedTextBrush":
                case "AgendaViewAppointmentLocationTextBrush":
                case "AgendaViewAppointmentMargin":
                case "AgendaViewAppointmentScope":
                case "AgendaViewAppointmentSeparatorLineBrush":
                case "AgendaViewAppointmentStartTimeBackgroundBrush":
                case "AgendaViewAppointmentStartTimeSelectedBackgroundBrush":
                case "AgendaViewAppointmentStartTimeSelectedTextBrush":
                case "AgendaViewAppointmentStartTimeTextBrush":
                case "AgendaViewAppointmentSubjectBackgroundBrush":
                case "AgendaViewAppointmentSubjectSelectedBackgroundBrush":
                case "AgendaViewAppointmentSubjectSelectedTextBrush":
                case "AgendaViewAppointmentSubjectTextBrush":
                case "AgendaViewBackgroundBrush":
                case "AgendaViewDayHeaderBackgroundBrush":
                case "AgendaViewDayHeaderMargin":
                case "AgendaViewDayHeaderSeparatorLineBrush":
                case "AgendaViewDayHeaderTextBrush":
                case "AgendaViewInterDaySpacing":
                case "AgendaViewMaximumDate":
                case "AgendaViewMessageTextBrush":
                case "AgendaViewMinimumDate":
                case "AllDayEventAreaBackgroundBrush":
                case "AllDayEventAreaVisibility":
                case "AllDayEventBackgroundBrush":
                case "AllDayEventTextBrush":
                case "DataSource":
                case "DayHeaderBackgroundBrush":
                case "DayHeaderTextBrush":
                case "DaysOfWeekSettings":
                case "DayViewAppointmentBackgroundBrush":
                case "DayViewAppointmentLocationBackgroundBrush":
                case "DayViewAppointmentLocationTextBrush":
                case "DayViewAppointmentSubjectBackgroundBrush":
                case "DayViewAppointmentSubjectTextBrush":
                case "DayViewBackgroundBrush":
                case "DayViewNavigationHeaderDateTextBrush":
                case "DayViewNumberOfDays":
                case "FirstDayOfWeekOverride":
                case "MaximumDate":
                case "MinimumDate":
                case "MonthViewAgendaVisibility":
                case "MonthViewBackgroundBrush":
                case "MonthViewDayActivityIndicatorBrush":
                case "MonthViewDayBackgroundBrush":
                case "MonthViewDayContentDisplayMode":
                case "MonthViewDayOfWeekHeaderBackgroundBrush":
                case "MonthViewDayOfWeekHeaderMargin":
                case "MonthViewDayOfWeekHeaderTextBrush":
                case "MonthViewDayOfWeekHeaderVisibility":
                case "MonthViewDayTextBrush":
                case "MonthViewHorizontalSeparatorVisibility":
                case "MonthViewInterMonthSpacing":
                case "MonthViewLeadingDayBackgroundBrush":
                case "MonthViewLeadingDayTextBrush":
                case "MonthViewLeadingDayVisibility":
                case "MonthViewNameBackgroundBrush":
                case "MonthViewNameMargin":
                case "MonthViewNameSeparatorLineBrush":
                case "MonthViewNameTextBrush":
                case "MonthViewNameVisibility":
                case "MonthViewNavigationHeaderDateTextBrush":
                case "MonthViewScrollDirection":
                case "MonthViewSelectedDayBackgroundBrush":
                case "MonthViewSelectedDayTextBrush":
                case "MonthViewSeparatorLineBrush":
                case "MonthViewTodayHighlightBrush":
                case "MonthViewTodayTextBrush":
                case "MonthViewTrailingDayBackgroundBrush":
                case "MonthViewTrailingDayTextBrush":
                case "MonthViewTrailingDayVisibility":
                case "MonthViewVerticalSeparatorVisibility":
                case "MonthViewWeekNumberBackgroundBrush":
                case "MonthViewWeekNumberTextBrush":
                case "MonthViewWeekNumberVisibility":
                case "NavigationHeaderBackgroundBrush":
                case "NavigationHeaderBorderBrush":
                case "NavigationHeaderVisibility":
                case "ResourceHeaderBackgroundBrush":
                case "ResourceHeaderTextBrush":
                case "SelectedAppointment":
                case "SelectedDate":
                case "SelectedTimeRange":
                case "TimeFormat":
                case "TimeSlotDescriptorBackgroundBrush":
                case "TimeSlotDescriptorTextBrush":
                case "TimeSlotInterval":
                case "TimeSlotMajorHorizontalSeparatorBrush":
                case "TimeSlotMajorHorizontalSeparatorVisibility":
                case "TimeSlotMajorVerticalSeparatorBrush":
                case "TimeSlotMajorVerticalSeparatorVisibility":
                case "TimeSlotMinorHorizontalSeparatorBrush":
                case "TimeSlotMinorHorizontalSeparatorVisibility":
                case "TimeSlotMinorVerticalSeparatorBrush":
                case "TimeSlotMinorVerticalSeparatorVisibility":
                case "TimeSlotNonWorkingHourBackgroundBrush":
                case "TimeSlotSelectedBackgroundBrush":
                case "TimeSlotWorkingHourBackgroundBrush":
                case "ViewMode":
                case "ViewSplitOrientation":
                case "ViewSplitOrientationMode":
                case "WeekViewBackgroundBrush":
                case "WeekViewDisplayMode":
                case "WorkingHoursDisplayMode":
                    OnPropertyChanged(propertyName);
                    break;
            }
        }

        private void OnImplementation_PropertyChangedInternal(string propertyName)
        {
        }

        /// <summary>
        /// When implemented by a class, raises the PropertyChanged event for the specified property.
        /// </summary>
        /// <param name="propertyName">The name of the property that has changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copied to a local so a handler removed between the check and the call cannot leave a
            // null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Calling Refresh causes the control to re-layout the visible elements and repaint the control. At times
        /// the <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> may not be able to determine if the elements need to be updated. For example, in MonthView mode, in
        /// <see cref="P:Infragistics.Controls.Scheduler.SchedulerView.ScrollDirection"/> with <see cref="P:Infragistics.Controls.Scheduler.DaysOfWeekSettings.BusinessDayStart"/>
        /// updated, the <see cref="T:Infragistics.Controls.Scheduler.MonthView"/> will not know that it should update the elements it is currently displaying
        /// and so this method can be called to force the refresh.
        /// </summary>
        public void Refresh()
        {
            this.Implementation.Refresh();
        }

        /// <summary>
        /// <p class="body">Call this method to suspend the refreshing of <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> control while performing the specified action. 
        /// At the end of the action method, refreshing will resume as usual. Embedding SuspendRefreshAndPerformAction core inside of another suspend/resume core is supported.</p>
        /// </summary>
        /// <param name="action">The action to perform.</param>
        /// <remarks>The <see cref="M:Infragistics.Controls.Scheduler.SchedulerView.SuspendRefreshAndPerformAction(System.Action)"/> method is optimized for the case when the duration doesn't exceed one second
        /// (1000 millisceonds). Performing a time consuming operations such as network I/O or time consuming computations from an action is
        /// strongly discouraged since suspending refresh pass for a long period of time may cause pass up of key input events and could have an
        /// undesirable impact on the end user experience.</remarks>
        public void SuspendRefreshAndPerformAction(System.Action action)
        {
            this.Implementation.SuspendRefreshAndPerformAction(action);
        }

        /// <summary>
        /// Maps the core event args to their public wrapper and casts it. A wrapper of another type
        /// would throw InvalidCastException.
        /// </summary>
        private void OnAppointmentClicked(object sender, Infragistics.Scheduler.Core.AppointmentClickedEventArgs e)
        {
            OnAppointmentClicked((global::Infragistics.Controls.Scheduler.AppointmentClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Invoked after appointment, day, time slot, month header, day of work header, or week number tap directly on the appointment element. Use the <see cref="P:Infragistics.Controls.Scheduler.SchedulerEventArgs.CellRole"/> property to determine what element was clicked.
        /// </summary>
        protected virtual void OnAppointmentClicked(global::Infragistics.Controls.Scheduler.AppointmentClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.AppointmentClickedEventHandler handler = this._appointmentClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Invoked after appointment, day, time slot, month header, day of work header, or week number tap directly on the appointment element. Use the <see cref="P:Infragistics.Controls.Scheduler.SchedulerEventArgs.CellRole"/> property to determine what element was clicked.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.AppointmentClickedEventHandler AppointmentClicked
        {
            // Attaches to the core event only when the first handler arrives, so the core holds at
            // most one subscription for this view. Example: add A hooks, add B adds nothing,
            // remove A keeps the hook, remove B unhooks.
            add
            {
                global::Infragistics.Controls.Scheduler.AppointmentClickedEventHandler prev = this._appointmentClicked;
                this._appointmentClicked += value;
                if (this._appointmentClicked != null && prev == null)
                {
                    this.Implementation.AppointmentClicked += this.OnAppointmentClicked;
                }
                // The core is told on every add and remove, not only when the hook changes.
                this.Implementation.OnEventChanged("AppointmentClicked");
            }
            // Detaches from the core only when the last handler leaves. Removing a handler that
            // was never added leaves the chain and the hook unchanged.
            remove
            {
                global::Infragistics.Controls.Scheduler.AppointmentClickedEventHandler prev = this._appointmentClicked;
                this._appointmentClicked -= value;
                if (this._appointmentClicked == null && prev != null)
                {
                    this.Implementation.AppointmentClicked -= this.OnAppointmentClicked;
                }
                this.Implementation.OnEventChanged("AppointmentClicked");
            }
        }

        /// <summary>
        /// Maps the core args to the public AppointmentSelectedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnAppointmentSelected(object sender, Infragistics.Scheduler.Core.AppointmentSelectedEventArgs e)
        {
            OnAppointmentSelected((global::Infragistics.Controls.Scheduler.AppointmentSelectedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Invoked after appointment, day or a time slot is tapped. Use the <see cref="P:Infragistics.Controls.Scheduler.SchedulerEventArgs.CellRole"/> property to determine what element was selected.
        /// </summary>
        protected virtual void OnAppointmentSelected(global::Infragistics.Controls.Scheduler.AppointmentSelectedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.AppointmentSelectedEventHandler handler = this._appointmentSelected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Invoked after appointment, day or a time slot is tapped. Use the <see cref="P:Infragistics.Controls.Scheduler.SchedulerEventArgs.CellRole"/> property to determine what element was selected.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.AppointmentSelectedEventHandler AppointmentSelected
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.AppointmentSelectedEventHandler prev = this._appointmentSelected;
                this._appointmentSelected += value;
                if (this._appointmentSelected != null && prev == null)
                {
                    this.Implementation.AppointmentSelected += this.OnAppointmentSelected;
                }
                this.Implementation.OnEventChanged("AppointmentSelected");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.AppointmentSelectedEventHandler prev = this._appointmentSelected;
                this._appointmentSelected -= value;
                if (this._appointmentSelected == null && prev != null)
                {
                    this.Implementation.AppointmentSelected -= this.OnAppointmentSelected;
                }
                this.Implementation.OnEventChanged("AppointmentSelected");
            }
        }

        /// <summary>
        /// Maps the core args to the public DayClickedEventArgs wrapper; a mismatched type throws
        /// InvalidCastException.
        /// </summary>
        private void OnDayClicked(object sender, Infragistics.Scheduler.Core.DayClickedEventArgs e)
        {
            OnDayClicked((global::Infragistics.Controls.Scheduler.DayClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.DayElement"/> or <see cref="T:Infragistics.Controls.Scheduler.DayHeaderElement"/>, but not a 
        /// <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> or <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. Any call to e.Reset() will discard any changes 
        /// made to the CellRole.
        /// </summary>
        protected virtual void OnDayClicked(global::Infragistics.Controls.Scheduler.DayClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.DayClickedEventHandler handler = this._dayClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.DayElement"/> or <see cref="T:Infragistics.Controls.Scheduler.DayHeaderElement"/>, but not a 
        /// <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> or <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. Any call to e.Reset() will discard any changes 
        /// made to the CellRole.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.DayClickedEventHandler DayClicked
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.DayClickedEventHandler prev = this._dayClicked;
                this._dayClicked += value;
                if (this._dayClicked != null && prev == null)
                {
                    this.Implementation.DayClicked += this.OnDayClicked;
                }
                this.Implementation.OnEventChanged("DayClicked");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.DayClickedEventHandler prev = this._dayClicked;
                this._dayClicked -= value;
                if (this._dayClicked == null && prev != null)
                {
                    this.Implementation.DayClicked -= this.OnDayClicked;
                }
                this.Implementation.OnEventChanged("DayClicked");
            }
        }

        /// <summary>
        /// Maps the core args to the public DayOfWeekHeaderClickedEventArgs wrapper; a mismatched
        /// type throws InvalidCastException.
        /// </summary>
        private void OnDayOfWeekHeaderClicked(object sender, Infragistics.Scheduler.Core.DayOfWeekHeaderClickedEventArgs e)
        {
            OnDayOfWeekHeaderClicked((global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// This method is invoked when a day of week header element is tapped on.
        /// </summary>
        protected virtual void OnDayOfWeekHeaderClicked(global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventHandler handler = this._dayOfWeekHeaderClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// This event is invoked when a day of week header element is tapped on.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventHandler DayOfWeekHeaderClicked
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventHandler prev = this._dayOfWeekHeaderClicked;
                this._dayOfWeekHeaderClicked += value;
                if (this._dayOfWeekHeaderClicked != null && prev == null)
                {
                    this.Implementation.DayOfWeekHeaderClicked += this.OnDayOfWeekHeaderClicked;
                }
                this.Implementation.OnEventChanged("DayOfWeekHeaderClicked");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventHandler prev = this._dayOfWeekHeaderClicked;
                this._dayOfWeekHeaderClicked -= value;
                if (this._dayOfWeekHeaderClicked == null && prev != null)
                {
                    this.Implementation.DayOfWeekHeaderClicked -= this.OnDayOfWeekHeaderClicked;
                }
                this.Implementation.OnEventChanged("DayOfWeekHeaderClicked");
            }
        }

        /// <summary>
        /// Maps the core args to the public MonthHeaderClickedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnMonthHeaderClicked(object sender, Infragistics.Scheduler.Core.MonthHeaderClickedEventArgs e)
        {
            OnMonthHeaderClicked((global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// Invoked when a month navigation header element is tapped on.
        /// </summary>
        protected virtual void OnMonthHeaderClicked(global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventHandler handler = this._monthHeaderClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Invoked when a month navigation header element is tapped on.
        /// </summary>
        [global::System.ObsoleteAttribute("The MonthHeaderClicked event should not be used. It will likely be replaced by a different event as part of new features delivered in a future release.")]
        public event global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventHandler MonthHeaderClicked
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventHandler prev = this._monthHeaderClicked;
                this._monthHeaderClicked += value;
                if (this._monthHeaderClicked != null && prev == null)
                {
                    this.Implementation.MonthHeaderClicked += this.OnMonthHeaderClicked;
                }
                this.Implementation.OnEventChanged("MonthHeaderClicked");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.MonthHeaderClickedEventHandler prev = this._monthHeaderClicked;
                this._monthHeaderClicked -= value;
                if (this._monthHeaderClicked == null && prev != null)
                {
                    this.Implementation.MonthHeaderClicked -= this.OnMonthHeaderClicked;
                }
                this.Implementation.OnEventChanged("MonthHeaderClicked");
            }
        }

        /// <summary>
        /// Raised only through OnPropertyChanged, always with public property names or "" for all.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Maps the core args to the public SelectedDateChangedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnSelectedDateChanged(object sender, Infragistics.Scheduler.Core.SelectedDateChangedEventArgs e)
        {
            OnSelectedDateChanged((global::Infragistics.Controls.Scheduler.SelectedDateChangedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// This method is called when the selected date of <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> changes.
        /// Subclasses should override this method to handle the selected
        /// date change with custom code.
        /// </summary>
        protected virtual void OnSelectedDateChanged(global::Infragistics.Controls.Scheduler.SelectedDateChangedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.SelectedDateChangedEventHandler handler = this._selectedDateChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// This event is called when the selected date of <see cref="T:Infragistics.Controls.Scheduler.SchedulerView"/> changes. To handle this event in a subclass,
        /// override the OnSelectedDateChanged method.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.SelectedDateChangedEventHandler SelectedDateChanged
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.SelectedDateChangedEventHandler prev = this._selectedDateChanged;
                this._selectedDateChanged += value;
                if (this._selectedDateChanged != null && prev == null)
                {
                    this.Implementation.SelectedDateChanged += this.OnSelectedDateChanged;
                }
                this.Implementation.OnEventChanged("SelectedDateChanged");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.SelectedDateChangedEventHandler prev = this._selectedDateChanged;
                this._selectedDateChanged -= value;
                if (this._selectedDateChanged == null && prev != null)
                {
                    this.Implementation.SelectedDateChanged -= this.OnSelectedDateChanged;
                }
                this.Implementation.OnEventChanged("SelectedDateChanged");
            }
        }

        /// <summary>
        /// Maps the core args to the public TimeSlotClickedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnTimeSlotClicked(object sender, Infragistics.Scheduler.Core.TimeSlotClickedEventArgs e)
        {
            OnTimeSlotClicked((global::Infragistics.Controls.Scheduler.TimeSlotClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// SchedulerEvent: Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> element, but not on an <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. 
        /// Any call to e.Reset() will discard any changes made to the CellRole.
        /// </summary>
        protected virtual void OnTimeSlotClicked(global::Infragistics.Controls.Scheduler.TimeSlotClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.TimeSlotClickedEventHandler handler = this._timeSlotClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// SchedulerEvent: Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> element, but not on an <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. 
        /// Any call to e.Reset() will discard any changes made to the CellRole.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.TimeSlotClickedEventHandler TimeSlotClicked
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.TimeSlotClickedEventHandler prev = this._timeSlotClicked;
                this._timeSlotClicked += value;
                if (this._timeSlotClicked != null && prev == null)
                {
                    this.Implementation.TimeSlotClicked += this.OnTimeSlotClicked;
                }
                this.Implementation.OnEventChanged("TimeSlotClicked");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.TimeSlotClickedEventHandler prev = this._timeSlotClicked;
                this._timeSlotClicked -= value;
                if (this._timeSlotClicked == null && prev != null)
                {
                    this.Implementation.TimeSlotClicked -= this.OnTimeSlotClicked;
                }
                this.Implementation.OnEventChanged("TimeSlotClicked");
            }
        }

        /// <summary>
        /// Maps the core args to the public TimeSlotSelectedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnTimeSlotSelected(object sender, Infragistics.Scheduler.Core.TimeSlotSelectedEventArgs e)
        {
            OnTimeSlotSelected((global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// SchedulerEvent: Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> element, but not on an <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. 
        /// Any call to e.Reset() will discard any changes made to the CellRole.
        /// </summary>
        protected virtual void OnTimeSlotSelected(global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventHandler handler = this._timeSlotSelected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// SchedulerEvent: Invoked after a tap on a <see cref="T:Infragistics.Controls.Scheduler.TimeSlot"/> element, but not on an <see cref="T:Infragistics.Controls.Scheduler.AppointmentElement"/>. 
        /// Any call to e.Reset() will discard any changes made to the CellRole.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventHandler TimeSlotSelected
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventHandler prev = this._timeSlotSelected;
                this._timeSlotSelected += value;
                if (this._timeSlotSelected != null && prev == null)
                {
                    this.Implementation.TimeSlotSelected += this.OnTimeSlotSelected;
                }
                this.Implementation.OnEventChanged("TimeSlotSelected");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.TimeSlotSelectedEventHandler prev = this._timeSlotSelected;
                this._timeSlotSelected -= value;
                if (this._timeSlotSelected == null && prev != null)
                {
                    this.Implementation.TimeSlotSelected -= this.OnTimeSlotSelected;
                }
                this.Implementation.OnEventChanged("TimeSlotSelected");
            }
        }

        /// <summary>
        /// Maps the core args to the public WeekNumberClickedEventArgs wrapper; a mismatched type
        /// throws InvalidCastException.
        /// </summary>
        private void OnWeekNumberClicked(object sender, Infragistics.Scheduler.Core.WeekNumberClickedEventArgs e)
        {
            OnWeekNumberClicked((global::Infragistics.Controls.Scheduler.WeekNumberClickedEventArgs)global::Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }

        /// <summary>
        /// This method is invoked when a week number element is tapped on.
        /// </summary>
        protected virtual void OnWeekNumberClicked(global::Infragistics.Controls.Scheduler.WeekNumberClickedEventArgs e)
        {
            global::Infragistics.Controls.Scheduler.WeekNumberClickedEventHandler handler = this._weekNumberClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// This event is invoked when a week number element is tapped on.
        /// </summary>
        public event global::Infragistics.Controls.Scheduler.WeekNumberClickedEventHandler WeekNumberClicked
        {
            // Hooks the core event only on the transition from no handlers to one.
            add
            {
                global::Infragistics.Controls.Scheduler.WeekNumberClickedEventHandler prev = this._weekNumberClicked;
                this._weekNumberClicked += value;
                if (this._weekNumberClicked != null && prev == null)
                {
                    this.Implementation.WeekNumberClicked += this.OnWeekNumberClicked;
                }
                this.Implementation.OnEventChanged("WeekNumberClicked");
            }
            // Unhooks only on the transition from one handler to none.
            remove
            {
                global::Infragistics.Controls.Scheduler.WeekNumberClickedEventHandler prev = this._weekNumberClicked;
                this._weekNumberClicked -= value;
                if (this._weekNumberClicked == null && prev != null)
                {
                    this.Implementation.WeekNumberClicked -= this.OnWeekNumberClicked;
                }
                this.Implementation.OnEventChanged("WeekNumberClicked");
            }
        }
    }
}
