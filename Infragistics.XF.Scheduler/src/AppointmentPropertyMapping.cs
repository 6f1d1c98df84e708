/*
 * Declares a bindable Property that names which appointment field a schedule mapping refers to.
 * Setting it through the bindable-property system also marks it as explicitly set on the base
 * mapping.
 */
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class AppointmentPropertyMapping : SchedulePropertyMapping
    {
        static AppointmentPropertyMapping()
        {
            CTLXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// The validate callback calls MarkHasValue("Property") and returns true in every case, so
        /// no value is rejected and each set is recorded.
        /// </summary>
        public static readonly BindableProperty PropertyProperty = BindableProperty.Create( "Property", typeof( AppointmentProperty ), typeof( AppointmentPropertyMapping ), default( AppointmentProperty ), BindingMode.OneWay, ( o, v ) => { ((AppointmentPropertyMapping)o).MarkHasValue( "Property" ); return true; } );

        public AppointmentProperty Property
        {
            get { return (AppointmentProperty)GetValue( PropertyProperty ); }
            set { SetValue( PropertyProperty, value ); }
        }
    }
}
