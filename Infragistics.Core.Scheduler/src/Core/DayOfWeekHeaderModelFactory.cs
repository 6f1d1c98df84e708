/*
 * Model factory for the header model type under the key "dayofweekheader"; CreateModel ignores its
 * path and returns a new DayOfWeekHeaderModel on every call.
 */
namespace Infragistics.Scheduler.Core
{
    internal class DayOfWeekHeaderModelFactory : ModelFactoryBase
    {
		#region --members--

        #endregion 

		#region --constructors--

        internal DayOfWeekHeaderModelFactory() : base(ModelType.Header, "dayofweekheader") { }

		#endregion 

        #region --properties & events--

        #endregion 

		#region --methods--

		internal override ModelBase CreateModel(ModelPath path)
        {
			return new DayOfWeekHeaderModel();
        }

		#endregion 
    }
}
