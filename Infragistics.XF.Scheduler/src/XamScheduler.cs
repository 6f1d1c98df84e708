/*
 * Declares the scheduler view, rendered by XamSchedulerRenderer, with its backing fields and one
 * delegate field per event type. The property-change overrides keep the data source's Parent
 * pointing at the scheduler that holds it: the outgoing source is detached before DataSource
 * changes and the incoming one attached afterwards. The default-value helpers delegate to the core
 * scheduler's static factories and turn its margins into Xamarin.Forms Thickness values.
 */
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    using System;
    using Infragistics.Controls.Scheduler;
    using Infragistics.Portable.Graphics;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Runtime;
    using Infragistics.Scheduler;
    using Infragistics.Scheduler.Core;
    using Infragistics.XamarinForms.Controls;
    using Infragistics.XamarinForms.Controls.Scheduler;
    using Xamarin.Forms;

    /// <summary>
    /// <see cref="View"/> used to display <see cref="Appointment"/> data in a 
    /// classic schedule format.
    /// </summary>
	/// <seealso cref="Infragistics.Scheduler.Appointment" />
	[Xamarin.Forms.RenderWith(typeof(XamSchedulerRenderer))]
	public partial class XamScheduler : Infragistics.XamarinForms.Controls.ViewBase, IXFWidgetExternalObject
	{
        /// <summary>
        /// Native counterpart of this view, read and written through ConcreteObject.
        /// </summary>
        private object _concreteObject;
        private IXamSchedulerImplementation _implementation;

        private AppointmentClickedEventHandler _appointmentClicked;
        private AppointmentSelectedEventHandler _appointmentSelected;
        private DayClickedEventHandler _dayClicked;
        private DayOfWeekHeaderClickedEventHandler _dayOfWeekHeaderClicked;
        private MonthHeaderClickedEventHandler _monthHeaderClicked;
        private SelectedDateChangedEventHandler _selectedDateChanged;
        private TimeSlotClickedEventHandler _timeSlotClicked;
        private TimeSlotSelectedEventHandler _timeSlotSelected;
        private WeekNumberClickedEventHandler _weekNumberClicked;

        /// <summary>
        /// Runs before the new value is stored, so DataSource still returns the outgoing source,
        /// whose Parent is cleared here.
        /// </summary>
        protected override void OnPropertyChanging([System.Runtime.CompilerServices.CallerMemberName] String propertyName = null)
        {
            base.OnPropertyChanging(propertyName);

            // Only DataSource changes are handled; every other property goes to the base class
            // alone.
            if (propertyName == nameof(this.DataSource))
            {
                var dataSource = this.DataSource;
                if (dataSource != null)
                {
                    dataSource.Parent = null;
                }
            }
        }

        /// <summary>
        /// Runs after the value is stored, so DataSource returns the incoming source. Switching
        /// from source A to B clears A.Parent in OnPropertyChanging and sets B.Parent here, while
        /// setting DataSource to null only clears the old one.
        /// </summary>
        protected override void OnPropertyChanged(String propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(this.DataSource))
            {
                var dataSource = this.DataSource;
                if (dataSource != null)
                {
                    dataSource.Parent = this;
                }
            }
        }

        #region DataDependent Defaults

        /// <summary>
        /// The date defaults come straight from the core scheduler with no conversion.
        /// </summary>
        internal DateTime CreateDefaultAgendaViewMaximumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMaximumDate();
        }

        internal DateTime CreateDefaultAgendaViewMinimumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewMinimumDate();
        }

        internal DateTime CreateDefaultMaximumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultMaximumDate();
        }

        internal DateTime CreateDefaultMinimumDate()
        {
            return Infragistics.Scheduler.Core.Scheduler.CreateDefaultMinimumDate();
        }
        /// <summary>
        /// Copies the core margin into a Thickness in Left, Top, Right, Bottom order, so a core
        /// margin of 4, 2, 4, 2 becomes Thickness(4, 2, 4, 2). A null core margin gives the default
        /// Thickness, zero on every side. The three margin helpers below follow the same steps.
        /// </summary>
        internal Xamarin.Forms.Thickness CreateDefaultMonthViewDayOfWeekHeaderMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultMonthViewDayOfWeekHeaderMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultMonthViewNameMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultMonthViewNameMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultAgendaViewDayHeaderMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewDayHeaderMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        internal Xamarin.Forms.Thickness CreateDefaultAgendaViewAppointmentMargin()
        {
            var margin = Infragistics.Scheduler.Core.Scheduler.CreateDefaultAgendaViewAppointmentMarginImpl();
            if (margin == null)
            {
                return default(Xamarin.Forms.Thickness);
            }
            return new Xamarin.Forms.Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
        }

        #endregion
    }
}
