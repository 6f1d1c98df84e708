using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies the <see cref="SchedulerViewMode"/> that the <see cref="SchedulerControl"/> is in.
	/// </summary>
	internal enum ViewModeInternal
	{
		MonthView,
		AgendaView,
        /// <summary>
        /// Day or week view.
        /// </summary>
        DWView
	}

    /// <summary>
    /// Specifies which component/area of the scheduler contains the element.
    /// </summary>
    internal enum ContainingArea
    {
        ColumnHeaderArea,
        TimeSlotDescriptorArea,
        TopLeftCornerArea,
        AllDayEventArea,

        NavigationHeader,

        ScrollArea,

        RightMargin,
    }


	/// <summary>
	/// Specifies the type of the visual model.
	/// </summary>	
	internal enum ModelType
	{
		TimeSlot = 1,
		Header = 2,
		Separator = 3,
		MonthView = 4,
		Shape = 5,
		Text = 6,
		WeekNumber = 7,
		Area = 8,
		Time = 9,
		Activity = 10,
	}


	/// <summary>
	/// Specifies whether a given model is newly created or an old model 
	/// recycled and reused.
	/// </summary>
	internal enum ModelStates
	{
		New,
		Recycled,
		Inview,
	}
}
