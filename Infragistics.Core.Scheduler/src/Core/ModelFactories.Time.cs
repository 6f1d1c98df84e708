/*
 * Passes ModelType.TimeSlot and "timeslot" to its base and returns a new TimeSlotModel for every
 * path, ignoring the path.
 */
namespace Infragistics.Scheduler.Core
{
    internal class TimeSlotModelFactory : ModelFactoryBase
    {
        internal TimeSlotModelFactory()
            : base(ModelType.TimeSlot, "timeslot")
        {
        }

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new TimeSlotModel();
        }
    }
}
