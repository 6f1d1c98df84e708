using System.Collections.Generic;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// The rules of a <see cref="DateRecurrence"/> that restrict or expand the dates it produces.
    /// </summary>
    public class RulesCollection : List<DateRecurrenceRuleBase>
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="RulesCollection"/> class
        /// </summary>
        public RulesCollection()
        {
        }

        /// <summary>
        /// True when both collections hold equal rules, in any order. A null collection counts as
        /// an empty one.
        /// </summary>
        internal static bool HasSameItems(RulesCollection x, RulesCollection y)
        {
            int xCount = x == null ? 0 : x.Count;
            int yCount = y == null ? 0 : y.Count;

            if (xCount != yCount)
                return false;

            if (xCount == 0)
                return true;

            // each rule of x takes one equal rule of y, so repeated rules must repeat in both
            List<DateRecurrenceRuleBase> remaining = new List<DateRecurrenceRuleBase>(y);
            foreach (DateRecurrenceRuleBase rule in x)
            {
                int index = remaining.IndexOf(rule);
                if (index < 0)
                    return false;

                remaining.RemoveAt(index);
            }

            return true;
        }
    }
}
