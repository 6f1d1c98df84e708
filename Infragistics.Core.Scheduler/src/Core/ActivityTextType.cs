namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies the kind of text shown for an activity.
	/// </summary>
	internal enum ActivityTextType
	{
		Subject = 0,

		Location = 1,

		AllDayEventSubject = 2
	}
}
