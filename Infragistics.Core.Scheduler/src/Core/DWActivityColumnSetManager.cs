using System.Collections.Generic;
using Infragistics.Portable.Components.UI;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Lays out the columns of a day/week activity page. Without grouping there is one day column
    /// per day. Grouped resources within dates, the first header row holds the days and the second
    /// the resources of each day; grouped dates within resources, the first row holds the resources
    /// and the second the days of each resource.
    /// </summary>
    internal class DWActivityColumnSetManager
    {
        #region Member Variables

        private readonly List<DWActivityAreaColumn> _columnsRow1 = new List<DWActivityAreaColumn>();
        private readonly List<DWActivityAreaColumn> _columnsRow2 = new List<DWActivityAreaColumn>();

        #endregion // Member Variables

        #region Constructor

        internal DWActivityColumnSetManager(ActivityGroupingMode activityGroupingMode, IEnumerable<ScheduleResource> resources, int daysPerPage, Visibility activityDayHeadersVisibility)
        {
            List<ScheduleResource> resourceList = resources != null ? new List<ScheduleResource>(resources) : new List<ScheduleResource>();

            // grouping by resource needs resources to group by
            this.ActivityGroupingModeResolved = resourceList.Count > 0 ? activityGroupingMode : ActivityGroupingMode.NoGrouping;
            this.ActivityDayHeadersVisibilityResolved = activityDayHeadersVisibility;
            this.TotalResources = resourceList.Count;

            switch (this.ActivityGroupingModeResolved)
            {
                case ActivityGroupingMode.ResourcesWithinDate:
                    for (int day = 0; day < daysPerPage; day++)
                    {
                        _columnsRow1.Add(new DWActivityAreaColumn(DWActivityAreaColumnType.DayColumn, day * this.TotalResources, this.TotalResources, null));

                        for (int r = 0; r < this.TotalResources; r++)
                            _columnsRow2.Add(new DWActivityAreaColumn(DWActivityAreaColumnType.ResourceColumn, day * this.TotalResources + r, 1, resourceList[r]));
                    }
                    break;

                case ActivityGroupingMode.DatesWithinResource:
                    for (int r = 0; r < this.TotalResources; r++)
                    {
                        _columnsRow1.Add(new DWActivityAreaColumn(DWActivityAreaColumnType.ResourceColumn, r * daysPerPage, daysPerPage, resourceList[r]));

                        for (int day = 0; day < daysPerPage; day++)
                            _columnsRow2.Add(new DWActivityAreaColumn(DWActivityAreaColumnType.DayColumn, r * daysPerPage + day, 1, resourceList[r]));
                    }
                    break;

                default:
                    for (int day = 0; day < daysPerPage; day++)
                        _columnsRow1.Add(new DWActivityAreaColumn(DWActivityAreaColumnType.DayColumn, day, 1, null));
                    break;
            }

            this.TotalActivityColumns = this.IsGrouping ? daysPerPage * this.TotalResources : daysPerPage;

            // a grouped page has a row of days and a row of resources, but the day row is left out
            // when day headers are collapsed
            this.TotalActivityHeaderRows = this.IsGrouping && activityDayHeadersVisibility == Visibility.Visible ? 2 : 1;
        }

        #endregion // Constructor

        #region Properties

        internal Visibility ActivityDayHeadersVisibilityResolved { get; private set; }

        internal ActivityGroupingMode ActivityGroupingModeResolved { get; private set; }

        internal List<DWActivityAreaColumn> ColumnsRow1 { get { return _columnsRow1; } }

        internal List<DWActivityAreaColumn> ColumnsRow2 { get { return _columnsRow2; } }

        internal bool IsGrouping { get { return this.ActivityGroupingModeResolved != ActivityGroupingMode.NoGrouping; } }

        internal int TotalActivityColumns { get; private set; }

        internal int TotalActivityHeaderRows { get; private set; }

        internal int TotalResources { get; private set; }

        #endregion // Properties
    }
}
