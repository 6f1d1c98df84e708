/*
 * Ties one containing-area type to the grid layout item that places it, so the area's rectangle
 * comes from that item's calculated layout.
 */
using Infragistics.Layout;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    internal class ContainingAreaInfo
    {
		#region --members--

        #endregion 

		#region --constructors--

		internal ContainingAreaInfo(ContainingArea containingAreaType)
		{
			this.ContainingAreaType = containingAreaType;
		}

		#endregion 

        #region --properties & events--

		internal ContainingArea ContainingAreaType { get; private set; }

		/// <summary>
		/// Read fresh from the grid item on each access, so GridLayoutItem must be set first and
		/// the value reflects the grid's last recalculation.
		/// </summary>
		internal Rect Rect { get { return this.GridLayoutItem.LayoutRect; } }

		internal GridLayoutItem GridLayoutItem { get; set; }

		#endregion 

		#region --methods--

        #endregion 
    }
}
