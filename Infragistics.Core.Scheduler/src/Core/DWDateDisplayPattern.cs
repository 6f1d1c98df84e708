namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// The display pattern for <see cref="SchedulerViewMode.DayView"/> and <see cref="SchedulerViewMode.WeekView"/>.
    /// </summary>
    internal enum DWDateDisplayPattern
    {
        /// <summary>
        /// This means that dates will be arranged in a contiguous 
        /// manner For example, given that the current week is represented 
        /// by 2008-03-02, 2008-03-03, 2008-03-04, 2008-03-05, 2008-03-06, 
        /// 2008-03-07, 2008-03-08 then increasing the weeks by either 1 (or -1) 
        /// via the weeks up-down in the toolbar will create the date series 
        /// 2008-03-09, 2008-03-10, 2008-03-11, 2008-03-12, 2008-03-13, 2008-03-14, 2008-03-15 
        /// or (2008-02-24, 2008-02-25, 2008-02-26, 2008-02-27, 2008-02-28, 2008-02-29, 2008-03-01 in the case of going back.  </summary>
        ContiguousDateChunks,
        /// <summary>
        /// This means that dates will be arranged according to the display day of week.  The display day of 
        /// week shown in the above image are Mon-Fri so the upcomming series would be
        /// 2008-03-09, 2008-03-10, 2008-03-11, 2008-03-12, 2008-03-13
        /// And the previous series would be 2008-02-25, 2008-02-26, 2008-02-27, 2008-02-28-, 2008-02-29.
        /// </summary>
        DaysOfWeek
    }
}
