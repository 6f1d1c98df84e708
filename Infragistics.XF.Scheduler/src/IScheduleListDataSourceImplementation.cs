using Infragistics.Scheduler.Data;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    internal interface IScheduleListDataSourceImplementation : IScheduleDataSourceImplementation
    {
        /// <summary>
        /// Notifies that a property has been changed on a data object
        /// </summary>
        /// <param name="dataObject">The object whose property has been changed</param>
        /// <param name="property">The property that has been changed</param>
        void RaisePropertyChanged(object dataObject, AppointmentProperty property);
    }
}
