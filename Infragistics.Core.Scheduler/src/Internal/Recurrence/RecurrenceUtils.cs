using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    internal static class RecurrenceUtils
    {
        /// <summary>
        /// Sums the items' hash codes, so the result does not depend on their order, like
        /// RulesCollection.HasSameItems. A null sequence gives 0.
        /// </summary>
        internal static int CombineHashCodes<T>(IEnumerable<T> items)
        {
            int hash = 0;

            if (items == null)
                return hash;

            unchecked
            {
                foreach (T item in items)
                {
                    if (item != null)
                        hash += item.GetHashCode();
                }
            }

            return hash;
        }

        internal static DateTime Min(DateTime x, DateTime y)
        {
            return x <= y ? x : y;
        }

        /// <summary>
        /// A max of null or less than 1 means no limit.
        /// </summary>
        internal static bool MaxReached(int? max, int count)
        {
            return max.HasValue && max.Value > 0 && count >= max.Value;
        }
    }
}
