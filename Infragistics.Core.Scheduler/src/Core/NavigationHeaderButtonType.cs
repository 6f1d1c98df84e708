namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies whether it is a button to go to the next or previous day.
	/// </summary>
	internal enum NavigationHeaderButtonType
	{
		NavigatePrevious,
		NavigateNext
	}
}
