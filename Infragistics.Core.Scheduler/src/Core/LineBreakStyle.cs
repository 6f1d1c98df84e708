using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Specifies the line breaking behavior.
	/// </summary>
	internal enum LineBreakStyle
	{
		/// <summary>
		/// Either break at one character or one word break has to be done and at least one
		/// word has to fit.
		/// </summary>
		Default,
		HeadClipWithEllipsis,
		MiddleClipWithEllipsis,
		TailClipWithEllipsis,
		TailClip,
		Wrap
	}
}
