/*
 * Exposes the scheduler's native counterpart through ConcreteObject and the
 * IXamSchedulerImplementation held in _implementation. XFInternalObject passes ConcreteObject to
 * WidgetUtilities.FromExternalObject and returns the result, so it follows whatever object was
 * last assigned.
 */
using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Scheduler
{
	/// <summary>
	/// Displays the data from a <see cref="v:ScheduleDataSource"/> with pre-populated new appointment functionality
	/// </summary>
	public partial class XamScheduler : ViewBase, IXFWidgetExternalObject
	{
		#region IXFWidgetExternalObject Members

		object IXFWidgetExternalObject.XFInternalObject
		{
			get { return WidgetUtilities.FromExternalObject(this.ConcreteObject); }
		}

		#endregion

		#region XamScheduler Members

		public XamScheduler()
		{
		}

		internal IXamSchedulerImplementation Implementation
		{
			get { return this._implementation; }
		}

		internal object ConcreteObject
		{
			get { return this._concreteObject; }
			set { this._concreteObject = value; }
		}

		#endregion
	}
}
