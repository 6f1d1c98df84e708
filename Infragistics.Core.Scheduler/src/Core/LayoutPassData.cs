/*
 * Carries the state of one layout pass: the bounds, the running scroll offsets, the layers the
 * navigation header draws into, and appointments grouped by string key. The base class holds what
 * every view needs, and the month and agenda subclasses add their own view's flags and
 * measurements.
 */
using System;
using System.Collections.Generic;


namespace Infragistics.Scheduler.Core
{
	internal class LayoutPassData
	{
		internal int Top;
		internal int Bottom;
		internal int Left;
		internal int Right;
		internal int RunningScrollOffsetX;
		internal int RunningScrollOffsetY;

		internal VisualModel VisualModel;
		internal SchedulerLayer NavigationHeaderBackgroundLayer;
		internal SchedulerLayer NavigationHeaderTextLayer;
		internal Dictionary<string, List<Appointment>> Appointments;

		/// <summary>
		/// The header background goes to SubContentLayer and the header text to ContentLayer;
		/// Appointments stays null until something assigns it.
		/// </summary>
		internal LayoutPassData(VisualModel visualModel)
		{
			this.NavigationHeaderBackgroundLayer = visualModel.SubContentLayer;
			this.NavigationHeaderTextLayer = visualModel.ContentLayer;
			this.VisualModel = visualModel;
		}
	}

	internal class LayoutPassDataMonthView : LayoutPassData
	{
		internal DateTime FirstVisibleDate;
		internal DateTime LastVisibleDate;
		internal DateTime LastDateInLastVisibleMonth;
		internal bool AreLeadingDaysVisible;
		internal bool AreTrailingDaysVisible;
		internal bool AreDayOfWeekHeadersVisible;
		internal bool AreWeekNumbersVisible;
		internal bool AreAnySeparatorLinesVisible;
		internal bool AreVerticalSeparatorLinesVisible;
		internal bool AreHorizontalSeparatorLinesVisible;
		internal bool IsScrollingVertically;
		internal bool IsScrollingHorizontally;
		internal bool IsMonthSizeFixedVertically;
		internal bool IsMonthSizeFixedHorizontally;
		internal bool ForceSixWeekMonth;

		internal double DayNumberTextWidth;
		internal int DayNumberPaddingTop;
		internal int ScrollOffsetAtStartOfLayoutPass;
		
		/// <summary>
		/// Reads the offset on the axis the month view scrolls along: the vertical offset when
		/// IsScrollingVertically is true, and otherwise the horizontal one, even if neither flag is
		/// set.
		/// </summary>
		internal int RunningScrollOffsetResolved
		{
			get
			{
				if (IsScrollingVertically)
					return RunningScrollOffsetY;
				else 
					return RunningScrollOffsetX;
			}
		}

		internal LayoutPassDataMonthView(VisualModel visualModel)
			: base(visualModel)
		{
		}

		/// <summary>
		/// Keeps only the scrolling axis nonzero, so RunningScrollOffsetResolved returns the new
		/// value. For example, with vertical scrolling, passing 120 sets X to 0 and Y to 120.
		/// </summary>
		internal void UpdateRunningScrollOffset(int newRunningScrollOffset)
		{
			if (IsScrollingVertically)
			{
				this.RunningScrollOffsetX = 0;
				this.RunningScrollOffsetY = newRunningScrollOffset;
			}
			else
			{
				this.RunningScrollOffsetX = newRunningScrollOffset;
				this.RunningScrollOffsetY = 0;
			}
		}
	}

	internal class LayoutPassDataAgendaView : LayoutPassData
	{
		internal bool AreAnyDatesVisible;
		internal Portable.FontInfo AgendaApptTimeFontInfo;
		internal double AgendaApptTimeTextWidth;

		internal LayoutPassDataAgendaView(VisualModel visualModel)
			: base(visualModel)
		{
		}
	}
}
