/*
 * Walks the seven weekdays in order from a chosen start, wrapping from Saturday to Sunday, and
 * adds day offsets modulo 7. For example, starting at Saturday yields Saturday, then Sunday
 * through Friday, and Add(Friday, 3) gives 8 % 7 = 1, which is Monday.
 */
using System;

namespace Infragistics.Scheduler.Core
{
	internal class DayOfWeekIterator
	{
		public DayOfWeekIterator(DayOfWeek startAt)
		{
			this.StartAt = (int)startAt;
		}

		private int StartAt { get; set; }

		public void Iterate(Action<DayOfWeek> callback)
		{
			int iterator = this.StartAt;

			for (int i = 0; i < 7; i++)
			{
				callback.Invoke((DayOfWeek)iterator);

				iterator++;

				if (iterator >= 7)
					iterator = 0;
			}
		}

		public static DayOfWeek Add(DayOfWeek dayOfWeek, int value)
		{
			return Add((int)dayOfWeek, value);
		}

		public static DayOfWeek Add(int dayOfWeek, int value)
		{
			var modResult = dayOfWeek + value;

			if (modResult >= 7)
				modResult %= 7;

			return (DayOfWeek)modResult;
		}
	}
}
