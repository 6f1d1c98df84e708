using Android.Content;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// One fixed area of a view mode (navigation header, column headers, time slot descriptors, all-day
    /// area, or the area over the scrolling view): it draws the models the core places in that area,
    /// whose positions are relative to the area. The SchedulerView sizes and places it from Rect.
    /// </summary>
    internal class SchedulerContainingAreaPanel : SchedulerModelPanel
    {
        internal SchedulerContainingAreaPanel(Context context)
            : base(context)
        {
        }

        /// <summary>The area's rect in the SchedulerView's coordinates.</summary>
        internal Infragistics.Portable.Rect Rect { get; set; }
    }
}
