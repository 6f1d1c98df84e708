/*
 * Supplies the scheduler's built-in look: font sizes, fonts, colors and margins for the month,
 * agenda, day and week views, their headers, time slots and all-day events. Initialize must run
 * first. It builds FontInfo objects from the size constants through ToFontPixelUnits, assigns the
 * shared _brush_ color fields to each role field, and converts the margin Thickness values through
 * ToPixelUnits. Each Get...Resolved method reads the matching property on the Scheduler it is
 * given and returns that property when it passes a null check. Otherwise it returns the private
 * static default of the same name. Because all state is static, every Scheduler that leaves a
 * property unset shares the same default.
 */
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Holds three layers: compile-time constants for names and sizes, private static role fields
	/// that Initialize fills, and internal static _brush_ fields that build colors once when the
	/// type is initialized. The role fields are private, so code outside this class reaches them
	/// only through the Resolved methods, each of which pairs one role field with the Scheduler
	/// property of the same name.
	/// </summary>
	internal static class SchedulerDefaultThemeInfo
	{
		#region Constants
		/// <summary>
		/// The single family name that Initialize writes into every default FontInfo. Each per-role
		/// *FontName constant below is also set equal to it.
		/// </summary>
		internal const string FontNameVerdana = "Verdana";

		/// <summary>
		/// A ladder of sizes from 6 to 22 with no 17, 19 or 21, so a role needing one of those
		/// needs a new constant. None is used raw: Initialize passes each role's size through
		/// ToFontPixelUnits before storing it in a FontInfo.
		/// </summary>
		internal const double FontSize6 = 6d;
		internal const double FontSize7 = 7d;
		internal const double FontSize8 = 8d;
		internal const double FontSize9 = 9d;
		internal const double FontSize10 = 10d;
		internal const double FontSize11 = 11d;
		internal const double FontSize12 = 12d;
		internal const double FontSize13 = 13d;
		internal const double FontSize14 = 14d;
		internal const double FontSize15 = 15d;
		internal const double FontSize16 = 16d;
		internal const double FontSize18 = 18d;
		internal const double FontSize20 = 20d;
		internal const double FontSize22 = 22d;

		/// <summary>
		/// Named aliases onto the ladder: 12 for default, 18 for large, 10 for medium and 8 for
		/// small. Initialize builds its FontInfo objects from the per-role size constants, not from
		/// these four, so changing an alias leaves the built defaults as they are.
		/// </summary>
		internal const double DefaultFontSize = FontSize12;
		internal const double LargeFontSize = FontSize18;
		internal const double MediumFontSize = FontSize10;
		internal const double SmallFontSize = FontSize8;

		/// <summary>
		/// At 7, this is the smallest size any role in this file uses, below the 9 used for
		/// day-view appointment locations.
		/// </summary>
		internal const string MonthViewAppointmentFontName = FontNameVerdana;
		internal const double MonthViewAppointmentFontSize = FontSize7;

		internal const string MonthViewDayFontName = FontNameVerdana;
		/// <summary>
		/// Day, leading-day and trailing-day numbers all use 18, so days outside the shown month
		/// keep the same size. Their text brush is what sets them apart: Initialize gives them the
		/// 30% opacity gray instead of the full one.
		/// </summary>
		internal const double MonthViewDayFontSize = FontSize18;

		internal const string MonthViewDayOfWeekHeaderFontName = FontNameVerdana;
		/// <summary>
		/// Initialize is the only place the weight is added. It builds this FontInfo with
		/// FontWeight "Bold", which the constant alone does not carry.
		/// </summary>
		internal const double MonthViewDayOfWeekHeaderFontSize = FontSize14;

		internal const string MonthViewNameFontName = FontNameVerdana;
		/// <summary>
		/// 22 is the top of the ladder. The month name shares it with the agenda day header, the
		/// agenda message and both navigation header dates.
		/// </summary>
		internal const double MonthViewNameFontSize = FontSize22;

		internal const string MonthViewWeekNumberFontName = FontNameVerdana;
		internal const double MonthViewWeekNumberFontSize = FontSize12;

		internal const string MonthViewLeadingDayFontName = FontNameVerdana;
		internal const double MonthViewLeadingDayFontSize = FontSize18;

		internal const string MonthViewTrailingDayFontName = FontNameVerdana;
		internal const double MonthViewTrailingDayFontSize = FontSize18;

		internal const string AgendaViewDayHeaderFontName = FontNameVerdana;
		/// <summary>
		/// The agenda day header uses 22, above the 15 for appointment times and the 18 for subject
		/// and location, so a day's heading outranks the entries under it.
		/// </summary>
		internal const double AgendaViewDayHeaderFontSize = FontSize22;

		internal const string AgendaViewAppointmentEndTimeFontName = FontNameVerdana;
		/// <summary>
		/// The end and start times share 15, so changing only one of them makes the two time
		/// columns differ in size.
		/// </summary>
		internal const double AgendaViewAppointmentEndTimeFontSize = FontSize15;

		internal const string AgendaViewAppointmentStartTimeFontName = FontNameVerdana;
		internal const double AgendaViewAppointmentStartTimeFontSize = FontSize15;

		internal const string AgendaViewAppointmentSubjectFontName = FontNameVerdana;
		internal const double AgendaViewAppointmentSubjectFontSize = FontSize18;

		internal const string AgendaViewAppointmentLocationFontName = FontNameVerdana;
		internal const double AgendaViewAppointmentLocationFontSize = FontSize18;

		internal const string AgendaViewMessageFontName = FontNameVerdana;
		/// <summary>
		/// The agenda message is the text shown on its own in the agenda, and it uses the largest
		/// size. Initialize pairs it with the 50% opacity gray brush.
		/// </summary>
		internal const double AgendaViewMessageFontSize = FontSize22;

		internal const string DayHeaderFontName = FontNameVerdana;
		/// <summary>
		/// Day headers, resource headers and time-slot descriptors all use 12, the same value as
		/// DefaultFontSize, but each names FontSize12 directly rather than the alias.
		/// </summary>
		internal const double DayHeaderFontSize = FontSize12;

		internal const string ResourceHeaderFontName = FontNameVerdana;
		internal const double ResourceHeaderFontSize = FontSize12;

		internal const string TimeSlotDescriptorFontName = FontNameVerdana;
		internal const double TimeSlotDescriptorFontSize = FontSize12;

		internal const string DayViewAppointmentLocationFontName = FontNameVerdana;
		/// <summary>
		/// The location at 9 sits one step under the subject at 10. Initialize also makes the
		/// subject bold, so two cues separate the two lines of a day-view appointment.
		/// </summary>
		internal const double DayViewAppointmentLocationFontSize = FontSize9;

		internal const string DayViewAppointmentSubjectFontName = FontNameVerdana;
		internal const double DayViewAppointmentSubjectFontSize = FontSize10;

		internal const string AllDayEventFontName = FontNameVerdana;
		/// <summary>
		/// All-day events use 10, the same size as the day-view appointment subject, but Initialize
		/// does not make them bold.
		/// </summary>
		internal const double AllDayEventFontSize = FontSize10;

		internal const string DayViewNavigationHeaderDateFontName = FontNameVerdana;
		/// <summary>
		/// 22 is the base for two defaults: Initialize also builds a copy at 22 × 1.6 = 35.2,
		/// converted through ToFontPixelUnits after the multiplication.
		/// </summary>
		internal const double DayViewNavigationHeaderDateFontSize = FontSize22;

		internal const string MonthViewNavigationHeaderDateFontName = FontNameVerdana;
		internal const double MonthViewNavigationHeaderDateFontSize = FontSize22;
		#endregion Constants

		#region Statics
		#region Properties
		/// <summary>
		/// Role brushes, written only by Initialize. Before it runs they hold their type's default
		/// value, so a Resolved call made earlier, on a scheduler without its own brush, returns
		/// that default.
		/// </summary>
		private static Brush MonthViewDayBackgroundBrush;
		private static Brush MonthViewDayTextBrush;
		private static Brush MonthViewDayOfWeekHeaderBackgroundBrush;
		private static Brush MonthViewDayOfWeekHeaderTextBrush;
		private static Brush MonthViewNameBackgroundBrush;
		private static Brush MonthViewNameTextBrush;
		private static Brush MonthViewSelectedDayBackgroundBrush;
		private static Brush MonthViewSelectedDayTextBrush;
		private static Brush MonthViewWeekNumberBackgroundBrush;
		private static Brush MonthViewWeekNumberTextBrush;
		private static Brush MonthViewLeadingDayBackgroundBrush;
		private static Brush MonthViewLeadingDayTextBrush;
		private static Brush MonthViewTrailingDayBackgroundBrush;
		private static Brush MonthViewTrailingDayTextBrush;
		private static Brush MonthViewSeparatorLineBrush;
		/// <summary>
		/// Activity indicator and today text are the only month-view roles with strong colors: the
		/// C0C0C0 gray and the 0099FF blue. The rest are transparent or gray text.
		/// </summary>
		private static Brush MonthViewDayActivityIndicatorBrush;
		private static Brush MonthViewTodayHighlightBrush;
		private static Brush MonthViewTodayTextBrush;
		private static Brush MonthViewBackgroundBrush;
		private static Brush MonthViewNameSeparatorLineBrush;

		/// <summary>
		/// Each agenda appointment part (end time, start time, subject, location) has a normal and
		/// a Selected pair of background and text brushes, eight brushes per part in all.
		/// </summary>
		private static Brush AgendaViewDayHeaderBackgroundBrush;
		private static Brush AgendaViewDayHeaderTextBrush;
		private static Brush AgendaViewAppointmentEndTimeBackgroundBrush;
		private static Brush AgendaViewAppointmentEndTimeTextBrush;
		private static Brush AgendaViewAppointmentEndTimeSelectedBackgroundBrush;
		private static Brush AgendaViewAppointmentEndTimeSelectedTextBrush;
		private static Brush AgendaViewAppointmentStartTimeBackgroundBrush;
		private static Brush AgendaViewAppointmentStartTimeTextBrush;
		private static Brush AgendaViewAppointmentStartTimeSelectedBackgroundBrush;
		private static Brush AgendaViewAppointmentStartTimeSelectedTextBrush;
		private static Brush AgendaViewAppointmentSubjectBackgroundBrush;
		private static Brush AgendaViewAppointmentSubjectTextBrush;
		private static Brush AgendaViewAppointmentSubjectSelectedBackgroundBrush;
		private static Brush AgendaViewAppointmentSubjectSelectedTextBrush;
		private static Brush AgendaViewAppointmentLocationBackgroundBrush;
		private static Brush AgendaViewAppointmentLocationTextBrush;
		private static Brush AgendaViewAppointmentLocationSelectedBackgroundBrush;
		private static Brush AgendaViewAppointmentLocationSelectedTextBrush;
		private static Brush AgendaViewAppointmentSeparatorLineBrush;
		private static Brush AgendaViewDayHeaderSeparatorLineBrush;
		private static Brush AgendaViewBackgroundBrush;
		private static Brush AgendaViewMessageTextBrush;

		/// <summary>
		/// Day-view appointments split into a whole-appointment background plus separate subject
		/// and location brushes. The whole background is what shows behind the two text parts.
		/// </summary>
		private static Brush DayViewBackgroundBrush;
		private static Brush DayViewAppointmentLocationBackgroundBrush;
		private static Brush DayViewAppointmentLocationTextBrush;
		private static Brush DayViewAppointmentSubjectBackgroundBrush;
		private static Brush DayViewAppointmentSubjectTextBrush;
		private static Brush DayViewAppointmentBackgroundBrush;
		private static Brush WeekViewBackgroundBrush;
		private static Brush DayHeaderBackgroundBrush;
		private static Brush DayHeaderTextBrush;
		private static Brush ResourceHeaderBackgroundBrush;
		private static Brush ResourceHeaderTextBrush;
		/// <summary>
		/// Separators come in major and minor variants for both horizontal and vertical lines,
		/// giving four brushes that Initialize fills with two colors.
		/// </summary>
		private static Brush TimeSlotMajorHorizontalSeparatorBrush;
		private static Brush TimeSlotMinorHorizontalSeparatorBrush;
		private static Brush TimeSlotMajorVerticalSeparatorBrush;
		private static Brush TimeSlotMinorVerticalSeparatorBrush;
		private static Brush TimeSlotDescriptorBackgroundBrush;
		private static Brush TimeSlotDescriptorTextBrush;
		private static Brush TimeSlotNonWorkingHourBackgroundBrush;
		private static Brush TimeSlotWorkingHourBackgroundBrush;
		private static Brush TimeSlotSelectedBackgroundBrush;
		private static Brush AllDayEventBackgroundBrush;
		private static Brush AllDayEventTextBrush;
		private static Brush AllDayEventAreaBackgroundBrush;

		/// <summary>
		/// These navigation header brushes are shared by every view. Only the date text brush is
		/// split into day-view and month-view versions.
		/// </summary>
		private static Brush NavigationHeaderBackgroundBrush;
		private static Brush NavigationHeaderBorderBrush;

		private static Brush DayViewNavigationHeaderDateTextBrush;
		private static Brush MonthViewNavigationHeaderDateTextBrush;

		/// <summary>
		/// Default fonts built by Initialize. A Resolved method returns one of these only when the
		/// scheduler's FontInfo property of the same name is null.
		/// </summary>
		private static FontInfo MonthViewDayFontInfo;
		private static FontInfo MonthViewDayOfWeekHeaderFontInfo;
		private static FontInfo MonthViewNameFontInfo;
		private static FontInfo MonthViewWeekNumberFontInfo;
		private static FontInfo MonthViewLeadingDayFontInfo;
		private static FontInfo MonthViewTrailingDayFontInfo;
		private static FontInfo MonthViewAppointmentFontInfo;
		private static FontInfo AgendaViewDayHeaderFontInfo;
		private static FontInfo AgendaViewAppointmentEndTimeFontInfo;
		private static FontInfo AgendaViewAppointmentStartTimeFontInfo;
		private static FontInfo AgendaViewAppointmentSubjectFontInfo;
		private static FontInfo AgendaViewAppointmentLocationFontInfo;
		private static FontInfo AgendaViewMessageFontInfo;
		private static FontInfo TimeSlotDescriptorFontInfo;
		private static FontInfo DayHeaderFontInfo;
		private static FontInfo ResourceHeaderFontInfo;
		private static FontInfo DayViewAppointmentLocationFontInfo;
		private static FontInfo DayViewAppointmentSubjectFontInfo;
		private static FontInfo AllDayEventFontInfo;
		/// <summary>
		/// Two defaults share one declaration: the plain one and a _ScaledUp one built at 1.6 times
		/// the size. GetDayViewNavigationHeaderDateFontInfoResolved chooses between them from its
		/// flag.
		/// </summary>
		private static FontInfo DayViewNavigationHeaderDateFontInfo,
			DayViewNavigationHeaderDateFontInfo_ScaledUp;
		private static FontInfo MonthViewNavigationHeaderDateFontInfo;


		/// <summary>
		/// Default margins for four month and agenda parts. Initialize stores them already
		/// converted by ToPixelUnits, so they are converted once per Initialize call, not per
		/// lookup.
		/// </summary>
		private static Thickness MonthViewNameMargin;
		private static Thickness MonthViewDayOfWeekHeaderMargin;
		private static Thickness AgendaViewAppointmentMargin;
		private static Thickness AgendaViewDayHeaderMargin;
		#endregion Properties
		#region Fields
		/// <summary>
		/// Color.FromArgb takes alpha first. Alpha 0 makes this fully transparent, so its white RGB
		/// never shows. Initialize uses this brush for most backgrounds so that whatever lies
		/// behind a part shows through.
		/// </summary>
		internal static Brush _brush_Transparent = new Brush() { Color = Color.FromArgb(0, 255, 255, 255) };
		/// <summary>
		/// Alpha 1 of 255 is about 0.4% opacity: visually the same as _brush_Transparent, but not
		/// zero. It is kept as its own field so the working-hour slot background can differ from
		/// the transparent brush in that one respect.
		/// </summary>
		internal static Brush _brush_AlmostTransparent = new Brush() { Color = Color.FromArgb(1, 255,255,255) };
		/// <summary>
		/// The hex in each opaque brush's name matches its RGB bytes; for example, 102 is 0x66,
		/// which gives 666666.
		/// </summary>
		internal static Brush _brush_666666 = new Brush() { Color = Color.FromArgb(255, 102, 102, 102) };
		/// <summary>
		/// 0x4D is 77, and 77 / 255 ≈ 0.30, which gives the 30Pct in the name. The next brush uses
		/// 128, and 128 / 255 ≈ 0.50.
		/// </summary>
		internal static Brush _brush_666666_30PctOpacity = new Brush() { Color = Color.FromArgb(0x4D, 102, 102, 102) };
		internal static Brush _brush_666666_50PctOpacity = new Brush() { Color = Color.FromArgb(128, 102, 102, 102) };
		/// <summary>
		/// _brush_HeaderBlue below is built from the same ARGB values, written in hex, but is a
		/// separate field, so reassigning one leaves the other as it was.
		/// </summary>
		internal static Brush _brush_0099FF = new Brush() { Color = Color.FromArgb(255, 0, 153, 255) };
		internal static Brush _brush_333333 = new Brush() { Color = Color.FromArgb(255, 51, 51, 51) };
		internal static Brush _brush_333333_30PctOpacity = new Brush() { Color = Color.FromArgb(0x4D, 51, 51, 51) };
		internal static Brush _brush_444444 = new Brush() { Color = Color.FromArgb(255, 68, 68, 68) };
		internal static Brush _brush_888888 = new Brush() { Color = Color.FromArgb(255, 136, 136, 136) };
		internal static Brush _brush_999999 = new Brush() { Color = Color.FromArgb(255, 153, 153, 153) };
		internal static Brush _brush_BBBBBB = new Brush() { Color = Color.FromArgb(255, 187, 187, 187) };
		/// <summary>
		/// Initialize uses this for every Selected background in the month and agenda views.
		/// Selected text brushes keep their unselected colors, so only this faint fill marks a
		/// selection.
		/// </summary>
		internal static Brush _brush_CCCCCC_30PctOpacity = new Brush() { Color = Color.FromArgb(0x4D, 204,204,204) };
		/// <summary>
		/// Initialize assigns this gray to five roles: the month activity indicator, the day-view
		/// appointment background, both major time-slot separators, the selected time slot, and the
		/// all-day event background.
		/// </summary>
		internal static Brush _brush_C0C0C0 = new Brush() { Color = Color.FromArgb(255, 192, 192, 192) };
		/// <summary>
		/// DDDDDD is lighter than C0C0C0 and fills minor separators, the month name line, the
		/// agenda day header line and the navigation header border.
		/// </summary>
		internal static Brush _brush_DDDDDD = new Brush() { Color = Color.FromArgb(255, 221, 221, 221) };
		internal static Brush _brush_EEEEEE = new Brush() { Color = Color.FromArgb(255, 238, 238, 238) };
		internal static Brush _brush_FFFFFF = new Brush() { Color = Color.FromArgb(255, 255, 255, 255) };
		internal static Brush _brush_HeaderBlue = new Brush() { Color = Color.FromArgb(255, 0x00, 0x99, 0xFF) };

		internal static Thickness ThicknessEmptyValue = default(Thickness);
		#endregion Fields

		#region Methods
		/// <summary>
		/// Can run more than once. Each run builds new FontInfo and margin objects and re-reads the
		/// _brush_ fields, so a _brush_ field reassigned after a run reaches the role fields only
		/// on the next run. Role fields already assigned keep whatever value they read.
		/// </summary>
		internal static void Initialize()
		{
			// Only FontFamily and FontSize are set. FontWeight stays at whatever FontInfo starts
			// with, unlike the two bold roles below.
			MonthViewAppointmentFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewAppointmentFontSize.ToFontPixelUnits() };

			MonthViewDayFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewDayFontSize.ToFontPixelUnits() };

			// FontWeight is passed as the string "Bold". This role and the day-view appointment
			// subject are the only defaults here given a weight.
			MonthViewDayOfWeekHeaderFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewDayOfWeekHeaderFontSize.ToFontPixelUnits(), FontWeight = "Bold" };

			MonthViewNameFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewNameFontSize.ToFontPixelUnits() };

			MonthViewWeekNumberFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewWeekNumberFontSize.ToFontPixelUnits() };

			MonthViewLeadingDayFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewLeadingDayFontSize.ToFontPixelUnits() };

			MonthViewTrailingDayFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewTrailingDayFontSize.ToFontPixelUnits() };

			MonthViewNavigationHeaderDateFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = MonthViewNavigationHeaderDateFontSize.ToFontPixelUnits() };

			AgendaViewDayHeaderFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewDayHeaderFontSize.ToFontPixelUnits() };

			AgendaViewAppointmentEndTimeFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewAppointmentEndTimeFontSize.ToFontPixelUnits() };

			AgendaViewAppointmentStartTimeFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewAppointmentStartTimeFontSize.ToFontPixelUnits() };

			AgendaViewAppointmentSubjectFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewAppointmentSubjectFontSize.ToFontPixelUnits() };

			AgendaViewAppointmentLocationFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewAppointmentLocationFontSize.ToFontPixelUnits() };

			AgendaViewMessageFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AgendaViewMessageFontSize.ToFontPixelUnits() };

			TimeSlotDescriptorFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = TimeSlotDescriptorFontSize.ToFontPixelUnits() };

			DayHeaderFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = DayHeaderFontSize.ToFontPixelUnits() };

			ResourceHeaderFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = ResourceHeaderFontSize.ToFontPixelUnits() };

			// The parentheses around the size constant group nothing; the extension call applies
			// to the constant just as in the other lines.
			DayViewAppointmentSubjectFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = (DayViewAppointmentSubjectFontSize).ToFontPixelUnits(), FontWeight = "Bold" };

			DayViewAppointmentLocationFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = (DayViewAppointmentLocationFontSize).ToFontPixelUnits() };

			AllDayEventFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = AllDayEventFontSize.ToFontPixelUnits() };

			// Both navigation header date defaults are built on each run. The resolver picks
			// between them later, so neither one depends on the other.
			DayViewNavigationHeaderDateFontInfo = new FontInfo { FontFamily = FontNameVerdana, FontSize = DayViewNavigationHeaderDateFontSize.ToFontPixelUnits() };
			// The multiplication happens before conversion: 22 × 1.6 = 35.2, and ToFontPixelUnits
			// receives 35.2 rather than converting 22 and scaling the result.
			DayViewNavigationHeaderDateFontInfo_ScaledUp = new FontInfo { FontFamily = FontNameVerdana, FontSize = (DayViewNavigationHeaderDateFontSize*1.6).ToFontPixelUnits() };



			#region Brushes
			// Month View
			{
				// Backgrounds that get _brush_Transparent draw nothing themselves, so the month
				// grid shows whatever is behind it until a scheduler sets its own brush.
				MonthViewDayBackgroundBrush = _brush_Transparent;

				// The full-opacity 666666 gray is shared by day text, month name text and selected
				// day text, so a selected day's number keeps its color.
				MonthViewDayTextBrush = _brush_666666;

				MonthViewDayOfWeekHeaderBackgroundBrush = _brush_Transparent;

				MonthViewDayOfWeekHeaderTextBrush = _brush_999999;

				MonthViewNameBackgroundBrush = _brush_Transparent;

				MonthViewNameTextBrush = _brush_666666;

				MonthViewSelectedDayBackgroundBrush = _brush_CCCCCC_30PctOpacity;

				MonthViewSelectedDayTextBrush = _brush_666666;

				MonthViewWeekNumberBackgroundBrush = _brush_Transparent;

				MonthViewWeekNumberTextBrush = _brush_BBBBBB;

				MonthViewLeadingDayBackgroundBrush = _brush_Transparent;

				// Leading and trailing days get the same gray hue as normal days at about 30%
				// opacity. The month separator lines below reuse this exact brush.
				MonthViewLeadingDayTextBrush = _brush_666666_30PctOpacity;

				MonthViewTrailingDayBackgroundBrush = _brush_Transparent;

				MonthViewTrailingDayTextBrush = _brush_666666_30PctOpacity;

				MonthViewSeparatorLineBrush = _brush_666666_30PctOpacity;

				MonthViewDayActivityIndicatorBrush = _brush_C0C0C0;

				// The highlight is transparent, so by default today is told apart only by
				// MonthViewTodayTextBrush, the 0099FF blue.
				MonthViewTodayHighlightBrush = _brush_Transparent;

				MonthViewTodayTextBrush = _brush_0099FF;

				MonthViewBackgroundBrush = _brush_Transparent;

				// The name separator uses solid DDDDDD, while the grid separators use the 30%
				// gray. The two line kinds can be themed apart.
				MonthViewNameSeparatorLineBrush = _brush_DDDDDD;
			}
			// Agenda View
			{
				AgendaViewDayHeaderBackgroundBrush = _brush_Transparent;

				AgendaViewDayHeaderTextBrush = _brush_666666;

				AgendaViewAppointmentEndTimeBackgroundBrush = _brush_Transparent;

				// End time and location text use 888888, lighter than the 444444 of start time and
				// subject, so the start and subject read as the primary text.
				AgendaViewAppointmentEndTimeTextBrush = _brush_888888;

				AgendaViewAppointmentEndTimeSelectedBackgroundBrush = _brush_CCCCCC_30PctOpacity;

				// The selected text matches the unselected text; only the background changes on
				// selection. The same holds for the start-time, subject and location pairs below.
				AgendaViewAppointmentEndTimeSelectedTextBrush = _brush_888888;

				AgendaViewAppointmentStartTimeBackgroundBrush = _brush_Transparent;

				// The cast changes nothing; _brush_444444 is already a Brush.
				AgendaViewAppointmentStartTimeTextBrush = (Brush)_brush_444444;

				AgendaViewAppointmentStartTimeSelectedBackgroundBrush = _brush_CCCCCC_30PctOpacity;

				AgendaViewAppointmentStartTimeSelectedTextBrush = _brush_444444;

				AgendaViewAppointmentSubjectBackgroundBrush = _brush_Transparent;

				AgendaViewAppointmentSubjectTextBrush = _brush_444444;

				AgendaViewAppointmentSubjectSelectedBackgroundBrush = _brush_CCCCCC_30PctOpacity;

				AgendaViewAppointmentSubjectSelectedTextBrush = _brush_444444;

				AgendaViewAppointmentLocationBackgroundBrush = _brush_Transparent;

				AgendaViewAppointmentLocationTextBrush = _brush_888888;

				AgendaViewAppointmentLocationSelectedBackgroundBrush = _brush_CCCCCC_30PctOpacity;

				AgendaViewAppointmentLocationSelectedTextBrush = _brush_888888;

				// The line between appointments, EEEEEE, is lighter than the line under each day
				// header, DDDDDD, so day boundaries stand out more than entry boundaries.
				AgendaViewAppointmentSeparatorLineBrush = _brush_EEEEEE;

				AgendaViewDayHeaderSeparatorLineBrush = _brush_DDDDDD;

				AgendaViewBackgroundBrush = _brush_Transparent;

				// The agenda message gets the 666666 gray at 50% opacity.
				AgendaViewMessageTextBrush = _brush_666666_50PctOpacity;
			}
			// Day View
			{
				DayViewBackgroundBrush = _brush_Transparent;

				DayViewAppointmentLocationBackgroundBrush = _brush_Transparent;

				DayViewAppointmentSubjectBackgroundBrush = _brush_Transparent;

				// The appointment body is C0C0C0 while the subject and location backgrounds stay
				// transparent, so the body color shows behind both text lines.
				DayViewAppointmentBackgroundBrush = _brush_C0C0C0;

				DayViewAppointmentSubjectTextBrush = _brush_444444;

				DayViewAppointmentLocationTextBrush = _brush_888888;
			}
			// Week View
			{
				// Week view gets only a background default; no other week-specific role exists in
				// this class.
				WeekViewBackgroundBrush = _brush_Transparent;
			}
			// Day Header
			{
				DayHeaderBackgroundBrush = _brush_Transparent;

				// The 999999 gray is shared with resource header text and month day-of-week header
				// text, so all header rows match.
				DayHeaderTextBrush = _brush_999999;
			}
			// Resource Header
			{
				ResourceHeaderBackgroundBrush = _brush_Transparent;

				ResourceHeaderTextBrush = _brush_999999;
			}
			// Time Slot
			{
				// In each direction, the major separator is C0C0C0 and the minor one is DDDDDD, so
				// major lines are darker than minor ones.
				TimeSlotMajorHorizontalSeparatorBrush = _brush_C0C0C0;

				TimeSlotMinorHorizontalSeparatorBrush = _brush_DDDDDD;

				TimeSlotMajorVerticalSeparatorBrush = _brush_C0C0C0;

				TimeSlotMinorVerticalSeparatorBrush = _brush_DDDDDD;

				TimeSlotDescriptorBackgroundBrush = _brush_Transparent;

				TimeSlotDescriptorTextBrush = _brush_888888;

				// Non-working hours get a solid EEEEEE fill, while working hours get the
				// near-invisible brush below, so only the non-working hours look shaded.
				TimeSlotNonWorkingHourBackgroundBrush = _brush_EEEEEE;

				// The background brush must not be fully transparent because it was causing the slot areas to vanish in the 
				// print engine (the calculations were generating infinite values). Using an almost transparent for the web art 
				// shows that the brush was not being drawn at all in that print even though it does not affect how the scheduler looks.
				TimeSlotWorkingHourBackgroundBrush = _brush_AlmostTransparent;

				// The selected slot reuses the major separator gray.
				TimeSlotSelectedBackgroundBrush = _brush_C0C0C0;
			}
			// All Day Event
			{
				// An all-day event's C0C0C0 body sits on the EEEEEE area background, so events
				// stay visible against their strip.
				AllDayEventBackgroundBrush = _brush_C0C0C0;

				AllDayEventTextBrush = _brush_444444;

				AllDayEventAreaBackgroundBrush = _brush_EEEEEE;
			}

			NavigationHeaderBackgroundBrush = _brush_Transparent;

			NavigationHeaderBorderBrush = _brush_DDDDDD;

			// The day-view and month-view date texts start with the same 666666 brush but resolve
			// from separate scheduler properties.
			DayViewNavigationHeaderDateTextBrush = _brush_666666;
			MonthViewNavigationHeaderDateTextBrush = _brush_666666;
			#endregion Brushes


			#region Margins

			// Each Thickness is built from four literal numbers and converted through ToPixelUnits
			// once per Initialize run. These four margins are the only layout defaults this class
			// holds.
			MonthViewNameMargin = new Thickness(15, 6, 3, 2).ToPixelUnits();

			MonthViewDayOfWeekHeaderMargin = new Thickness(0, 0, 0, 8).ToPixelUnits();

			AgendaViewAppointmentMargin = new Thickness(0, 8, 0, 8).ToPixelUnits();

			AgendaViewDayHeaderMargin = new Thickness(15, 4, 3, 14).ToPixelUnits();

			#endregion Margins
		}

		#region Retrieval Methods
		/// <summary>
		/// Every Resolved method follows this shape. The scheduler argument is dereferenced with no
		/// check, so passing null throws NullReferenceException. A non-null property on the
		/// scheduler wins; otherwise the static default is returned. For example, a scheduler with
		/// no MonthViewDayBackgroundBrush gets _brush_Transparent as Initialize assigned it.
		/// </summary>
		internal static Brush GetMonthViewDayBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayBackgroundBrush != null)
				return scheduler.MonthViewDayBackgroundBrush;

			return MonthViewDayBackgroundBrush;
		}

		internal static Brush GetMonthViewDayTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayTextBrush != null)
				return scheduler.MonthViewDayTextBrush;

			return MonthViewDayTextBrush;
		}

		internal static Brush GetMonthViewDayOfWeekHeaderBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayOfWeekHeaderBackgroundBrush != null)
				return scheduler.MonthViewDayOfWeekHeaderBackgroundBrush;

			return MonthViewDayOfWeekHeaderBackgroundBrush;
		}

		internal static Brush GetMonthViewDayOfWeekHeaderTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayOfWeekHeaderTextBrush != null)
				return scheduler.MonthViewDayOfWeekHeaderTextBrush;

			return MonthViewDayOfWeekHeaderTextBrush;
		}

		internal static Brush GetMonthViewNameBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNameBackgroundBrush != null)
				return scheduler.MonthViewNameBackgroundBrush;

			return MonthViewNameBackgroundBrush;
		}

		internal static Brush GetMonthViewNameTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNameTextBrush != null)
				return scheduler.MonthViewNameTextBrush;

			return MonthViewNameTextBrush;
		}

		/// <summary>
		/// With no override, this returns _brush_CCCCCC_30PctOpacity, while the text resolver below
		/// returns _brush_666666. Overriding one of the pair leaves the other on its default.
		/// </summary>
		internal static Brush GetMonthViewSelectedDayBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewSelectedDayBackgroundBrush != null)
				return scheduler.MonthViewSelectedDayBackgroundBrush;

			return MonthViewSelectedDayBackgroundBrush;
		}

		internal static Brush GetMonthViewSelectedDayTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewSelectedDayTextBrush != null)
				return scheduler.MonthViewSelectedDayTextBrush;

			return MonthViewSelectedDayTextBrush;
		}

		internal static Brush GetMonthViewWeekNumberBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewWeekNumberBackgroundBrush != null)
				return scheduler.MonthViewWeekNumberBackgroundBrush;

			return MonthViewWeekNumberBackgroundBrush;
		}

		internal static Brush GetMonthViewWeekNumberTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewWeekNumberTextBrush != null)
				return scheduler.MonthViewWeekNumberTextBrush;

			return MonthViewWeekNumberTextBrush;
		}

		internal static Brush GetMonthViewLeadingDayBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewLeadingDayBackgroundBrush != null)
				return scheduler.MonthViewLeadingDayBackgroundBrush;

			return MonthViewLeadingDayBackgroundBrush;
		}

		/// <summary>
		/// Leading and trailing days resolve separately. Setting only the leading-day text brush on
		/// a scheduler leaves trailing days on the 30% gray default.
		/// </summary>
		internal static Brush GetMonthViewLeadingDayTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewLeadingDayTextBrush != null)
				return scheduler.MonthViewLeadingDayTextBrush;

			return MonthViewLeadingDayTextBrush;
		}

		internal static Brush GetMonthViewTrailingDayBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewTrailingDayBackgroundBrush != null)
				return scheduler.MonthViewTrailingDayBackgroundBrush;

			return MonthViewTrailingDayBackgroundBrush;
		}

		internal static Brush GetMonthViewTrailingDayTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewTrailingDayTextBrush != null)
				return scheduler.MonthViewTrailingDayTextBrush;

			return MonthViewTrailingDayTextBrush;
		}

		internal static Brush GetMonthViewSeparatorLineBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewSeparatorLineBrush != null)
				return scheduler.MonthViewSeparatorLineBrush;

			return MonthViewSeparatorLineBrush;
		}

		internal static Brush GetMonthViewDayActivityIndicatorBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayActivityIndicatorBrush != null)
				return scheduler.MonthViewDayActivityIndicatorBrush;

			return MonthViewDayActivityIndicatorBrush;
		}

		/// <summary>
		/// The default is transparent, so a scheduler must set this property for today's cell to
		/// gain a visible fill.
		/// </summary>
		internal static Brush GetMonthViewTodayHighlightBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewTodayHighlightBrush != null)
				return scheduler.MonthViewTodayHighlightBrush;

			return MonthViewTodayHighlightBrush;
		}

		internal static Brush GetMonthViewTodayTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewTodayTextBrush != null)
				return scheduler.MonthViewTodayTextBrush;

			return MonthViewTodayTextBrush;
		}

		internal static Brush GetMonthViewBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewBackgroundBrush != null)
				return scheduler.MonthViewBackgroundBrush;

			return MonthViewBackgroundBrush;
		}

		internal static Brush GetMonthViewNameSeparatorLineBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNameSeparatorLineBrush != null)
				return scheduler.MonthViewNameSeparatorLineBrush;

			return MonthViewNameSeparatorLineBrush;
		}

		/// <summary>
		/// The agenda resolvers mirror the month ones: each looks only at its own property, never
		/// at a related month-view or day-view one.
		/// </summary>
		internal static Brush GetAgendaViewDayHeaderBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewDayHeaderBackgroundBrush != null)
				return scheduler.AgendaViewDayHeaderBackgroundBrush;

			return AgendaViewDayHeaderBackgroundBrush;
		}

		internal static Brush GetAgendaViewDayHeaderTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewDayHeaderTextBrush != null)
				return scheduler.AgendaViewDayHeaderTextBrush;

			return AgendaViewDayHeaderTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentEndTimeBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentEndTimeBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentEndTimeBackgroundBrush;

			return AgendaViewAppointmentEndTimeBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentEndTimeTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentEndTimeTextBrush != null)
				return scheduler.AgendaViewAppointmentEndTimeTextBrush;

			return AgendaViewAppointmentEndTimeTextBrush;
		}

		/// <summary>
		/// Selected and unselected brushes resolve independently. A scheduler that sets only the
		/// normal background still gets _brush_CCCCCC_30PctOpacity when the end time is selected.
		/// </summary>
		internal static Brush GetAgendaViewAppointmentEndTimeSelectedBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentEndTimeSelectedBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentEndTimeSelectedBackgroundBrush;

			return AgendaViewAppointmentEndTimeSelectedBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentEndTimeSelectedTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentEndTimeSelectedTextBrush != null)
				return scheduler.AgendaViewAppointmentEndTimeSelectedTextBrush;

			return AgendaViewAppointmentEndTimeSelectedTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentStartTimeBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentStartTimeBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentStartTimeBackgroundBrush;

			return AgendaViewAppointmentStartTimeBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentStartTimeTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentStartTimeTextBrush != null)
				return scheduler.AgendaViewAppointmentStartTimeTextBrush;

			return AgendaViewAppointmentStartTimeTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentStartTimeSelectedBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentStartTimeSelectedBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentStartTimeSelectedBackgroundBrush;

			return AgendaViewAppointmentStartTimeSelectedBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentStartTimeSelectedTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentStartTimeSelectedTextBrush != null)
				return scheduler.AgendaViewAppointmentStartTimeSelectedTextBrush;

			return AgendaViewAppointmentStartTimeSelectedTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentSubjectBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSubjectBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentSubjectBackgroundBrush;

			return AgendaViewAppointmentSubjectBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentSubjectTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSubjectTextBrush != null)
				return scheduler.AgendaViewAppointmentSubjectTextBrush;

			return AgendaViewAppointmentSubjectTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentSubjectSelectedBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSubjectSelectedBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentSubjectSelectedBackgroundBrush;

			return AgendaViewAppointmentSubjectSelectedBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentSubjectSelectedTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSubjectSelectedTextBrush != null)
				return scheduler.AgendaViewAppointmentSubjectSelectedTextBrush;

			return AgendaViewAppointmentSubjectSelectedTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentLocationBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentLocationBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentLocationBackgroundBrush;

			return AgendaViewAppointmentLocationBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentLocationTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentLocationTextBrush != null)
				return scheduler.AgendaViewAppointmentLocationTextBrush;

			return AgendaViewAppointmentLocationTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentLocationSelectedBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentLocationSelectedBackgroundBrush != null)
				return scheduler.AgendaViewAppointmentLocationSelectedBackgroundBrush;

			return AgendaViewAppointmentLocationSelectedBackgroundBrush;
		}

		internal static Brush GetAgendaViewAppointmentLocationSelectedTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentLocationSelectedTextBrush != null)
				return scheduler.AgendaViewAppointmentLocationSelectedTextBrush;

			return AgendaViewAppointmentLocationSelectedTextBrush;
		}

		internal static Brush GetAgendaViewAppointmentSeparatorLineBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSeparatorLineBrush != null)
				return scheduler.AgendaViewAppointmentSeparatorLineBrush;

			return AgendaViewAppointmentSeparatorLineBrush;
		}

		internal static Brush GetAgendaViewDayHeaderSeparatorLineBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewDayHeaderSeparatorLineBrush != null)
				return scheduler.AgendaViewDayHeaderSeparatorLineBrush;

			return AgendaViewDayHeaderSeparatorLineBrush;
		}

		internal static Brush GetAgendaViewBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewBackgroundBrush != null)
				return scheduler.AgendaViewBackgroundBrush;

			return AgendaViewBackgroundBrush;
		}

		/// <summary>
		/// With no override, this returns AgendaViewMessageTextBrush, which Initialize set to
		/// _brush_666666_50PctOpacity.
		/// </summary>
		internal static Brush GetAgendaViewMessageTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewMessageTextBrush != null)
				return scheduler.AgendaViewMessageTextBrush;

			return AgendaViewMessageTextBrush;
		}

		internal static Brush GetDayViewBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewBackgroundBrush != null)
				return scheduler.DayViewBackgroundBrush;

			return DayViewBackgroundBrush;
		}

		/// <summary>
		/// With no override, this returns C0C0C0. The subject and location background resolvers
		/// below return transparent by default, so this body color stays visible behind them.
		/// </summary>
		internal static Brush GetDayViewAppointmentBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentBackgroundBrush != null)
				return scheduler.DayViewAppointmentBackgroundBrush;

			return DayViewAppointmentBackgroundBrush;
		}

		internal static Brush GetDayViewAppointmentSubjectBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentSubjectBackgroundBrush != null)
				return scheduler.DayViewAppointmentSubjectBackgroundBrush;

			return DayViewAppointmentSubjectBackgroundBrush;
		}

		internal static Brush GetDayViewAppointmentLocationBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentLocationBackgroundBrush != null)
				return scheduler.DayViewAppointmentLocationBackgroundBrush;

			return DayViewAppointmentLocationBackgroundBrush;
		}

		internal static Brush GetDayViewAppointmentSubjectTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentSubjectTextBrush != null)
				return scheduler.DayViewAppointmentSubjectTextBrush;

			return DayViewAppointmentSubjectTextBrush;
		}

		internal static Brush GetDayViewAppointmentLocationTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentLocationTextBrush != null)
				return scheduler.DayViewAppointmentLocationTextBrush;

			return DayViewAppointmentLocationTextBrush;
		}

		/// <summary>
		/// Week view resolves only its background from its own property; it does not fall back to
		/// the day-view background.
		/// </summary>
		internal static Brush GetWeekViewBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.WeekViewBackgroundBrush != null)
				return scheduler.WeekViewBackgroundBrush;

			return WeekViewBackgroundBrush;
		}

		/// <summary>
		/// Day headers and resource headers use separate properties, though both default to
		/// transparent backgrounds and 999999 text.
		/// </summary>
		internal static Brush GetDayHeaderBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayHeaderBackgroundBrush != null)
				return scheduler.DayHeaderBackgroundBrush;

			return DayHeaderBackgroundBrush;
		}

		internal static Brush GetDayHeaderTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayHeaderTextBrush != null)
				return scheduler.DayHeaderTextBrush;

			return DayHeaderTextBrush;
		}

		internal static Brush GetResourceHeaderBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.ResourceHeaderBackgroundBrush != null)
				return scheduler.ResourceHeaderBackgroundBrush;

			return ResourceHeaderBackgroundBrush;
		}

		internal static Brush GetResourceHeaderTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.ResourceHeaderTextBrush != null)
				return scheduler.ResourceHeaderTextBrush;

			return ResourceHeaderTextBrush;
		}

		/// <summary>
		/// The four separator resolvers are independent. A scheduler can change the major
		/// horizontal line and leave the other three on their defaults.
		/// </summary>
		internal static Brush GetTimeSlotMajorHorizontalSeparatorBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotMajorHorizontalSeparatorBrush != null)
				return scheduler.TimeSlotMajorHorizontalSeparatorBrush;

			return TimeSlotMajorHorizontalSeparatorBrush;
		}

		internal static Portable.Graphics.Media.Brush GetTimeSlotMinorHorizontalSeparatorBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotMinorHorizontalSeparatorBrush != null)
				return scheduler.TimeSlotMinorHorizontalSeparatorBrush;

			return TimeSlotMinorHorizontalSeparatorBrush;
		}

		internal static Brush GetTimeSlotMajorVerticalSeparatorBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotMajorVerticalSeparatorBrush != null)
				return scheduler.TimeSlotMajorVerticalSeparatorBrush;

			return TimeSlotMajorVerticalSeparatorBrush;
		}

		internal static Brush GetTimeSlotMinorVerticalSeparatorBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotMinorVerticalSeparatorBrush != null)
				return scheduler.TimeSlotMinorVerticalSeparatorBrush;

			return TimeSlotMinorVerticalSeparatorBrush;
		}

		internal static Brush GetTimeSlotDescriptorTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotDescriptorTextBrush != null)
				return scheduler.TimeSlotDescriptorTextBrush;

			return TimeSlotDescriptorTextBrush;
		}

		internal static Brush GetTimeSlotDescriptorBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotDescriptorBackgroundBrush != null)
				return scheduler.TimeSlotDescriptorBackgroundBrush;

			return TimeSlotDescriptorBackgroundBrush;
		}

		internal static Brush GetTimeSlotNonWorkingHourBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotNonWorkingHourBackgroundBrush != null)
				return scheduler.TimeSlotNonWorkingHourBackgroundBrush;

			return TimeSlotNonWorkingHourBackgroundBrush;
		}

		/// <summary>
		/// A scheduler brush here replaces _brush_AlmostTransparent entirely, so the non-zero alpha
		/// the default keeps is lost unless the override has some alpha of its own.
		/// </summary>
		internal static Brush GetTimeSlotWorkingHourBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotWorkingHourBackgroundBrush != null)
				return scheduler.TimeSlotWorkingHourBackgroundBrush;

			return TimeSlotWorkingHourBackgroundBrush;
		}

		/// <summary>
		/// With no override, the selected slot gets C0C0C0, the same color as the major separators.
		/// A selected slot's edges therefore blend with those lines unless one of them is
		/// overridden.
		/// </summary>
		internal static Brush GetTimeSlotSelectedBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotSelectedBackgroundBrush != null)
				return scheduler.TimeSlotSelectedBackgroundBrush;

			return TimeSlotSelectedBackgroundBrush;
		}

		internal static Brush GetAllDayEventBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AllDayEventBackgroundBrush != null)
				return scheduler.AllDayEventBackgroundBrush;

			return AllDayEventBackgroundBrush;
		}

		/// <summary>
		/// The event body and the strip under it resolve separately. Overriding only the area brush
		/// leaves events on C0C0C0.
		/// </summary>
		internal static Brush GetAllDayEventAreaBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AllDayEventAreaBackgroundBrush != null)
				return scheduler.AllDayEventAreaBackgroundBrush;

			return AllDayEventAreaBackgroundBrush;
		}

		internal static Brush GetAllDayEventTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.AllDayEventTextBrush != null)
				return scheduler.AllDayEventTextBrush;

			return AllDayEventTextBrush;
		}

		internal static Brush GetNavigationHeaderBackgroundBrushResolved(Scheduler scheduler)
		{
			if (scheduler.NavigationHeaderBackgroundBrush != null)
				return scheduler.NavigationHeaderBackgroundBrush;

			return NavigationHeaderBackgroundBrush;
		}

		/// <summary>
		/// With no override, this returns DDDDDD, the color of the other separator lines, so the
		/// header border matches the view lines.
		/// </summary>
		internal static Brush GetNavigationHeaderBorderBrushResolved(Scheduler scheduler)
		{
			if (scheduler.NavigationHeaderBorderBrush != null)
				return scheduler.NavigationHeaderBorderBrush;

			return NavigationHeaderBorderBrush;
		}

		internal static Brush GetDayViewNavigationHeaderDateTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewNavigationHeaderDateTextBrush != null)
				return scheduler.DayViewNavigationHeaderDateTextBrush;

			return DayViewNavigationHeaderDateTextBrush;
		}

		/// <summary>
		/// The month-view date text resolves apart from the day-view one above, although both
		/// default to _brush_666666.
		/// </summary>
		internal static Brush GetMonthViewNavigationHeaderDateTextBrushResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNavigationHeaderDateTextBrush != null)
				return scheduler.MonthViewNavigationHeaderDateTextBrush;

			return MonthViewNavigationHeaderDateTextBrush;
		}


		/// <summary>
		/// Font resolvers follow the brush pattern: the scheduler's FontInfo wins when it is
		/// non-null. Otherwise the default built in Initialize is returned, and it reflects the
		/// size constants as converted on that run.
		/// </summary>
		internal static FontInfo GetMonthViewDayFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayFontInfo != null)
				return scheduler.MonthViewDayFontInfo;

			return MonthViewDayFontInfo;
		}
		/// <summary>
		/// Only this default and the day-view subject default carry the bold weight. A scheduler
		/// FontInfo replaces the whole font, weight included.
		/// </summary>
		internal static FontInfo GetMonthViewDayOfWeekHeaderFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayOfWeekHeaderFontInfo != null)
				return scheduler.MonthViewDayOfWeekHeaderFontInfo;

			return MonthViewDayOfWeekHeaderFontInfo;
		}
		internal static FontInfo GetMonthViewNameFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNameFontInfo != null)
				return scheduler.MonthViewNameFontInfo;

			return MonthViewNameFontInfo;
		}
		internal static FontInfo GetMonthViewWeekNumberFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewWeekNumberFontInfo != null)
				return scheduler.MonthViewWeekNumberFontInfo;

			return MonthViewWeekNumberFontInfo;
		}
		internal static FontInfo GetMonthViewLeadingDayFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewLeadingDayFontInfo != null)
				return scheduler.MonthViewLeadingDayFontInfo;

			return MonthViewLeadingDayFontInfo;
		}
		internal static FontInfo GetMonthViewTrailingDayFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewTrailingDayFontInfo != null)
				return scheduler.MonthViewTrailingDayFontInfo;

			return MonthViewTrailingDayFontInfo;
		}
		/// <summary>
		/// With no override, this yields the size-7 font, the smallest default in the class.
		/// </summary>
		internal static FontInfo GetMonthViewAppointmentFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewAppointmentFontInfo != null)
				return scheduler.MonthViewAppointmentFontInfo;

			return MonthViewAppointmentFontInfo;
		}
		internal static FontInfo GetAgendaViewDayHeaderFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewDayHeaderFontInfo != null)
				return scheduler.AgendaViewDayHeaderFontInfo;

			return AgendaViewDayHeaderFontInfo;
		}
		internal static FontInfo GetAgendaViewAppointmentEndTimeFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentEndTimeFontInfo != null)
				return scheduler.AgendaViewAppointmentEndTimeFontInfo;

			return AgendaViewAppointmentEndTimeFontInfo;
		}
		internal static FontInfo GetAgendaViewAppointmentStartTimeFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentStartTimeFontInfo != null)
				return scheduler.AgendaViewAppointmentStartTimeFontInfo;

			return AgendaViewAppointmentStartTimeFontInfo;
		}
		internal static FontInfo GetAgendaViewAppointmentSubjectFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentSubjectFontInfo != null)
				return scheduler.AgendaViewAppointmentSubjectFontInfo;

			return AgendaViewAppointmentSubjectFontInfo;
		}
		internal static FontInfo GetAgendaViewAppointmentLocationFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentLocationFontInfo != null)
				return scheduler.AgendaViewAppointmentLocationFontInfo;

			return AgendaViewAppointmentLocationFontInfo;
		}
		internal static FontInfo GetAgendaViewMessageFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewMessageFontInfo != null)
				return scheduler.AgendaViewMessageFontInfo;

			return AgendaViewMessageFontInfo;
		}
		/// <summary>
		/// Time-slot descriptors, day headers and resource headers each resolve from their own
		/// property, though their defaults share family and size.
		/// </summary>
		internal static FontInfo GetTimeSlotDescriptorFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.TimeSlotDescriptorFontInfo != null)
				return scheduler.TimeSlotDescriptorFontInfo;

			return TimeSlotDescriptorFontInfo;
		}
		internal static FontInfo GetDayHeaderFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.DayHeaderFontInfo != null)
				return scheduler.DayHeaderFontInfo;

			return DayHeaderFontInfo;
		}
		internal static FontInfo GetResourceHeaderFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.ResourceHeaderFontInfo != null)
				return scheduler.ResourceHeaderFontInfo;

			return ResourceHeaderFontInfo;
		}
		/// <summary>
		/// With no override, this returns the bold size-10 font. A scheduler font set here replaces
		/// both the size and the bold weight.
		/// </summary>
		internal static FontInfo GetDayViewAppointmentSubjectFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentSubjectFontInfo != null)
				return scheduler.DayViewAppointmentSubjectFontInfo;

			return DayViewAppointmentSubjectFontInfo;
		}
		internal static FontInfo GetDayViewAppointmentLocationFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.DayViewAppointmentLocationFontInfo != null)
				return scheduler.DayViewAppointmentLocationFontInfo;

			return DayViewAppointmentLocationFontInfo;
		}
		internal static FontInfo GetAllDayEventFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.AllDayEventFontInfo != null)
				return scheduler.AllDayEventFontInfo;

			return AllDayEventFontInfo;
		}
		/// <summary>
		/// The flag defaults to false and matters only when the scheduler has no font of its own.
		/// Then true gives the 35.2-based _ScaledUp font, and false gives the 22-based one. A
		/// scheduler-supplied font is returned as it is and never scaled, whatever the flag says.
		/// </summary>
		internal static FontInfo GetDayViewNavigationHeaderDateFontInfoResolved(Scheduler scheduler, bool scaleUpFontSizeIfUsingDefaultFont = default(bool))
		{
			if (scheduler.DayViewNavigationHeaderDateFontInfo == null)
			{
				if (scaleUpFontSizeIfUsingDefaultFont)
					return DayViewNavigationHeaderDateFontInfo_ScaledUp;

				return DayViewNavigationHeaderDateFontInfo;
			}

			return scheduler.DayViewNavigationHeaderDateFontInfo;
		}
		/// <summary>
		/// The month-view date font has no scaled-up variant; it always falls back to the single
		/// 22-based default.
		/// </summary>
		internal static FontInfo GetMonthViewNavigationHeaderDateFontInfoResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNavigationHeaderDateFontInfo != null)
				return scheduler.MonthViewNavigationHeaderDateFontInfo;

			return MonthViewNavigationHeaderDateFontInfo;
		}


		/// <summary>
		/// Margin resolvers use the same override check as the brush and font ones. The scheduler's
		/// margin is returned when the check passes; otherwise the ToPixelUnits-converted default
		/// is returned.
		/// </summary>
		internal static Thickness GetMonthViewNameMarginResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewNameMargin != null)
				return scheduler.MonthViewNameMargin;

			return MonthViewNameMargin;
		}
		internal static Thickness GetMonthViewDayOfWeekHeaderMarginResolved(Scheduler scheduler)
		{
			if (scheduler.MonthViewDayOfWeekHeaderMargin != null)
				return scheduler.MonthViewDayOfWeekHeaderMargin;

			return MonthViewDayOfWeekHeaderMargin;
		}
		/// <summary>
		/// With no override, agenda appointments get the converted Thickness(0, 8, 0, 8) from
		/// Initialize, which has zeros in its first and third positions.
		/// </summary>
		internal static Thickness GetAgendaViewAppointmentMarginResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewAppointmentMargin != null)
				return scheduler.AgendaViewAppointmentMargin;

			return AgendaViewAppointmentMargin;
		}
		/// <summary>
		/// With no override, the agenda day header gets the converted Thickness(15, 4, 3, 14),
		/// whose first three numbers differ from MonthViewNameMargin's only in the second position.
		/// </summary>
		internal static Thickness GetAgendaViewDayHeaderMarginResolved(Scheduler scheduler)
		{
			if (scheduler.AgendaViewDayHeaderMargin != null)
				return scheduler.AgendaViewDayHeaderMargin;

			return AgendaViewDayHeaderMargin;
		}

		#endregion Retrieval Methods
		#endregion Methods
		#endregion Statics
	}
}
