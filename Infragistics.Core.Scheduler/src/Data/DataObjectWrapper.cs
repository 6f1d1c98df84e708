/*
 * Wraps a raw data object from a ScheduleListDataSource as an IActivityDataObject and caches its
 * start, end and resource id, so storages and queries need not read mapped properties again.
 * Create reads the resource id, then either takes start and end from a given range or reads Start,
 * End and IsAllDay through the data source. In the second case it swaps reversed values and
 * adjusts all-day ones, and it returns null when those reads fail. Equality and hashing follow the
 * wrapped Item, so two wrappers of the same object count as one in hash sets and lists. Static
 * helpers list the years, months and days a range covers.
 */
using System;
using System.Linq;
using Infragistics.Core;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Data
{
    internal class DataObjectWrapper: IActivityDataObject
	{
        #region Private Constructor

        /// <summary>
        /// Private so every wrapper comes from Create, which fills the cached values.
        /// </summary>
        private DataObjectWrapper(object item)
        {
            this.Item = item;
        }

        #endregion // Private Constructor

        #region Static Methods

        public static DataObjectWrapper Create(ScheduleListDataSource dataSource, object item)
        {
            DataError error = null;
            return Create(dataSource, item, null, out error);
        }

        public static DataObjectWrapper Create(ScheduleListDataSource dataSource, object item, DateTimeRange startAndEnd)
        {
            DataError error = null;
            return Create(dataSource, item, startAndEnd, out error);
        }

        /// <summary>
        /// The error out value ends as the result of the last read attempted. A resource id failure
        /// is overwritten by the later start/end read, and it survives only when startAndEnd is
        /// given.
        /// </summary>
        public static DataObjectWrapper Create(ScheduleListDataSource dataSource, object item, DateTimeRange startAndEnd, out DataError error)
        {
            error = null;
            DataObjectWrapper wrapper = new DataObjectWrapper(item);

            // get the resource id
            string resourceId = null;
            // A failed resource id read does not stop creation; ResourceId simply stays null.
            if (wrapper.GetResourceId(dataSource, out resourceId, out error))
                wrapper.ResourceId = resourceId;

            // if the start and end was specified load it from there
            if (startAndEnd != null)
            {
                // A supplied range is used as is, with no swapping, no all-day adjustment and no
                // read of the data object.
                wrapper.Start = startAndEnd.Start;
                wrapper.End = startAndEnd.End;
                return wrapper;
            }
            
            // extract the start and end time from the DataObject
            DateTime start, end;
            if (wrapper.GetStartAndEndTime(dataSource,out start, out end, out error))
            {
                // Reversed values are swapped here as well, so a wrapper built from the data
                // object never has Start later than End.
                if (end < start)
                {
                    DateTime temp = DateTimeRange.CopyDateTime(end);
                    end = start;
                    start = temp;
                }
                wrapper.Start = start;
                wrapper.End = end;

                return wrapper;
            }

            // Null signals that Start, End or IsAllDay could not be read; error then holds that
            // property access error.
            return null;
        }
        #endregion

        public object Item
        {
            get;
            private set;
        }

        public DateTime Start
        {
            get;
            private set;
        }

        public DateTime End
        {
            get;
            private set;
        }

        public string ResourceId
        {
            get;
            private set;
        }

        DateTime IActivityDataObject.Start
        {
            get { return this.Start; }
        }

        DateTime IActivityDataObject.End
        {
            get { return this.End; }
        }

        object IActivityDataObject.DataObject
        {
            get { return this.Item; }
        }

        string IActivityDataObject.ResourceId
        {
            get { return this.ResourceId; }
        }

        #region Add & Subtract Range Fynctions
        /// <summary>
        /// Lists each calendar year from start's year to the adjusted end's year inclusive; with
        /// start in 2020 and an adjusted end in 2022 it returns {2020, 2021, 2022}.
        /// </summary>
        public static int[] GetYearsSpanned(
            DateTime start,
            DateTime end)
        {
            // adjust end if necessary
            end = DateUtils.AdjustEndForRangeComparison(start, end);

            // extract the start and end year
            int firstSpannedYear = start.Year;
            int lastSpannedYear = end.Year;

            // initialize the return value
            int[] spannedYears = new int[lastSpannedYear - firstSpannedYear + 1];

            // populate the span
            for (int i = firstSpannedYear; i <= lastSpannedYear; i++)
            {
                int index = i - firstSpannedYear;

                spannedYears[index] = i;
            }

            return spannedYears;
        }

        public static int[] GetMonthsSpanned(
            DateTime start,
            DateTime end,
            int year,
            DateTimeFormatProvider provider)
        {
            // Asks the provider how many months the year has and passes that as the upper bound
            // for ranges running past the year.
            int monthCount = provider.GetMonthsInYear(year);
            return GetMonthsSpanned(start, end, year, monthCount);
        }

        public static int[] GetMonthsSpanned(
            DateTime start,
            DateTime end,
            int year,
            int monthCount)
        {
            // if both the end and the start are within the same month return
            // an array with just the month of the start
            if (start.Year == end.Year &&
                start.Month == end.Month)
            {
                // Tested before the end adjustment, so a range inside one month always yields that
                // single month, whatever year is passed.
                return new int[] { start.Month };
            }

            // adjust the end if necessary
            end = DateUtils.AdjustEndForRangeComparison(start, end);

            // extract the first and last spanned month
            int firstSpannedMonth = start.Year < year ? 1 : start.Month;
            // Clips the span to the requested year: a range starting in an earlier year begins at
            // month 1, and one ending in a later year stops at monthCount. For start 2020-11-10,
            // an adjusted end of 2021-02-05 and year 2021 the result is {1, 2}. With year 2020 and
            // monthCount 12 the result is {11, 12}.
            int lastSpannedMonth = end.Year > year ? monthCount : end.Month;

            // initialize the return value
            int[] spannedMonts = new int[lastSpannedMonth - firstSpannedMonth + 1];

            // populate the list
            for (int i = 0; i < spannedMonts.Length; i++)
            {
                spannedMonts[i] = firstSpannedMonth + i;
            }

            return spannedMonts;
        }

        public static int[] GetDaysSpanned(
            DateTime start,
            DateTime end,
            int year,
            int month,
            DateTimeFormatProvider provider)
        {
            // Takes both the month length and the year's month count from the provider, so the
            // overload below works in that calendar's terms.
            int daysInMonth = provider.GetDaysInMonth(year, month);
            int monthCount = provider.GetMonthsInYear(year);
            return GetDaysSpanned(start, end, year, month, daysInMonth, monthCount);
        }

        public static int[] GetDaysSpanned(
            DateTime start,
            DateTime end,
            int year,
            int month,
            int daysInMonth,
            int monthsInYear)
        {
            // if both the end and the start are within the same year & month return
            // an array with just the day of the start
            if (start.Year == end.Year &&
                start.Year == year &&
                start.Month == end.Month &&
                end.Month == month &&
                start.Day == end.Day)
            {
                // This shortcut applies only when both ends fall on the same day inside the
                // requested year and month; otherwise the full computation runs.
                return new int[] { start.Day };
            }

            // adjust the end if necessary
            end = DateUtils.AdjustEndForRangeComparison(start, end);

            // check that year is within range
            if (end.Year < year ||
                start.Year > year)
            {
                // Empty when the range does not reach the requested year.
                return new int[0];
            }

            // extract the first and last spanned month
            int firstSpannedMonth = start.Year < year ? 1 : start.Month;
            int lastSpannedMonth = end.Year > year ? monthsInYear : end.Month;

            // check that month is within range
            if (lastSpannedMonth < month ||
                firstSpannedMonth > month)
            {
                // Empty when the requested month lies outside the months the range covers in that
                // year.
                return new int[0];
            }

            // patch up the start and end values so that we can extract the
            // first and last spanned day within the month
            DateTime monthStart = new DateTime(year, month, 1);
            DateTime monthEnd = new DateTime(year, month, daysInMonth);
            // The month bounds are clamped to start and end so only covered days remain. For start
            // 2021-01-28 10:00, an adjusted end of 2021-02-03, year 2021, month 2 and daysInMonth
            // 28, monthStart stays 1 February and monthEnd becomes 3 February, giving {1, 2, 3}.
            if (start > monthStart) monthStart = start;
            if (end < monthEnd) monthEnd = end;

            // extract the first and last spanned day
            int firstSpannedDay = monthStart.Day;
            int lastSpannedDay = monthEnd.Day;

            // initialize the return value
            int[] spannedMonts = new int[lastSpannedDay - firstSpannedDay + 1];

            // populate the list
            for (int i = firstSpannedDay; i <= lastSpannedDay; i++)
            {
                int index = i - firstSpannedDay;
                spannedMonts[index] = i;
            }

            return spannedMonts;
        }
        #endregion

        #region Obtaining
        /// <summary>
        /// Reads Start, End and IsAllDay in that order. If any read fails, it returns false with
        /// that error, and start and end are still DateTime.MinValue.
        /// </summary>
        bool GetStartAndEndTime(
            ScheduleListDataSource dataSource,
            out DateTime start,
            out DateTime end,
            out DataError error)
        {
            error = null;

            // initialize start & end
            start = DateTime.MinValue;
            end = DateTime.MinValue;

            DataObjectPropertyAccessError<AppointmentProperty> propertyError = null;

            // extract the start, end and isallday from the dataobject
            object startValue, endValue;
            object isAllDayValue = null;
            dataSource.TryGetAppointmentPropertyValue(this.Item, AppointmentProperty.Start, out startValue, out propertyError);
            if (propertyError != null)
            {
                error = propertyError;
                return false;
            }

            dataSource.TryGetAppointmentPropertyValue(this.Item, AppointmentProperty.End, out endValue, out propertyError);
            if (propertyError != null)
            {
                error = propertyError;
                return false;
            }

            dataSource.TryGetAppointmentPropertyValue(this.Item, AppointmentProperty.IsAllDay, out isAllDayValue, out propertyError);
            if (propertyError != null)
            {
                error = propertyError;
                return false;
            }

            start = (DateTime)startValue;
            end = (DateTime)endValue;

            // swap end & start date time if start is after end
            if (start > end)
            {
                // A reversed pair is swapped and written back, so the data object itself is
                // corrected; a failure on either write returns false.
                DateTime temp = DateTimeRange.CopyDateTime(end);
                end = start;
                start = temp;

                // something's not right, fix it up
                dataSource.TrySetAppointmentDataObjectPropertyValue(this.Item, AppointmentProperty.Start, start, out propertyError);
                if (propertyError != null)
                {
                    error = propertyError;
                    return false;
                }

                dataSource.TrySetAppointmentDataObjectPropertyValue(this.Item, AppointmentProperty.End, end, out propertyError);
                if (propertyError != null)
                {
                    error = propertyError;
                    return false;
                }
            }

            // check if we need to adjust for proper query semantics
            bool isAllDay = isAllDayValue != null && (bool)isAllDayValue;
            // A missing IsAllDay value counts as false. The all-day adjustment changes only the
            // cached values, not the data object.
            if (isAllDay)
            {
                start = ActivityBase.AdjustStartForIsAllDay(start, isAllDay);
                end = ActivityBase.AdjustEndForIsAllDay(end, isAllDay);
            }
            return true;
        }

        bool GetResourceId(ScheduleListDataSource dataSource, out string id, out DataError error)
        {
            error = null;
            id = null;
            DataObjectPropertyAccessError<AppointmentProperty> propertyError = null;
            object resourceId = null;
            dataSource.TryGetAppointmentPropertyValue(this.Item, AppointmentProperty.ResourceId, out resourceId, out propertyError);

            if (propertyError != null)
            {
                error = propertyError;
                return false;
            }

            // The mapped value is cast directly to string, so a null value gives a null id.
            id = (string)resourceId;
            return true;
        }
        #endregion

        /// <summary>
        /// Two wrappers are equal when they wrap the very same Item reference, since == here
        /// compares object references; anything that is not a wrapper falls back to object
        /// equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            DataObjectWrapper wrapper = obj as DataObjectWrapper;
            if( (object)wrapper != null)
            {
                return this.Item == wrapper.Item;
            }

            return base.Equals(obj);
        }

        #region operators - Equal and NotEqual

        /// <summary>
        /// A null on one side only gives false here and true from !=; two nulls are equal.
        /// </summary>
        public static bool operator ==(DataObjectWrapper x, DataObjectWrapper y)
        {
            // Casting to object avoids calling this operator recursively.
            if ((object)x == null || (object)y == null)
            {
                return (object)x == (object)y;
            }

            return x.Equals((object)y);
        }

        public static bool operator !=(DataObjectWrapper x, DataObjectWrapper y)
        {
            if ((object)x == null || (object)y == null)
            {
                return (object)x != (object)y;
            }

            return !x.Equals((object)y);
        }
        #endregion

        public override int GetHashCode()
        {
            // Built from Item so it agrees with Equals, letting HashSet lookups find a wrapper
            // through any other wrapper of the same object.
            return this.Item.GetHashCode();
        }

        public override string ToString()
        {
            // Formats as start - end followed by the wrapped object's type name in parentheses.
            return string.Format("{0} - {1} ({2})", this.Start, this.End, this.Item.GetType().Name);
        }
    }
}
