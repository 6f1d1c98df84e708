/*
 * Mapping collection with T bound to AppointmentProperty; it adds nothing to its generic base.
 */
using Xamarin.Forms;
using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class AppointmentPropertyMappingsCollection : SchedulePropertyMappingsCollection<AppointmentProperty>
    {
    }
}
