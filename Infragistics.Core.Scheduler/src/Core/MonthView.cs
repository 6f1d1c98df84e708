using Infragistics.Core;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Core
{
    #region MonthViewScrollMode
    /// <summary>
    /// Specifies the scrolling mode used by the monthly calendar.
    /// </summary>
    /// <remarks>This enum is used internally to distinguish between some custom scrolling behavior to avoid generating confusing documentation.
    /// Properties and events that are exposed make use of this enum are marked accordingly.</remarks>
    internal enum MonthViewScrollMode
    {
        /// <summary>
        /// Infinite mode
        /// </summary>
        Infinite,

        /// <summary>
        /// Infinite scrolling in vertical direction and fills the height of the viewport.
        /// </summary>
        /// <remarks>This enum is used internally to distinguish between some custom scrolling behavior to avoid generating confusing documentation.
        /// Properties and events that are exposed make use of this enum are marked accordingly.</remarks>
        InfiniteAndSizedToFill,

        /// <summary>
        /// By default, month calendar is the paged scroll mode.
        /// </summary>
        Paged,

        /// <summary>
        /// Quarter view; like <see cref="Paged"/>, a month is limited to the viewport extent.
        /// </summary>
        QuarterView
    }
    #endregion //MonthViewScrollMode

    #region MonthFormat
    /// <summary>
    /// Represents how the month should be formatted.
    /// </summary>
    internal enum MonthFormat
    {
        /// <summary>
        /// 0-9 are all single integers
        /// </summary>
        Numeric,
        /// <summary>
        /// 01-09 are all two digits.
        /// </summary>
        TwoDigit,

        /// <summary>
        /// format is like Jan or Apr
        /// </summary>
        Short,

        /// <summary>
        /// format is like January or April.
        /// </summary>
        Long
    }
    #endregion //MonthFormat

    #region YearFormat
    /// <summary>
    /// Represents how the year should be formatted.
    /// </summary>
    internal enum YearFormat
    {
        /// <summary>
        /// The year is shown with two digits.
        /// </summary>
        TwoDigit,

        /// <summary>
        /// The year is shown with four digits.
        /// </summary>
        FourDigit
    } 
    #endregion //YearFormat
}
