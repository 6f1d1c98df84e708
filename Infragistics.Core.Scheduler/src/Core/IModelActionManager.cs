using Infragistics.Core;
using Infragistics.Portable.Graphics;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Defines a set of interfaces that is used to handle the actions or events that occur 
	/// to the model of the calendar such as a mouse click, etc.
	/// </summary>
	internal interface IModelActionManager
	{
		#region Click

		/// <summary>
		/// Performs a click action on the cell specified.
		/// </summary>
		/// <param name="x">Cell coordinate in the x axis.</param>
		/// <param name="y">Cell coordinate in the y axis.</param>
		void ClickCell(int x, int y);

        /// <summary>
        /// Returns true if the ModelActionManager desires to respond to clicks on cells. This enables consuming
        /// elements to optimize whether to discover clickable zones.
        /// </summary>
        bool IsClickActionDesired { get; }
		#endregion //Clicks
	}
}
