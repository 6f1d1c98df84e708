/*
 * Observable list of property mappings that raises change notifications; subclasses bind T to the
 * property type they map.
 */
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    public class SchedulePropertyMappingsCollection<T> : ObservableCollection<SchedulePropertyMapping>
    {
    }
}
