/*
 * Declares a bindable Property that names which resource field a schedule mapping refers to.
 * Setting it through the bindable-property system also marks it as explicitly set on the base
 * mapping.
 */
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class ResourcePropertyMapping : SchedulePropertyMapping
    {
        static ResourcePropertyMapping()
        {
            CTLXfRendererExternalObjectRegistration.Init();
        }

        /// <summary>
        /// The validate callback calls MarkHasValue("Property") and returns true in every case, so
        /// no value is rejected and each set is recorded.
        /// </summary>
        public static readonly BindableProperty PropertyProperty = BindableProperty.Create( "Property", typeof( ScheduleResourceProperty ), typeof( ResourcePropertyMapping ), default( ScheduleResourceProperty ), BindingMode.OneWay, ( o, v ) => { ((ResourcePropertyMapping)o).MarkHasValue( "Property" ); return true; } );

        public ScheduleResourceProperty Property
        {
            get { return (ScheduleResourceProperty)GetValue( PropertyProperty ); }
            set { SetValue( PropertyProperty, value ); }
        }
    }
}
