namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// One header column of the day/week activity area: a day or a resource, placed at a column of
    /// the activity grid and spanning one or more of its columns.
    /// </summary>
    internal class DWActivityAreaColumn
    {
        internal DWActivityAreaColumn(DWActivityAreaColumnType columnType, int gridColumnIndex, int gridColumnSpan, ScheduleResource resource)
        {
            this.ColumnType = columnType;
            this.GridColumnIndex = gridColumnIndex;
            this.GridColumnSpan = gridColumnSpan;
            this.Resource = resource;
        }

        internal DWActivityAreaColumnType ColumnType { get; private set; }

        internal int GridColumnIndex { get; private set; }

        internal int GridColumnSpan { get; private set; }

        /// <summary>
        /// The resource of the column, or of the group the column belongs to; null when the
        /// activities are not grouped by resource.
        /// </summary>
        internal ScheduleResource Resource { get; private set; }
    }
}
