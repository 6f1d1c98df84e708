using Infragistics.Scheduler.Data;
using Infragistics.Core;

namespace Infragistics.Scheduler.Data
{
	/// <summary>
	/// Specifies the type of operation performed on activities.
	/// </summary>
	public enum ActivityOperation
	{
		/// <summary>
		/// No operation.
		/// </summary>
		None,

		/// <summary>
		/// New activities were added.
		/// </summary>
		Create,

		/// <summary>
		/// Activities were deleted.
		/// </summary>
		Delete,

		/// <summary>
		/// Activites were changed.
		/// </summary>
		Edit
	}
}
