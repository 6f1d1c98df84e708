namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Specifies whether it is a day column (horizontal or vertical) or resource column.
    /// </summary>
    internal enum DWActivityAreaColumnType
    {
        DayColumn,
        ResourceColumn,
    }
}
