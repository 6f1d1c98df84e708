/*
 * Keeps a Xamarin.Forms XamScheduler element and a native SchedulerView in step in both
 * directions. Attaching an element through XamarinFormElement or SetSource runs OnElementChanged.
 * That links the two objects, pushes every element property that has a value onto the native view,
 * subscribes to both PropertyChanged events and pulls five native-owned values back into the
 * element. Element changes pass through a large switch that converts brushes, margins, font
 * attributes and the data source before assigning them. Native changes flow back only for
 * selection, view mode and split orientation. The two static name tables and the shared
 * _currentInternalPropertyChanged field drop a change echoed back from the other side instead of
 * letting it loop, and each native scheduler event is subscribed only while at least one
 * Xamarin.Forms handler exists.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Scheduler;
using Infragistics.Core;
using Xamarin.Forms;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
	/// <summary>
	/// The type parameters let a subclass narrow the element and view types, and the constraints
	/// require a XamScheduler on one side and a SchedulerView on the other. One instance serves a
	/// single native view, fixed at construction. The element it serves can be swapped or cleared
	/// at any time through XamarinFormElement.
	/// </summary>
	internal class XamSchedulerMediator<TElement, TNative> : IMediator, IDisposable, IXFMediator, IXamSchedulerImplementation
		where TElement : XamScheduler
		where TNative : SchedulerView
	{
		#region Members

		/// <summary>
		/// Holds the outgoing element only while OnElementChanged runs from the XamarinFormElement
		/// setter. The setter clears it in a finally block, so outside a change it is null, even
		/// when the change threw.
		/// </summary>
		internal TElement _previousXfElement;
		/// <summary>
		/// Backing field for XamarinFormElement. Dispose and IMediator.Source read it directly, but
		/// writes must go through the property so that OnElementChanged rewires subscriptions and
		/// pushes values.
		/// </summary>
		TElement _xamarinFormElement;
		/// <summary>
		/// Set once by the constructor. Every command forwarder, event subscription and property
		/// push dereferences it without a null check, so the mediator needs a live native view from
		/// the start.
		/// </summary>
		internal readonly TNative NativeElement;

		/// <summary>
		/// Maps a native property name to a group name shared by related settings. Family, size and
		/// style of one font all map to the same "...FontInfo" value, so the echo guard treats them
		/// as one change. Being static in a generic class, each closed TElement/TNative pair gets
		/// its own table, filled by its own static constructor.
		/// </summary>
		static internal readonly IDictionary<string, string> NativeToInternalTable;
		/// <summary>
		/// Counterpart of NativeToInternalTable for element property names. The style member is
		/// keyed by its "FontAttributes" name here, not "FontStyle", but the values match the
		/// native table, so both sides of the same font setting resolve to one group name.
		/// </summary>
		static internal readonly IDictionary<string, string> XfToInternalTable;

		/// <summary>
		/// Group or property name of the change being relayed right now. The initial sentinel
		/// matches no real property name, so the first notification from either side is never
		/// mistaken for an echo.
		/// </summary>
		private string _currentInternalPropertyChanged = "{_Nothing_}";

		#endregion // Members

		#region Constructor

		/// <summary>
		/// Runs once per closed generic type, before first use. Entries are added through the
		/// IDictionary interface of ConcurrentDictionary, which throws ArgumentException on a
		/// duplicate key. A repeated key here would therefore make type initialization fail and
		/// leave the type unusable.
		/// </summary>
		static XamSchedulerMediator()
		{
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable = new ConcurrentDictionary<string, string>();
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable = new ConcurrentDictionary<string, string>();
			// Each font setting contributes three entries per table (family, size, style), all
			// pointing at one group name. The 21 groups below give 63 entries in each table.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentEndTimeFontFamily", "AgendaViewAppointmentEndTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentEndTimeFontFamily", "AgendaViewAppointmentEndTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentEndTimeFontSize", "AgendaViewAppointmentEndTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentEndTimeFontSize", "AgendaViewAppointmentEndTimeFontInfo");
			// Native key uses the "FontStyle" name, which is the native property the switch writes
			// for this group.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentEndTimeFontStyle", "AgendaViewAppointmentEndTimeFontInfo");
			// Element key uses "FontAttributes", the element-side name of the same setting. For
			// example, a change to AgendaViewAppointmentEndTimeFontAttributes and the native
			// AgendaViewAppointmentEndTimeFontStyle echo it causes both resolve to
			// "AgendaViewAppointmentEndTimeFontInfo".
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentEndTimeFontAttributes", "AgendaViewAppointmentEndTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentLocationFontFamily", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentLocationFontFamily", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentLocationFontSize", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentLocationFontSize", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentLocationFontStyle", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentLocationFontAttributes", "AgendaViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentStartTimeFontFamily", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentStartTimeFontFamily", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentStartTimeFontSize", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentStartTimeFontSize", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentStartTimeFontStyle", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentStartTimeFontAttributes", "AgendaViewAppointmentStartTimeFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentSubjectFontFamily", "AgendaViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentSubjectFontFamily", "AgendaViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentSubjectFontSize", "AgendaViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentSubjectFontSize", "AgendaViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewAppointmentSubjectFontStyle", "AgendaViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewAppointmentSubjectFontAttributes", "AgendaViewAppointmentSubjectFontInfo");
			// Same three-member pattern for the agenda day header font. Any new font setting added
			// to the switch needs six entries like these, or its echoes are compared by raw
			// property name instead of by group.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewDayHeaderFontFamily", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewDayHeaderFontFamily", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewDayHeaderFontSize", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewDayHeaderFontSize", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewDayHeaderFontStyle", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewDayHeaderFontAttributes", "AgendaViewDayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewMessageFontFamily", "AgendaViewMessageFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewMessageFontFamily", "AgendaViewMessageFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewMessageFontSize", "AgendaViewMessageFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewMessageFontSize", "AgendaViewMessageFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AgendaViewMessageFontStyle", "AgendaViewMessageFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AgendaViewMessageFontAttributes", "AgendaViewMessageFontInfo");
			// All-day event font group. Note that only Family, Size and Style/Attributes are
			// grouped; brushes and other properties are compared under their own names.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AllDayEventFontFamily", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AllDayEventFontFamily", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AllDayEventFontSize", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AllDayEventFontSize", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("AllDayEventFontStyle", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("AllDayEventFontAttributes", "AllDayEventFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayHeaderFontFamily", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayHeaderFontFamily", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayHeaderFontSize", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayHeaderFontSize", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayHeaderFontStyle", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayHeaderFontAttributes", "DayHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentLocationFontFamily", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentLocationFontFamily", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentLocationFontSize", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentLocationFontSize", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentLocationFontStyle", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentLocationFontAttributes", "DayViewAppointmentLocationFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentSubjectFontFamily", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentSubjectFontFamily", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentSubjectFontSize", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentSubjectFontSize", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewAppointmentSubjectFontStyle", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewAppointmentSubjectFontAttributes", "DayViewAppointmentSubjectFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewNavigationHeaderDateFontFamily", "DayViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewNavigationHeaderDateFontFamily", "DayViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewNavigationHeaderDateFontSize", "DayViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewNavigationHeaderDateFontSize", "DayViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("DayViewNavigationHeaderDateFontStyle", "DayViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("DayViewNavigationHeaderDateFontAttributes", "DayViewNavigationHeaderDateFontInfo");
			// Month view appointment font group, same layout as the groups before it.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewAppointmentFontFamily", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewAppointmentFontFamily", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewAppointmentFontSize", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewAppointmentFontSize", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewAppointmentFontStyle", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewAppointmentFontAttributes", "MonthViewAppointmentFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayFontFamily", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayFontFamily", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayFontSize", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayFontSize", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayFontStyle", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayFontAttributes", "MonthViewDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayOfWeekHeaderFontFamily", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayOfWeekHeaderFontFamily", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayOfWeekHeaderFontSize", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayOfWeekHeaderFontSize", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewDayOfWeekHeaderFontStyle", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewDayOfWeekHeaderFontAttributes", "MonthViewDayOfWeekHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewLeadingDayFontFamily", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewLeadingDayFontFamily", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewLeadingDayFontSize", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewLeadingDayFontSize", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewLeadingDayFontStyle", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewLeadingDayFontAttributes", "MonthViewLeadingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNameFontFamily", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNameFontFamily", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNameFontSize", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNameFontSize", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNameFontStyle", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNameFontAttributes", "MonthViewNameFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNavigationHeaderDateFontFamily", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNavigationHeaderDateFontFamily", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNavigationHeaderDateFontSize", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNavigationHeaderDateFontSize", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewNavigationHeaderDateFontStyle", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewNavigationHeaderDateFontAttributes", "MonthViewNavigationHeaderDateFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewTrailingDayFontFamily", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewTrailingDayFontFamily", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewTrailingDayFontSize", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewTrailingDayFontSize", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewTrailingDayFontStyle", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewTrailingDayFontAttributes", "MonthViewTrailingDayFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewWeekNumberFontFamily", "MonthViewWeekNumberFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewWeekNumberFontFamily", "MonthViewWeekNumberFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewWeekNumberFontSize", "MonthViewWeekNumberFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewWeekNumberFontSize", "MonthViewWeekNumberFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("MonthViewWeekNumberFontStyle", "MonthViewWeekNumberFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("MonthViewWeekNumberFontAttributes", "MonthViewWeekNumberFontInfo");
			// Resource header font group.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("ResourceHeaderFontFamily", "ResourceHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("ResourceHeaderFontFamily", "ResourceHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("ResourceHeaderFontSize", "ResourceHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("ResourceHeaderFontSize", "ResourceHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("ResourceHeaderFontStyle", "ResourceHeaderFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("ResourceHeaderFontAttributes", "ResourceHeaderFontInfo");
			// Last group. After this the count test in both PropertyChanged handlers passes,
			// because each table holds 63 entries.
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("TimeSlotDescriptorFontFamily", "TimeSlotDescriptorFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("TimeSlotDescriptorFontFamily", "TimeSlotDescriptorFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("TimeSlotDescriptorFontSize", "TimeSlotDescriptorFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("TimeSlotDescriptorFontSize", "TimeSlotDescriptorFontInfo");
			XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Add("TimeSlotDescriptorFontStyle", "TimeSlotDescriptorFontInfo");
			XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Add("TimeSlotDescriptorFontAttributes", "TimeSlotDescriptorFontInfo");
			// Runs after both tables are filled, as the last step of type initialization. Because
			// it sits in the generic static constructor, it runs once for each distinct
			// TElement/TNative combination used.
			CTLXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Only stores the native view. No element is attached and no PropertyChanged subscription
		/// exists until XamarinFormElement is set. Native events are forwarded only once a
		/// Xamarin.Forms handler is added.
		/// </summary>
		internal XamSchedulerMediator(TNative native)
		{
			this.NativeElement = native;
		}

		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Detaches the element by assigning null through the property, so OnElementChanged runs
		/// with a null new element: the link is cleared, the element's implementation is reset and
		/// both PropertyChanged handlers are removed.
		/// </summary>
		void IDisposable.Dispose()
		{
			// Makes a second Dispose, or a Dispose with no element ever attached, do nothing.
			if (_xamarinFormElement != null)
			{
				this.XamarinFormElement = null;
			}
		}

		/// <summary>
		/// Exposes the attached Xamarin.Forms element, or null when none is attached.
		/// </summary>
		object IMediator.Source
		{
			get { return _xamarinFormElement; }
		}
		/// <summary>
		/// Exposes the native view passed to the constructor, which never changes.
		/// </summary>
		object IMediator.Target
		{
			get { return this.NativeElement; }
		}

		#endregion //Methods

		#region Properties

		/// <summary>
		/// Setting this is the single entry point for attaching, swapping or detaching an element.
		/// IXFMediator.SetSource and Dispose both go through it.
		/// </summary>
		internal TElement XamarinFormElement
		{
			get { return _xamarinFormElement; }
			set
			{
				// Assigning the element already attached is a no-op, so OnElementChanged is not
				// re-run and no second set of subscriptions is added.
				if (value != _xamarinFormElement)
				{
					var oldElement = _xamarinFormElement;
					// The field is updated before OnElementChanged runs because the pushes made
					// during the change read XamarinFormElement and must see the new element. The
					// initial native pull also relies on this, as do the null checks in both
					// PropertyChanged handlers.
					_xamarinFormElement = value;

					try
					{
						// Exposes the outgoing element to overrides of OnElementChanged and
						// anything they call, for the duration of the change only.
						this._previousXfElement = oldElement;
						OnElementChanged(oldElement, value);
					}
					finally
					{
						// Cleared in finally so the reference to a detached element is not kept,
						// even if OnElementChanged throws.
						this._previousXfElement = null;
					}
				}
			}
		}

		#endregion //Properties

		#region IXamSchedulerImplementation

		/// <summary>
		/// Command forwarders from here on pass their arguments straight to the native view and
		/// return its result unchanged. The element reaches them through the implementation object
		/// handed to InitializeImplementation in OnElementChanged.
		/// </summary>
		bool IXamSchedulerImplementation.EnsureDayVisibleInAgendaView(System.DateTime date, bool animated, bool scrollDayToTop)
		{
			return this.NativeElement.EnsureDayVisibleInAgendaView(date, animated, scrollDayToTop);
		}

		/// <summary>
		/// Forwards to the native view with the same date and animation flag.
		/// </summary>
		bool IXamSchedulerImplementation.EnsureDayVisibleInDayOrWeekView(System.DateTime date, bool animated)
		{
			return this.NativeElement.EnsureDayVisibleInDayOrWeekView(date, animated);
		}

		/// <summary>
		/// Month-view counterpart of the call above, forwarded unchanged.
		/// </summary>
		bool IXamSchedulerImplementation.EnsureDayVisibleInMonthView(System.DateTime date, bool animated)
		{
			return this.NativeElement.EnsureDayVisibleInMonthView(date, animated);
		}

		/// <summary>
		/// Forwards the month request unchanged; the day within the passed date is left for the
		/// native view to interpret.
		/// </summary>
		bool IXamSchedulerImplementation.EnsureMonthVisibleInMonthView(System.DateTime date, bool animated)
		{
			return this.NativeElement.EnsureMonthVisibleInMonthView(date, animated);
		}

		/// <summary>
		/// Returns whatever export object the native view builds, with no conversion on this side.
		/// </summary>
		Infragistics.Scheduler.Core.VisualModelExport IXamSchedulerImplementation.ExportVisualModel()
		{
			return this.NativeElement.ExportVisualModel();
		}

		/// <summary>
		/// The cast is to the parameter's own type, so viewMode reaches the native view as given.
		/// </summary>
		Infragistics.Scheduler.Core.VisualModelExport IXamSchedulerImplementation.ExportVisualModel(Infragistics.Scheduler.Core.SchedulerViewMode viewMode)
		{
			return this.NativeElement.ExportVisualModel((Infragistics.Scheduler.Core.SchedulerViewMode)viewMode);
		}

		/// <summary>
		/// Returns the native view's serialized export string unchanged.
		/// </summary>
		string IXamSchedulerImplementation.ExportVisualModelSerialized()
		{
			return this.NativeElement.ExportVisualModelSerialized();
		}

		/// <summary>
		/// Same as the serialized overload above, but for the given view mode.
		/// </summary>
		string IXamSchedulerImplementation.ExportVisualModelSerialized(Infragistics.Scheduler.Core.SchedulerViewMode viewMode)
		{
			return this.NativeElement.ExportVisualModelSerialized((Infragistics.Scheduler.Core.SchedulerViewMode)viewMode);
		}

		/// <summary>
		/// Both time and resource go to the native view as received, including a null resource.
		/// </summary>
		bool IXamSchedulerImplementation.GetIsTimeInWorkingHourRange(System.TimeSpan time, Infragistics.Scheduler.ScheduleResource resource)
		{
			return this.NativeElement.GetIsTimeInWorkingHourRange(time, resource);
		}

		/// <summary>
		/// Asks the native view to refresh directly, with no property sync on this side.
		/// </summary>
		void IXamSchedulerImplementation.Refresh()
		{
			this.NativeElement.Refresh();
		}

		/// <summary>
		/// Hands the action to the native view as is; the mediator adds no wrapping or exception
		/// handling around it.
		/// </summary>
		void IXamSchedulerImplementation.SuspendRefreshAndPerformAction(Action action)
		{
			this.NativeElement.SuspendRefreshAndPerformAction(action);
		}

		/// <summary>
		/// Casts the untyped source to TElement, so a non-null object of another type throws
		/// InvalidCastException. Null passes the cast and detaches the current element through the
		/// property setter.
		/// </summary>
		void IXFMediator.SetSource(object newSource)
		{
			this.XamarinFormElement = ((TElement)(newSource));
		}

		#region AppointmentClickedEventArgs  -- event

		/// <summary>
		/// Relays a native click to Xamarin.Forms handlers. The native arguments are converted to
		/// the element-side argument type, and the mediator, not the native view, is passed as
		/// sender.
		/// </summary>
		private void OnNativeElement_AppointmentClicked(object sender, Infragistics.Controls.Scheduler.AppointmentClickedEventArgs e)
		{
			var xfe = ((AppointmentClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			// Invoked without a null check. The native subscription exists only while
			// _appointmentClicked is non-null, because the remove accessor unhooks it when the
			// last handler goes.
			_appointmentClicked(this, xfe);
		}

		/// <summary>
		/// Multicast delegate of all Xamarin.Forms handlers. The native view carries at most one
		/// forwarding subscription, however many handlers are in here.
		/// </summary>
		private AppointmentClickedEventHandler _appointmentClicked;
		/// <summary>
		/// Explicit event whose accessors hook the native event lazily. For example, with no
		/// handlers, adding A subscribes the forwarder; adding B only extends the delegate.
		/// Removing A leaves B; removing B then unsubscribes the forwarder.
		/// </summary>
		event AppointmentClickedEventHandler IXamSchedulerImplementation.AppointmentClicked
		{
			add {
				// Snapshot of the delegate before the change, used to detect the move from no
				// handlers to at least one.
				var c = _appointmentClicked;
				this._appointmentClicked += value;

				// Subscribes only on that move. Adding null, or adding when handlers already
				// exist, leaves the native subscription as it is.
				if (this._appointmentClicked != null && c == null)
					this.NativeElement.AppointmentClicked += this.OnNativeElement_AppointmentClicked;
			}
			remove {
				// Snapshot before removal, used to detect the move from some handlers to none.
				var c = _appointmentClicked;
				this._appointmentClicked -= value;

				// Unsubscribes only when the last handler leaves. Removing a handler that was
				// never added leaves the delegate non-null, or still null, so nothing changes on
				// the native side.
				if (this._appointmentClicked == null && c != null)
					this.NativeElement.AppointmentClicked -= this.OnNativeElement_AppointmentClicked;
			}
		}
		#endregion  // AppointmentClickedEventArgs

		#region AppointmentSelectedEventArgs  -- event

		/// <summary>
		/// Same relay pattern as AppointmentClicked, for appointment selection. This event is
		/// separate from the SelectedAppointment property, which is synced through
		/// OnNativePropertyChanged.
		/// </summary>
		private void OnNativeElement_AppointmentSelected(object sender, Infragistics.Controls.Scheduler.AppointmentSelectedEventArgs e)
		{
			var xfe = ((AppointmentSelectedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			// Safe to invoke directly for the same reason as the click relay: the native hook
			// exists only while this delegate is non-null.
			_appointmentSelected(this, xfe);
		}

		/// <summary>
		/// Handlers for AppointmentSelected; its accessors below follow the same
		/// first-add/last-remove rule.
		/// </summary>
		private AppointmentSelectedEventHandler _appointmentSelected;
		event AppointmentSelectedEventHandler IXamSchedulerImplementation.AppointmentSelected
		{
			add {
				var c = _appointmentSelected;
				this._appointmentSelected += value;

				if (this._appointmentSelected != null && c == null)
					this.NativeElement.AppointmentSelected += this.OnNativeElement_AppointmentSelected;
			}
			remove {
				var c = _appointmentSelected;
				this._appointmentSelected -= value;

				if (this._appointmentSelected == null && c != null)
					this.NativeElement.AppointmentSelected -= this.OnNativeElement_AppointmentSelected;
			}
		}
		#endregion  // AppointmentSelectedEventArgs

		#region DayClickedEventArgs  -- event

		/// <summary>
		/// Relays native day clicks with converted arguments and the mediator as sender.
		/// </summary>
		private void OnNativeElement_DayClicked(object sender, Infragistics.Controls.Scheduler.DayClickedEventArgs e)
		{
			var xfe = ((DayClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_dayClicked(this, xfe);
		}

		/// <summary>
		/// Handlers for DayClicked; the native event is hooked while this is non-null.
		/// </summary>
		private DayClickedEventHandler _dayClicked;
		event DayClickedEventHandler IXamSchedulerImplementation.DayClicked
		{
			add {
				var c = _dayClicked;
				this._dayClicked += value;

				if (this._dayClicked != null && c == null)
					this.NativeElement.DayClicked += this.OnNativeElement_DayClicked;
			}
			remove {
				var c = _dayClicked;
				this._dayClicked -= value;

				if (this._dayClicked == null && c != null)
					this.NativeElement.DayClicked -= this.OnNativeElement_DayClicked;
			}
		}
		#endregion  // DayClickedEventArgs

		#region DayOfWeekHeaderClickedEventArgs  -- event

		/// <summary>
		/// Relays day-of-week header clicks the same way.
		/// </summary>
		private void OnNativeElement_DayOfWeekHeaderClicked(object sender, Infragistics.Controls.Scheduler.DayOfWeekHeaderClickedEventArgs e)
		{
			var xfe = ((DayOfWeekHeaderClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_dayOfWeekHeaderClicked(this, xfe);
		}

		/// <summary>
		/// Handlers for DayOfWeekHeaderClicked, hooked lazily like the others.
		/// </summary>
		private DayOfWeekHeaderClickedEventHandler _dayOfWeekHeaderClicked;
		event DayOfWeekHeaderClickedEventHandler IXamSchedulerImplementation.DayOfWeekHeaderClicked
		{
			add {
				var c = _dayOfWeekHeaderClicked;
				this._dayOfWeekHeaderClicked += value;

				if (this._dayOfWeekHeaderClicked != null && c == null)
					this.NativeElement.DayOfWeekHeaderClicked += this.OnNativeElement_DayOfWeekHeaderClicked;
			}
			remove {
				var c = _dayOfWeekHeaderClicked;
				this._dayOfWeekHeaderClicked -= value;

				if (this._dayOfWeekHeaderClicked == null && c != null)
					this.NativeElement.DayOfWeekHeaderClicked -= this.OnNativeElement_DayOfWeekHeaderClicked;
			}
		}
		#endregion  // DayOfWeekHeaderClickedEventArgs

		#region MonthHeaderClickedEventArgs  -- event

		/// <summary>
		/// Relays month header clicks the same way.
		/// </summary>
		private void OnNativeElement_MonthHeaderClicked(object sender, Infragistics.Controls.Scheduler.MonthHeaderClickedEventArgs e)
		{
			var xfe = ((MonthHeaderClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_monthHeaderClicked(this, xfe);
		}

		/// <summary>
		/// Handlers for MonthHeaderClicked, hooked lazily like the others.
		/// </summary>
		private MonthHeaderClickedEventHandler _monthHeaderClicked;
		event MonthHeaderClickedEventHandler IXamSchedulerImplementation.MonthHeaderClicked
		{
			add {
				var c = _monthHeaderClicked;
				this._monthHeaderClicked += value;

				if (this._monthHeaderClicked != null && c == null)
					this.NativeElement.MonthHeaderClicked += this.OnNativeElement_MonthHeaderClicked;
			}
			remove {
				var c = _monthHeaderClicked;
				this._monthHeaderClicked -= value;

				if (this._monthHeaderClicked == null && c != null)
					this.NativeElement.MonthHeaderClicked -= this.OnNativeElement_MonthHeaderClicked;
			}
		}
		#endregion  // MonthHeaderClickedEventArgs

		#region SelectedDateChangedEventArgs  -- event

		/// <summary>
		/// Relays the native selected-date event. Independently of this, a native "SelectedDate"
		/// property notification writes the new date into the element through
		/// OnNativePropertyChanged.
		/// </summary>
		private void OnNativeElement_SelectedDateChanged(object sender, Infragistics.Controls.Scheduler.SelectedDateChangedEventArgs e)
		{
			var xfe = ((SelectedDateChangedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_selectedDateChanged(this, xfe);
		}

		/// <summary>
		/// Handlers for SelectedDateChanged, hooked lazily like the others.
		/// </summary>
		private SelectedDateChangedEventHandler _selectedDateChanged;
		event SelectedDateChangedEventHandler IXamSchedulerImplementation.SelectedDateChanged
		{
			add {
				var c = _selectedDateChanged;
				this._selectedDateChanged += value;

				if (this._selectedDateChanged != null && c == null)
					this.NativeElement.SelectedDateChanged += this.OnNativeElement_SelectedDateChanged;
			}
			remove {
				var c = _selectedDateChanged;
				this._selectedDateChanged -= value;

				if (this._selectedDateChanged == null && c != null)
					this.NativeElement.SelectedDateChanged -= this.OnNativeElement_SelectedDateChanged;
			}
		}
		#endregion  // SelectedDateChangedEventArgs

		#region TimeSlotClickedEventArgs  -- event

		/// <summary>
		/// Relays time slot clicks with converted arguments.
		/// </summary>
		private void OnNativeElement_TimeSlotClicked(object sender, Infragistics.Controls.Scheduler.TimeSlotClickedEventArgs e)
		{
			var xfe = ((TimeSlotClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_timeSlotClicked(this, xfe);
		}

		/// <summary>
		/// Handlers for TimeSlotClicked, hooked lazily like the others.
		/// </summary>
		private TimeSlotClickedEventHandler _timeSlotClicked;
		event TimeSlotClickedEventHandler IXamSchedulerImplementation.TimeSlotClicked
		{
			add {
				var c = _timeSlotClicked;
				this._timeSlotClicked += value;
				
				if (this._timeSlotClicked != null && c == null)
					this.NativeElement.TimeSlotClicked += this.OnNativeElement_TimeSlotClicked;
			}
			remove {
				var c = _timeSlotClicked;
				this._timeSlotClicked -= value;

				if (this._timeSlotClicked == null && c != null)
					this.NativeElement.TimeSlotClicked -= this.OnNativeElement_TimeSlotClicked;
			}
		}
		#endregion  // TimeSlotClickedEventArgs

		#region TimeSlotSelectedEventArgs  -- event

		/// <summary>
		/// Relays time slot selection with converted arguments; the resulting range is also pulled
		/// into the element when the native view reports "SelectedTimeRange".
		/// </summary>
		private void OnNativeElement_TimeSlotSelected(object sender, Infragistics.Controls.Scheduler.TimeSlotSelectedEventArgs e)
		{
			var xfe = ((TimeSlotSelectedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_timeSlotSelected(this, xfe);
		}

		/// <summary>
		/// Handlers for TimeSlotSelected, hooked lazily like the others.
		/// </summary>
		private TimeSlotSelectedEventHandler _timeSlotSelected;
		event TimeSlotSelectedEventHandler IXamSchedulerImplementation.TimeSlotSelected
		{
			add {
				var c = _timeSlotSelected;
				this._timeSlotSelected += value;

				if (this._timeSlotSelected != null && c == null)
					this.NativeElement.TimeSlotSelected += this.OnNativeElement_TimeSlotSelected;
			}
			remove {
				var c = _timeSlotSelected;
				this._timeSlotSelected -= value;

				if (this._timeSlotSelected == null && c != null)
					this.NativeElement.TimeSlotSelected -= this.OnNativeElement_TimeSlotSelected;
			}
		}
		#endregion  // TimeSlotSelectedEventArgs

		#region WeekNumberClickedEventArgs  -- event

		/// <summary>
		/// Relays week number clicks with converted arguments.
		/// </summary>
		private void OnNativeElement_WeekNumberClicked(object sender, Infragistics.Controls.Scheduler.WeekNumberClickedEventArgs e)
		{
			var xfe = ((WeekNumberClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject(e));
			_weekNumberClicked(this, xfe);
		}

		/// <summary>
		/// Handlers for WeekNumberClicked, the last of the nine lazily hooked events.
		/// </summary>
		private WeekNumberClickedEventHandler _weekNumberClicked;
		event WeekNumberClickedEventHandler IXamSchedulerImplementation.WeekNumberClicked
		{
			add {
				var c = _weekNumberClicked;
				this._weekNumberClicked += value;

				if (this._weekNumberClicked != null && c == null)
					this.NativeElement.WeekNumberClicked += this.OnNativeElement_WeekNumberClicked;
			}
			remove {
				var c = _weekNumberClicked;
				this._weekNumberClicked -= value;

				if (this._weekNumberClicked == null && c != null)
					this.NativeElement.WeekNumberClicked -= this.OnNativeElement_WeekNumberClicked;
			}
		}
		#endregion  // WeekNumberClickedEventArgs

		#endregion //IXamSchedulerImplementation

		#region Bindable Properties Pass-Through

		/// <summary>
		/// Rewires everything when the element changes. The order matters: link objects, swap
		/// implementations, drop old subscriptions, push the new element's values while the native
		/// handler is still off, subscribe both sides, then pull native-owned values. Either
		/// argument may be null.
		/// </summary>
		protected virtual void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// The old element is unlinked only if it still points at this native view, so an
			// element already claimed by another view keeps that link.
			if (oldElement != null &&
				oldElement.ConcreteObject == this.NativeElement)
			{
				oldElement.ConcreteObject = null;
			}

			if (newElement != null)
			{
				// Links the new element to this native view.
				newElement.ConcreteObject = this.NativeElement;
			}

			// Runs even when newElement is null, which clears the native side's back-reference on
			// detach.
			this.NativeElement.Implementation.XfExternalObject = newElement;

			if (oldElement != null)
			{
				// Resets the old element's implementation to null, so its command calls and event
				// subscriptions no longer reach this mediator.
				oldElement.InitializeImplementation(default(IXamSchedulerImplementation));
			}

			if (newElement != null)
			{
				// From here on the element's scheduler commands and events go through the
				// forwarders above.
				newElement.InitializeImplementation(this);
			}

			if (oldElement != null)
			{
				// Stops element-to-native pushes from the detached element.
				oldElement.PropertyChanged -= this.OnElementPropertyChanged;
			}

			// Unhooks native notifications before the new element's values are pushed below. On
			// first attach no handler exists yet. In both cases the push runs without native
			// echoes being observed.
			if (oldElement != null && this.NativeElement != null)
			{
				this.NativeElement.PropertyChanged -= OnNativePropertyChanged;
			}

			if (newElement != null)
			{
				// Copies the names first, so the loop walks a fixed list even if pushing a value
				// changes what the element reports. Each name goes straight to the string
				// overload, bypassing the echo guard, and names with no case in the switch are
				// ignored.
				foreach (var propName in new System.Collections.Generic.List<string>(((Infragistics.XamarinForms.Controls.ViewBase)newElement).GetPropertiesWithValues()))
				{ OnElementPropertyChanged(propName); }
			}

			if (newElement != null)
			{
				// Subscribed after the initial push so values set during the push are not relayed
				// a second time through the guarded handler.
				newElement.PropertyChanged += this.OnElementPropertyChanged;
			}

			if (newElement != null && this.NativeElement != null)
			{
				// Native notifications now flow back through the guarded handler.
				this.NativeElement.PropertyChanged += OnNativePropertyChanged;
			}

			// Calls the string overload with an empty name, which copies all five native-owned
			// values into the new element. If a copied value differs, Xamarin.Forms raises
			// PropertyChanged, which reaches the element handler subscribed above.
			if (newElement != null)
				this.OnNativePropertyChanged("");
		}

		/// <summary>
		/// Element-side PropertyChanged handler. It maps the name to its group, drops the
		/// notification if it matches the change being relayed, and otherwise records it as current
		/// while pushing.
		/// </summary>
		private void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// After detach, notifications still queued from the old element are ignored.
			if (this.XamarinFormElement == null)
				return;

			// Null becomes "" only for the lookup; the original name is used again below when no
			// entry matches.
			string propName = e.PropertyName ?? "";
			// TryGetValue writes null into propName when it fails, so the original name has to be
			// restored. For example, "DayHeaderFontSize" becomes "DayHeaderFontInfo", while
			// "SelectedDate" finds no entry and stays "SelectedDate".
			if (XamSchedulerMediator<TElement, TNative>.XfToInternalTable.Count > 0 && !XamSchedulerMediator<TElement, TNative>.XfToInternalTable.TryGetValue(propName, out propName))
			{
				// A null PropertyName stays null here, which matches no switch case in the string
				// overload, so such a notification changes nothing on the native view.
				propName = e.PropertyName;
			}

			// Echo check. For example, if the native view reports "SelectedDate" and that is
			// written into the element, the element raises "SelectedDate" while current is
			// "SelectedDate", so the value is not pushed back to the native view.
			if (propName == this._currentInternalPropertyChanged)
				return;

			// Saves the outer name so nested relays can restore it. Only the innermost name is
			// compared: a different property raised during the push is relayed normally.
			var tmp = _currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = propName;

			try
			{
				// Passes the original name, not the group, because the switch has one case per
				// concrete property.
				OnElementPropertyChanged(e.PropertyName);
			}
			finally
			{
				// Restored in finally so an exception in a setter does not leave the guard
				// suppressing later changes of the same group.
				this._currentInternalPropertyChanged = tmp;
			}
		}

		/// <summary>
		/// Pushes one element property to the native view by name. Unlisted names, including null
		/// and "", fall through and do nothing. Read-only values such as SelectedTimeRange have no
		/// case, so they only flow from the native view to the element. Reads XamarinFormElement
		/// without a null check; callers either guard it or run while an element is attached.
		/// </summary>
		internal virtual void OnElementPropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				// Plain values whose types the two sides share are assigned directly, with no
				// conversion.
				case "ActivityGroupingMode":
					this.NativeElement.ActivityGroupingMode = this.XamarinFormElement.ActivityGroupingMode;
					break;
				case "AgendaViewAppointmentEndTimeBackgroundBrush":
					// Brushes pass through two converters: the element value is first turned into
					// an internal form, then converted to the native brush type. Every brush case
					// below follows this chain.
					this.NativeElement.AgendaViewAppointmentEndTimeBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentEndTimeBackgroundBrush));
					break;
				case "AgendaViewAppointmentEndTimeFontFamily":
					// Font family and size are copied as is; only the style member needs
					// conversion.
					this.NativeElement.AgendaViewAppointmentEndTimeFontFamily = this.XamarinFormElement.AgendaViewAppointmentEndTimeFontFamily;
					break;
				case "AgendaViewAppointmentEndTimeFontSize":
					this.NativeElement.AgendaViewAppointmentEndTimeFontSize = this.XamarinFormElement.AgendaViewAppointmentEndTimeFontSize;
					break;
				case "AgendaViewAppointmentEndTimeFontAttributes":
					// The element's "FontAttributes" value maps to the native "FontStyle" property
					// through ToTypefaceStyle. This is why the name tables key the two sides
					// differently for the same group.
					this.NativeElement.AgendaViewAppointmentEndTimeFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewAppointmentEndTimeFontAttributes);
					break;
				case "AgendaViewAppointmentEndTimeSelectedBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentEndTimeSelectedBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentEndTimeSelectedBackgroundBrush));
					break;
				case "AgendaViewAppointmentEndTimeSelectedTextBrush":
					this.NativeElement.AgendaViewAppointmentEndTimeSelectedTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentEndTimeSelectedTextBrush));
					break;
				case "AgendaViewAppointmentEndTimeTextBrush":
					this.NativeElement.AgendaViewAppointmentEndTimeTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentEndTimeTextBrush));
					break;
				case "AgendaViewAppointmentLocationBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentLocationBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentLocationBackgroundBrush));
					break;
				case "AgendaViewAppointmentLocationFontFamily":
					this.NativeElement.AgendaViewAppointmentLocationFontFamily = this.XamarinFormElement.AgendaViewAppointmentLocationFontFamily;
					break;
				case "AgendaViewAppointmentLocationFontSize":
					this.NativeElement.AgendaViewAppointmentLocationFontSize = this.XamarinFormElement.AgendaViewAppointmentLocationFontSize;
					break;
				case "AgendaViewAppointmentLocationFontAttributes":
					this.NativeElement.AgendaViewAppointmentLocationFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewAppointmentLocationFontAttributes);
					break;
				case "AgendaViewAppointmentLocationSelectedBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentLocationSelectedBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentLocationSelectedBackgroundBrush));
					break;
				case "AgendaViewAppointmentLocationSelectedTextBrush":
					this.NativeElement.AgendaViewAppointmentLocationSelectedTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentLocationSelectedTextBrush));
					break;
				case "AgendaViewAppointmentLocationTextBrush":
					this.NativeElement.AgendaViewAppointmentLocationTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentLocationTextBrush));
					break;
				case "AgendaViewAppointmentMargin":
					// Margins take the brush conversion chain plus a final ToPixelUnits step, so
					// the native view receives pixel values.
					this.NativeElement.AgendaViewAppointmentMargin = Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentMargin)));
					break;
				case "AgendaViewAppointmentScope":
					// Copied directly like other enum-style settings.
					this.NativeElement.AgendaViewAppointmentScope = this.XamarinFormElement.AgendaViewAppointmentScope;
					break;
				case "AgendaViewAppointmentSeparatorLineBrush":
					this.NativeElement.AgendaViewAppointmentSeparatorLineBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentSeparatorLineBrush));
					break;
				case "AgendaViewAppointmentStartTimeBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentStartTimeBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentStartTimeBackgroundBrush));
					break;
				case "AgendaViewAppointmentStartTimeFontFamily":
					this.NativeElement.AgendaViewAppointmentStartTimeFontFamily = this.XamarinFormElement.AgendaViewAppointmentStartTimeFontFamily;
					break;
				case "AgendaViewAppointmentStartTimeFontSize":
					this.NativeElement.AgendaViewAppointmentStartTimeFontSize = this.XamarinFormElement.AgendaViewAppointmentStartTimeFontSize;
					break;
				case "AgendaViewAppointmentStartTimeFontAttributes":
					this.NativeElement.AgendaViewAppointmentStartTimeFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewAppointmentStartTimeFontAttributes);
					break;
				case "AgendaViewAppointmentStartTimeSelectedBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentStartTimeSelectedBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentStartTimeSelectedBackgroundBrush));
					break;
				case "AgendaViewAppointmentStartTimeSelectedTextBrush":
					this.NativeElement.AgendaViewAppointmentStartTimeSelectedTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentStartTimeSelectedTextBrush));
					break;
				case "AgendaViewAppointmentStartTimeTextBrush":
					this.NativeElement.AgendaViewAppointmentStartTimeTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentStartTimeTextBrush));
					break;
				case "AgendaViewAppointmentSubjectBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentSubjectBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentSubjectBackgroundBrush));
					break;
				case "AgendaViewAppointmentSubjectFontFamily":
					this.NativeElement.AgendaViewAppointmentSubjectFontFamily = this.XamarinFormElement.AgendaViewAppointmentSubjectFontFamily;
					break;
				case "AgendaViewAppointmentSubjectFontSize":
					this.NativeElement.AgendaViewAppointmentSubjectFontSize = this.XamarinFormElement.AgendaViewAppointmentSubjectFontSize;
					break;
				case "AgendaViewAppointmentSubjectFontAttributes":
					this.NativeElement.AgendaViewAppointmentSubjectFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewAppointmentSubjectFontAttributes);
					break;
				case "AgendaViewAppointmentSubjectSelectedBackgroundBrush":
					this.NativeElement.AgendaViewAppointmentSubjectSelectedBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentSubjectSelectedBackgroundBrush));
					break;
				case "AgendaViewAppointmentSubjectSelectedTextBrush":
					this.NativeElement.AgendaViewAppointmentSubjectSelectedTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentSubjectSelectedTextBrush));
					break;
				case "AgendaViewAppointmentSubjectTextBrush":
					this.NativeElement.AgendaViewAppointmentSubjectTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewAppointmentSubjectTextBrush));
					break;
				case "AgendaViewBackgroundBrush":
					this.NativeElement.AgendaViewBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewBackgroundBrush));
					break;
				case "AgendaViewDayHeaderBackgroundBrush":
					this.NativeElement.AgendaViewDayHeaderBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewDayHeaderBackgroundBrush));
					break;
				case "AgendaViewDayHeaderFontFamily":
					this.NativeElement.AgendaViewDayHeaderFontFamily = this.XamarinFormElement.AgendaViewDayHeaderFontFamily;
					break;
				case "AgendaViewDayHeaderFontSize":
					this.NativeElement.AgendaViewDayHeaderFontSize = this.XamarinFormElement.AgendaViewDayHeaderFontSize;
					break;
				case "AgendaViewDayHeaderFontAttributes":
					this.NativeElement.AgendaViewDayHeaderFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewDayHeaderFontAttributes);
					break;
				case "AgendaViewDayHeaderMargin":
					this.NativeElement.AgendaViewDayHeaderMargin = Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewDayHeaderMargin)));
					break;
				case "AgendaViewDayHeaderSeparatorLineBrush":
					this.NativeElement.AgendaViewDayHeaderSeparatorLineBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewDayHeaderSeparatorLineBrush));
					break;
				case "AgendaViewDayHeaderTextBrush":
					this.NativeElement.AgendaViewDayHeaderTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewDayHeaderTextBrush));
					break;
				case "AgendaViewInterDaySpacing":
					// Spacing is copied directly, without the pixel conversion that margins
					// receive.
					this.NativeElement.AgendaViewInterDaySpacing = this.XamarinFormElement.AgendaViewInterDaySpacing;
					break;
				// Date bounds are copied directly. Any ordering between minimum and maximum is
				// left to the native view.
				case "AgendaViewMaximumDate":
					this.NativeElement.AgendaViewMaximumDate = this.XamarinFormElement.AgendaViewMaximumDate;
					break;
				case "AgendaViewMessageFontFamily":
					this.NativeElement.AgendaViewMessageFontFamily = this.XamarinFormElement.AgendaViewMessageFontFamily;
					break;
				case "AgendaViewMessageFontSize":
					this.NativeElement.AgendaViewMessageFontSize = this.XamarinFormElement.AgendaViewMessageFontSize;
					break;
				case "AgendaViewMessageFontAttributes":
					this.NativeElement.AgendaViewMessageFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AgendaViewMessageFontAttributes);
					break;
				case "AgendaViewMessageTextBrush":
					this.NativeElement.AgendaViewMessageTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AgendaViewMessageTextBrush));
					break;
				case "AgendaViewMinimumDate":
					this.NativeElement.AgendaViewMinimumDate = this.XamarinFormElement.AgendaViewMinimumDate;
					break;
				case "AllDayEventAreaBackgroundBrush":
					this.NativeElement.AllDayEventAreaBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AllDayEventAreaBackgroundBrush));
					break;
				case "AllDayEventAreaVisibility":
					this.NativeElement.AllDayEventAreaVisibility = this.XamarinFormElement.AllDayEventAreaVisibility;
					break;
				case "AllDayEventBackgroundBrush":
					this.NativeElement.AllDayEventBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AllDayEventBackgroundBrush));
					break;
				case "AllDayEventFontFamily":
					this.NativeElement.AllDayEventFontFamily = this.XamarinFormElement.AllDayEventFontFamily;
					break;
				case "AllDayEventFontSize":
					this.NativeElement.AllDayEventFontSize = this.XamarinFormElement.AllDayEventFontSize;
					break;
				case "AllDayEventFontAttributes":
					this.NativeElement.AllDayEventFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.AllDayEventFontAttributes);
					break;
				case "AllDayEventTextBrush":
					this.NativeElement.AllDayEventTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.AllDayEventTextBrush));
					break;
				case "DataSource":
					// The data source is converted to its native counterpart and cast to
					// ScheduleDataSource. A converted object of another type would throw
					// InvalidCastException here.
					this.NativeElement.DataSource = ((Infragistics.Scheduler.DataSource.ScheduleDataSource)(Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.DataSource)));
					break;
				case "DayHeaderBackgroundBrush":
					this.NativeElement.DayHeaderBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayHeaderBackgroundBrush));
					break;
				case "DayHeaderFontFamily":
					this.NativeElement.DayHeaderFontFamily = this.XamarinFormElement.DayHeaderFontFamily;
					break;
				case "DayHeaderFontSize":
					this.NativeElement.DayHeaderFontSize = this.XamarinFormElement.DayHeaderFontSize;
					break;
				case "DayHeaderFontAttributes":
					this.NativeElement.DayHeaderFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.DayHeaderFontAttributes);
					break;
				case "DayHeaderTextBrush":
					this.NativeElement.DayHeaderTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayHeaderTextBrush));
					break;
				case "DaysOfWeekSettings":
					// Assigned as the same object, with no per-field conversion.
					this.NativeElement.DaysOfWeekSettings = this.XamarinFormElement.DaysOfWeekSettings;
					break;
				case "DayViewAppointmentBackgroundBrush":
					this.NativeElement.DayViewAppointmentBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewAppointmentBackgroundBrush));
					break;
				case "DayViewAppointmentLocationBackgroundBrush":
					this.NativeElement.DayViewAppointmentLocationBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewAppointmentLocationBackgroundBrush));
					break;
				case "DayViewAppointmentLocationFontFamily":
					this.NativeElement.DayViewAppointmentLocationFontFamily = this.XamarinFormElement.DayViewAppointmentLocationFontFamily;
					break;
				case "DayViewAppointmentLocationFontSize":
					this.NativeElement.DayViewAppointmentLocationFontSize = this.XamarinFormElement.DayViewAppointmentLocationFontSize;
					break;
				case "DayViewAppointmentLocationFontAttributes":
					this.NativeElement.DayViewAppointmentLocationFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.DayViewAppointmentLocationFontAttributes);
					break;
				case "DayViewAppointmentLocationTextBrush":
					this.NativeElement.DayViewAppointmentLocationTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewAppointmentLocationTextBrush));
					break;
				case "DayViewAppointmentSubjectBackgroundBrush":
					this.NativeElement.DayViewAppointmentSubjectBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewAppointmentSubjectBackgroundBrush));
					break;
				case "DayViewAppointmentSubjectFontFamily":
					this.NativeElement.DayViewAppointmentSubjectFontFamily = this.XamarinFormElement.DayViewAppointmentSubjectFontFamily;
					break;
				case "DayViewAppointmentSubjectFontSize":
					this.NativeElement.DayViewAppointmentSubjectFontSize = this.XamarinFormElement.DayViewAppointmentSubjectFontSize;
					break;
				case "DayViewAppointmentSubjectFontAttributes":
					this.NativeElement.DayViewAppointmentSubjectFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.DayViewAppointmentSubjectFontAttributes);
					break;
				case "DayViewAppointmentSubjectTextBrush":
					this.NativeElement.DayViewAppointmentSubjectTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewAppointmentSubjectTextBrush));
					break;
				case "DayViewBackgroundBrush":
					this.NativeElement.DayViewBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewBackgroundBrush));
					break;
				case "DayViewNavigationHeaderDateFontFamily":
					this.NativeElement.DayViewNavigationHeaderDateFontFamily = this.XamarinFormElement.DayViewNavigationHeaderDateFontFamily;
					break;
				case "DayViewNavigationHeaderDateFontSize":
					this.NativeElement.DayViewNavigationHeaderDateFontSize = this.XamarinFormElement.DayViewNavigationHeaderDateFontSize;
					break;
				case "DayViewNavigationHeaderDateFontAttributes":
					this.NativeElement.DayViewNavigationHeaderDateFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.DayViewNavigationHeaderDateFontAttributes);
					break;
				case "DayViewNavigationHeaderDateTextBrush":
					this.NativeElement.DayViewNavigationHeaderDateTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.DayViewNavigationHeaderDateTextBrush));
					break;
				case "DayViewNumberOfDays":
					// Copied directly; any range checking happens in the native setter.
					this.NativeElement.DayViewNumberOfDays = this.XamarinFormElement.DayViewNumberOfDays;
					break;
				case "FirstDayOfWeekOverride":
					this.NativeElement.FirstDayOfWeekOverride = this.XamarinFormElement.FirstDayOfWeekOverride;
					break;
				case "MaximumDate":
					// General date bounds, copied directly like the agenda ones above.
					this.NativeElement.MaximumDate = this.XamarinFormElement.MaximumDate;
					break;
				case "MinimumDate":
					this.NativeElement.MinimumDate = this.XamarinFormElement.MinimumDate;
					break;
				case "MonthViewAgendaVisibility":
					this.NativeElement.MonthViewAgendaVisibility = this.XamarinFormElement.MonthViewAgendaVisibility;
					break;
				case "MonthViewAppointmentFontFamily":
					this.NativeElement.MonthViewAppointmentFontFamily = this.XamarinFormElement.MonthViewAppointmentFontFamily;
					break;
				case "MonthViewAppointmentFontSize":
					this.NativeElement.MonthViewAppointmentFontSize = this.XamarinFormElement.MonthViewAppointmentFontSize;
					break;
				case "MonthViewAppointmentFontAttributes":
					this.NativeElement.MonthViewAppointmentFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewAppointmentFontAttributes);
					break;
				case "MonthViewBackgroundBrush":
					this.NativeElement.MonthViewBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewBackgroundBrush));
					break;
				case "MonthViewDayActivityIndicatorBrush":
					this.NativeElement.MonthViewDayActivityIndicatorBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayActivityIndicatorBrush));
					break;
				case "MonthViewDayBackgroundBrush":
					this.NativeElement.MonthViewDayBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayBackgroundBrush));
					break;
				case "MonthViewDayContentDisplayMode":
					this.NativeElement.MonthViewDayContentDisplayMode = this.XamarinFormElement.MonthViewDayContentDisplayMode;
					break;
				case "MonthViewDayFontFamily":
					this.NativeElement.MonthViewDayFontFamily = this.XamarinFormElement.MonthViewDayFontFamily;
					break;
				case "MonthViewDayFontSize":
					this.NativeElement.MonthViewDayFontSize = this.XamarinFormElement.MonthViewDayFontSize;
					break;
				case "MonthViewDayFontAttributes":
					this.NativeElement.MonthViewDayFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewDayFontAttributes);
					break;
				case "MonthViewDayOfWeekHeaderBackgroundBrush":
					this.NativeElement.MonthViewDayOfWeekHeaderBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayOfWeekHeaderBackgroundBrush));
					break;
				case "MonthViewDayOfWeekHeaderFontFamily":
					this.NativeElement.MonthViewDayOfWeekHeaderFontFamily = this.XamarinFormElement.MonthViewDayOfWeekHeaderFontFamily;
					break;
				case "MonthViewDayOfWeekHeaderFontSize":
					this.NativeElement.MonthViewDayOfWeekHeaderFontSize = this.XamarinFormElement.MonthViewDayOfWeekHeaderFontSize;
					break;
				case "MonthViewDayOfWeekHeaderFontAttributes":
					this.NativeElement.MonthViewDayOfWeekHeaderFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewDayOfWeekHeaderFontAttributes);
					break;
				case "MonthViewDayOfWeekHeaderMargin":
					this.NativeElement.MonthViewDayOfWeekHeaderMargin = Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayOfWeekHeaderMargin)));
					break;
				case "MonthViewDayOfWeekHeaderTextBrush":
					this.NativeElement.MonthViewDayOfWeekHeaderTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayOfWeekHeaderTextBrush));
					break;
				case "MonthViewDayOfWeekHeaderVisibility":
					this.NativeElement.MonthViewDayOfWeekHeaderVisibility = this.XamarinFormElement.MonthViewDayOfWeekHeaderVisibility;
					break;
				case "MonthViewDayTextBrush":
					this.NativeElement.MonthViewDayTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewDayTextBrush));
					break;
				case "MonthViewHorizontalSeparatorVisibility":
					this.NativeElement.MonthViewHorizontalSeparatorVisibility = this.XamarinFormElement.MonthViewHorizontalSeparatorVisibility;
					break;
				case "MonthViewInterMonthSpacing":
					this.NativeElement.MonthViewInterMonthSpacing = this.XamarinFormElement.MonthViewInterMonthSpacing;
					break;
				case "MonthViewLeadingDayBackgroundBrush":
					this.NativeElement.MonthViewLeadingDayBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewLeadingDayBackgroundBrush));
					break;
				case "MonthViewLeadingDayFontFamily":
					this.NativeElement.MonthViewLeadingDayFontFamily = this.XamarinFormElement.MonthViewLeadingDayFontFamily;
					break;
				case "MonthViewLeadingDayFontSize":
					this.NativeElement.MonthViewLeadingDayFontSize = this.XamarinFormElement.MonthViewLeadingDayFontSize;
					break;
				case "MonthViewLeadingDayFontAttributes":
					this.NativeElement.MonthViewLeadingDayFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewLeadingDayFontAttributes);
					break;
				case "MonthViewLeadingDayTextBrush":
					this.NativeElement.MonthViewLeadingDayTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewLeadingDayTextBrush));
					break;
				case "MonthViewLeadingDayVisibility":
					this.NativeElement.MonthViewLeadingDayVisibility = this.XamarinFormElement.MonthViewLeadingDayVisibility;
					break;
				case "MonthViewNameBackgroundBrush":
					this.NativeElement.MonthViewNameBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewNameBackgroundBrush));
					break;
				case "MonthViewNameFontFamily":
					this.NativeElement.MonthViewNameFontFamily = this.XamarinFormElement.MonthViewNameFontFamily;
					break;
				case "MonthViewNameFontSize":
					this.NativeElement.MonthViewNameFontSize = this.XamarinFormElement.MonthViewNameFontSize;
					break;
				case "MonthViewNameFontAttributes":
					this.NativeElement.MonthViewNameFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewNameFontAttributes);
					break;
				case "MonthViewNameMargin":
					this.NativeElement.MonthViewNameMargin = Infragistics.XamarinForms.Controls.XFAPIConverter.ToPixelUnits(Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewNameMargin)));
					break;
				case "MonthViewNameSeparatorLineBrush":
					this.NativeElement.MonthViewNameSeparatorLineBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewNameSeparatorLineBrush));
					break;
				case "MonthViewNameTextBrush":
					this.NativeElement.MonthViewNameTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewNameTextBrush));
					break;
				case "MonthViewNameVisibility":
					this.NativeElement.MonthViewNameVisibility = this.XamarinFormElement.MonthViewNameVisibility;
					break;
				case "MonthViewNavigationHeaderDateFontFamily":
					this.NativeElement.MonthViewNavigationHeaderDateFontFamily = this.XamarinFormElement.MonthViewNavigationHeaderDateFontFamily;
					break;
				case "MonthViewNavigationHeaderDateFontSize":
					this.NativeElement.MonthViewNavigationHeaderDateFontSize = this.XamarinFormElement.MonthViewNavigationHeaderDateFontSize;
					break;
				case "MonthViewNavigationHeaderDateFontAttributes":
					this.NativeElement.MonthViewNavigationHeaderDateFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewNavigationHeaderDateFontAttributes);
					break;
				case "MonthViewNavigationHeaderDateTextBrush":
					this.NativeElement.MonthViewNavigationHeaderDateTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewNavigationHeaderDateTextBrush));
					break;
				case "MonthViewScrollDirection":
					this.NativeElement.MonthViewScrollDirection = this.XamarinFormElement.MonthViewScrollDirection;
					break;
				case "MonthViewSelectedDayBackgroundBrush":
					this.NativeElement.MonthViewSelectedDayBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewSelectedDayBackgroundBrush));
					break;
				case "MonthViewSelectedDayTextBrush":
					this.NativeElement.MonthViewSelectedDayTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewSelectedDayTextBrush));
					break;
				case "MonthViewSeparatorLineBrush":
					this.NativeElement.MonthViewSeparatorLineBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewSeparatorLineBrush));
					break;
				case "MonthViewTodayHighlightBrush":
					this.NativeElement.MonthViewTodayHighlightBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewTodayHighlightBrush));
					break;
				case "MonthViewTodayTextBrush":
					this.NativeElement.MonthViewTodayTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewTodayTextBrush));
					break;
				case "MonthViewTrailingDayBackgroundBrush":
					this.NativeElement.MonthViewTrailingDayBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewTrailingDayBackgroundBrush));
					break;
				case "MonthViewTrailingDayFontFamily":
					this.NativeElement.MonthViewTrailingDayFontFamily = this.XamarinFormElement.MonthViewTrailingDayFontFamily;
					break;
				case "MonthViewTrailingDayFontSize":
					this.NativeElement.MonthViewTrailingDayFontSize = this.XamarinFormElement.MonthViewTrailingDayFontSize;
					break;
				case "MonthViewTrailingDayFontAttributes":
					this.NativeElement.MonthViewTrailingDayFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewTrailingDayFontAttributes);
					break;
				case "MonthViewTrailingDayTextBrush":
					this.NativeElement.MonthViewTrailingDayTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewTrailingDayTextBrush));
					break;
				case "MonthViewTrailingDayVisibility":
					this.NativeElement.MonthViewTrailingDayVisibility = this.XamarinFormElement.MonthViewTrailingDayVisibility;
					break;
				case "MonthViewVerticalSeparatorVisibility":
					this.NativeElement.MonthViewVerticalSeparatorVisibility = this.XamarinFormElement.MonthViewVerticalSeparatorVisibility;
					break;
				case "MonthViewWeekNumberBackgroundBrush":
					this.NativeElement.MonthViewWeekNumberBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewWeekNumberBackgroundBrush));
					break;
				case "MonthViewWeekNumberFontFamily":
					this.NativeElement.MonthViewWeekNumberFontFamily = this.XamarinFormElement.MonthViewWeekNumberFontFamily;
					break;
				case "MonthViewWeekNumberFontSize":
					this.NativeElement.MonthViewWeekNumberFontSize = this.XamarinFormElement.MonthViewWeekNumberFontSize;
					break;
				case "MonthViewWeekNumberFontAttributes":
					this.NativeElement.MonthViewWeekNumberFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.MonthViewWeekNumberFontAttributes);
					break;
				case "MonthViewWeekNumberTextBrush":
					this.NativeElement.MonthViewWeekNumberTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.MonthViewWeekNumberTextBrush));
					break;
				case "MonthViewWeekNumberVisibility":
					this.NativeElement.MonthViewWeekNumberVisibility = this.XamarinFormElement.MonthViewWeekNumberVisibility;
					break;
				case "NavigationHeaderBackgroundBrush":
					this.NativeElement.NavigationHeaderBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.NavigationHeaderBackgroundBrush));
					break;
				case "NavigationHeaderBorderBrush":
					this.NativeElement.NavigationHeaderBorderBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.NavigationHeaderBorderBrush));
					break;
				case "NavigationHeaderVisibility":
					this.NativeElement.NavigationHeaderVisibility = this.XamarinFormElement.NavigationHeaderVisibility;
					break;
				case "ResourceHeaderBackgroundBrush":
					this.NativeElement.ResourceHeaderBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.ResourceHeaderBackgroundBrush));
					break;
				case "ResourceHeaderFontFamily":
					this.NativeElement.ResourceHeaderFontFamily = this.XamarinFormElement.ResourceHeaderFontFamily;
					break;
				case "ResourceHeaderFontSize":
					this.NativeElement.ResourceHeaderFontSize = this.XamarinFormElement.ResourceHeaderFontSize;
					break;
				case "ResourceHeaderFontAttributes":
					this.NativeElement.ResourceHeaderFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.ResourceHeaderFontAttributes);
					break;
				case "ResourceHeaderTextBrush":
					this.NativeElement.ResourceHeaderTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.ResourceHeaderTextBrush));
					break;
				case "SelectedAppointment":
					// One of the two-way properties: pushed here, and pulled back when the native
					// view reports a change. The echo guard keeps the round trip from repeating.
					this.NativeElement.SelectedAppointment = this.XamarinFormElement.SelectedAppointment;
					break;
				case "SelectedDate":
					// Two-way like SelectedAppointment. The pull side is fed both by native
					// notifications and by the full pull at the end of OnElementChanged.
					this.NativeElement.SelectedDate = this.XamarinFormElement.SelectedDate;
					break;
				case "TimeFormat":
					// Copied directly.
					this.NativeElement.TimeFormat = this.XamarinFormElement.TimeFormat;
					break;
				case "TimeSlotDescriptorBackgroundBrush":
					this.NativeElement.TimeSlotDescriptorBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotDescriptorBackgroundBrush));
					break;
				case "TimeSlotDescriptorFontFamily":
					this.NativeElement.TimeSlotDescriptorFontFamily = this.XamarinFormElement.TimeSlotDescriptorFontFamily;
					break;
				case "TimeSlotDescriptorFontSize":
					this.NativeElement.TimeSlotDescriptorFontSize = this.XamarinFormElement.TimeSlotDescriptorFontSize;
					break;
				case "TimeSlotDescriptorFontAttributes":
					this.NativeElement.TimeSlotDescriptorFontStyle = Infragistics.XamarinForms.Controls.PlatformAPIConverter.ToTypefaceStyle(this.XamarinFormElement.TimeSlotDescriptorFontAttributes);
					break;
				case "TimeSlotDescriptorTextBrush":
					this.NativeElement.TimeSlotDescriptorTextBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotDescriptorTextBrush));
					break;
				case "TimeSlotInterval":
					// Copied directly.
					this.NativeElement.TimeSlotInterval = this.XamarinFormElement.TimeSlotInterval;
					break;
				case "TimeSlotMajorHorizontalSeparatorBrush":
					this.NativeElement.TimeSlotMajorHorizontalSeparatorBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotMajorHorizontalSeparatorBrush));
					break;
				case "TimeSlotMajorHorizontalSeparatorVisibility":
					this.NativeElement.TimeSlotMajorHorizontalSeparatorVisibility = this.XamarinFormElement.TimeSlotMajorHorizontalSeparatorVisibility;
					break;
				case "TimeSlotMajorVerticalSeparatorBrush":
					this.NativeElement.TimeSlotMajorVerticalSeparatorBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotMajorVerticalSeparatorBrush));
					break;
				case "TimeSlotMajorVerticalSeparatorVisibility":
					this.NativeElement.TimeSlotMajorVerticalSeparatorVisibility = this.XamarinFormElement.TimeSlotMajorVerticalSeparatorVisibility;
					break;
				case "TimeSlotMinorHorizontalSeparatorBrush":
					this.NativeElement.TimeSlotMinorHorizontalSeparatorBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotMinorHorizontalSeparatorBrush));
					break;
				case "TimeSlotMinorHorizontalSeparatorVisibility":
					this.NativeElement.TimeSlotMinorHorizontalSeparatorVisibility = this.XamarinFormElement.TimeSlotMinorHorizontalSeparatorVisibility;
					break;
				case "TimeSlotMinorVerticalSeparatorBrush":
					this.NativeElement.TimeSlotMinorVerticalSeparatorBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotMinorVerticalSeparatorBrush));
					break;
				case "TimeSlotMinorVerticalSeparatorVisibility":
					this.NativeElement.TimeSlotMinorVerticalSeparatorVisibility = this.XamarinFormElement.TimeSlotMinorVerticalSeparatorVisibility;
					break;
				case "TimeSlotNonWorkingHourBackgroundBrush":
					this.NativeElement.TimeSlotNonWorkingHourBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotNonWorkingHourBackgroundBrush));
					break;
				case "TimeSlotSelectedBackgroundBrush":
					this.NativeElement.TimeSlotSelectedBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotSelectedBackgroundBrush));
					break;
				case "TimeSlotWorkingHourBackgroundBrush":
					this.NativeElement.TimeSlotWorkingHourBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.TimeSlotWorkingHourBackgroundBrush));
					break;
				case "ViewMode":
					// Two-way: a view mode change made on the native side is pulled back into the
					// element's ViewModeProperty.
					this.NativeElement.ViewMode = this.XamarinFormElement.ViewMode;
					break;
				case "ViewSplitOrientation":
					// Two-way like ViewMode. ViewSplitOrientationMode on the next case is one-way,
					// element to native only.
					this.NativeElement.ViewSplitOrientation = this.XamarinFormElement.ViewSplitOrientation;
					break;
				case "ViewSplitOrientationMode":
					this.NativeElement.ViewSplitOrientationMode = this.XamarinFormElement.ViewSplitOrientationMode;
					break;
				case "WeekViewBackgroundBrush":
					this.NativeElement.WeekViewBackgroundBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(this.XamarinFormElement.WeekViewBackgroundBrush));
					break;
				case "WeekViewDisplayMode":
					this.NativeElement.WeekViewDisplayMode = this.XamarinFormElement.WeekViewDisplayMode;
					break;
				case "WorkingHoursDisplayMode":
					// Last case. A property added to the element needs its own case here, or it is
					// silently ignored on push.
					this.NativeElement.WorkingHoursDisplayMode = this.XamarinFormElement.WorkingHoursDisplayMode;
					break;
			}
		}

		/// <summary>
		/// Native-side PropertyChanged handler. It follows the same map, check, record and restore
		/// steps as the element handler, using NativeToInternalTable, whose font style keys use
		/// "FontStyle".
		/// </summary>
		private void OnNativePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Notifications arriving after detach are ignored, which also protects the unguarded
			// element reads in the string overload.
			if (this.XamarinFormElement == null)
				return;

			// A null or empty native name maps to nothing, so the original value is passed on, and
			// the string overload treats it as "everything changed".
			string propName = e.PropertyName ?? "";
			// Font names resolve to their group. For example, "DayHeaderFontSize" raised while the
			// element's "DayHeaderFontAttributes" push is in progress maps to "DayHeaderFontInfo",
			// matches current and is dropped.
			if (XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.Count > 0 && !XamSchedulerMediator<TElement, TNative>.NativeToInternalTable.TryGetValue(propName, out propName))
			{ propName = e.PropertyName; }

			// Drops a native notification caused by this mediator's own push. The shared field
			// means either side's relay suppresses the other's echo.
			if (propName == this._currentInternalPropertyChanged)
				return;

			// Saved so the guard returns to the outer relay's name once this one ends.
			var c = this._currentInternalPropertyChanged;
			this._currentInternalPropertyChanged = propName;

			try
			{
				// Passes the original name; the group is only used for the comparison above.
				OnNativePropertyChanged(e.PropertyName);
			}
			finally
			{
				// Restored in finally for the same reason as in the element handler.
				this._currentInternalPropertyChanged = c;
			}
		}

		/// <summary>
		/// Copies native-owned values into the element with SetValueFromRenderer. Only five
		/// properties are handled; all other native changes are ignored here.
		/// </summary>
		internal virtual void OnNativePropertyChanged(string propertyName)
		{
			// A null or empty name means "refresh all", as used at the end of OnElementChanged and
			// by a native notification with no property name. All five values are copied in one
			// go.
			if (string.IsNullOrEmpty(propertyName))
			{
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedAppointmentProperty, this.NativeElement.SelectedAppointment);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedDateProperty, this.NativeElement.SelectedDate);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedTimeRangePropertyKey, this.NativeElement.SelectedTimeRange);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.ViewModeProperty, this.NativeElement.ViewMode);
				((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.ViewSplitOrientationProperty, this.NativeElement.ViewSplitOrientation);
				// Returns so the switch below is skipped after the full copy.
				return;
			}

			// A single named change copies only that property. Names outside these five, including
			// font names, do nothing.
			switch (propertyName)
			{
				// Writes the native selection into the element; the echo guard stops the element
				// from pushing it back.
				case "SelectedAppointment":
					((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedAppointmentProperty, this.NativeElement.SelectedAppointment);
					break;
				case "SelectedDate":
					((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedDateProperty, this.NativeElement.SelectedDate);
					break;
				// Uses the property key because the element exposes the selected range as
				// read-only, and the push switch has no matching case.
				case "SelectedTimeRange":
					((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.SelectedTimeRangePropertyKey, this.NativeElement.SelectedTimeRange);
					break;
				// Pulls the native view mode into the element, so a mode change made on the native
				// side shows up in the element's ViewMode.
				case "ViewMode":
					((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.ViewModeProperty, this.NativeElement.ViewMode);
					break;
				// Last of the five pulled values; ViewSplitOrientationMode is not pulled.
				case "ViewSplitOrientation":
					((IElementController)this.XamarinFormElement).SetValueFromRenderer(XamScheduler.ViewSplitOrientationProperty, this.NativeElement.ViewSplitOrientation);
					break;
			}
		}

		#endregion Bindable Properties Pass-Through
	}
}
