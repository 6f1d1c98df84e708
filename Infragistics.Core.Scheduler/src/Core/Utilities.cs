using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;
using System.Linq;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// A static class with various methods available for use by the various scheduler views.
    /// </summary>
    [ClientName("SchedulerUtils3")]
    static class Utilities
    {
        #region Constants
        internal const float AppointmentBackgroundLighteningFactor = 0.7f;
        #endregion Constants
        #region Internal Methods

        #region AdjustColorBrightness
        ///<summary>
        ///Lightens or darkens the specified color.
        ///</summary>
        ///<param name="color">The color to adjust the brightness.</param>
        ///<param name="adjustmentFactor">A value greater + or - zero indicating the amount of adjustment should occur where + values lighten the color while - values darken the color.</param>
        /// <returns>A new Color with the appropriate brightness applied.</returns>
        internal static Color AdjustColorBrightness(Color color, float adjustmentFactor)
        {
            float R = color.R;
            float G = color.G;
            float B = color.B;

            if (adjustmentFactor < 0)
            {
                adjustmentFactor = 1 + adjustmentFactor;
                R *= adjustmentFactor;
                G *= adjustmentFactor;
                B *= adjustmentFactor;
            }
            else
            {
                R = (255 - R) * adjustmentFactor + R;
                G = (255 - G) * adjustmentFactor + G;
                B = (255 - B) * adjustmentFactor + B;
            }

            return Color.FromArgb(color.A, (byte)R, (byte)G, (byte)B);
        }
        #endregion // AdjustColorBrightness

        #region CreateActivityGroupingKey
        internal static string CreateActivityGroupingKey(DateTime date, ScheduleResource resource)
        {
            return DictionaryKeyFromDate(date) + (resource != null ? resource.Id : string.Empty);
        } 
        #endregion

        #region DateArrayContainsDate
        internal static bool DateArrayContainsDate(IEnumerable<DateTime> dateArray, DateTime dateToTest)
        {
            var dateToTestTicks = dateToTest.Ticks;

            foreach (DateTime dateInArray in dateArray)
            {
                if (DateEqualsDate(dateToTestTicks, dateInArray))
                    return true;
            }

            return false;
        }
        #endregion

        #region DateEqualsDate
        internal static bool DateEqualsDate(DateTime date1, DateTime date2)
        {
            return date1.Ticks == date2.Ticks;
        }

        internal static bool DateEqualsDate(long date1Ticks, DateTime date2)
        {
            return date1Ticks == date2.Ticks;
        }
        #endregion

        #region DateFromDictionaryKey
        internal static DateTime DateFromDictionaryKey(string key)
        {
            return DateFromFormattedString('-', key, false);
        }
        #endregion

        #region DateFromFormattedString
        internal static DateTime DateFromFormattedString(char separator, string formattedDate, bool yearFirst)
        {
            string[] parts = formattedDate.Split(separator);

            // The dictionary key should always contain all 3 date parts
            if (parts.Length != 3)
                throw new InvalidOperationException("Dictionary key does not contain valid date!");

            int day, month, year;

            if (yearFirst)
            {
                if (int.TryParse(parts[0], out year)
                    && int.TryParse(parts[1], out month)
                    && int.TryParse(parts[2], out day))
                {
                    return new DateTime(year, month, day);
                }
            }
            else
            {
                if (int.TryParse(parts[0], out month)
                    && int.TryParse(parts[1], out day)
                    && int.TryParse(parts[2], out year))
                {
                    return new DateTime(year, month, day);
                }
            }

            throw new InvalidOperationException("Dictionary key does not contain valid date!");
        }
        #endregion

        #region DayAppointmentDictionaryFromQueryResult
        internal static Dictionary<string, List<Appointment>> DayAppointmentDictionaryFromQueryResult(AppointmentQueryResult queryResult)
        {
            Dictionary<string, List<Appointment>> dayToAppointmentsDictionary = new Dictionary<string, List<Appointment>>();

            // For each appointment in the query result set
            foreach (Appointment appointment in queryResult.Appointments)
            {
                // Get the start date of the range, and create a key using the day/month/year values only
                DateTime startDate = appointment.Start.Date;
                string dictionaryKey = Utilities.DictionaryKeyFromDate(startDate);

                // If the default dictionary doesn't contain the key, create a new empty list for that day
                if (!dayToAppointmentsDictionary.ContainsKey(dictionaryKey))
                    dayToAppointmentsDictionary.Add(dictionaryKey, new List<Appointment>());

                // Add the appointment to the default dictionary at the appropriate day of the week
                dayToAppointmentsDictionary[dictionaryKey].Add(appointment);

                // If the range spans multiple days, add it to each day separately.
                DateTime endRange = appointment.End;
                endRange = DateUtils.AdjustEndForRangeComparison(startDate, endRange);

                // If the date range extends into subsequent days, add it to the subsequent days also
                if (endRange.Date != startDate.Date)
                {
                    int numberOfAdditionalDays = (endRange - startDate).Days;
                    DateTime extendedRangeStart = startDate.AddDays(1);
                    string extendedRangeDictionaryKey = Utilities.DictionaryKeyFromDate(extendedRangeStart.Date);
                    var rangeEnd = queryResult.Range.End;

                    for (int i = 0; i < numberOfAdditionalDays; i++)
                    {
                        if (extendedRangeStart > rangeEnd)
                            break;

                        if (!dayToAppointmentsDictionary.ContainsKey(extendedRangeDictionaryKey))
                            dayToAppointmentsDictionary.Add(extendedRangeDictionaryKey, new List<Appointment>());

                        dayToAppointmentsDictionary[extendedRangeDictionaryKey].Add(appointment);
                        extendedRangeStart = extendedRangeStart.AddDays(1);
                        extendedRangeDictionaryKey = Utilities.DictionaryKeyFromDate(extendedRangeStart.Date);
                    }
                }
            }

            return dayToAppointmentsDictionary;
        }
        #endregion

        #region DictionaryKeyFromDate
        internal static string DictionaryKeyFromDate(DateTime date)
        {
            // The default dictionary uses the day/month/year as a key
            return date.Date.ToString("MM-dd-yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region DictionaryKeyFromDateAndResource
        internal static string DictionaryKeyFromDateAndResource(DateTime date, ScheduleResource resource)
        {
            // The resource is optional.
            string resourceId = resource != null ? resource.Id : string.Empty;

            // The default dictionary uses the day/month/year + the resource id as a key when filtering would otherwise occur
            return string.Format("{0}-{1}", date.Date.ToString("MM-dd-yyyy"), resourceId);
        }
        #endregion

        #region EndOfDayFromDate
        internal static DateTime EndOfDayFromDate(DateTime date)
        {
            // starting with the day after this date, they expect all data on that day and any range that spans the start of the day
            // e.g. 11/8 - .. - 11/9 00:00:00 should not show on that day since that range ends at the start of the day and in their
            // minds you could see it partially by just scrolling to the start of the day. the resource pane avoids 11/9 unless
            // there are nodes which exist on that day (e.g. appointments that span the day)
            //
            date = date.Date.AddDays(1);
            return DateUtils.AdjustEndForRangeComparison(date);
        }
        #endregion // EndOfDayFromDate

        #region FontInfoFromFontInfo
        internal static FontInfo FontInfoFromFontInfo(FontInfo fontinfo, bool scaleFontSizeToFontPixelUnits = false)
        {
            FontInfo info = new FontInfo()
            {
                FontFamily = fontinfo.FontFamily,

                // Support font size scaling for high dpi devices.
                FontSize = scaleFontSizeToFontPixelUnits ? ToFontPixelUnits(fontinfo.FontSize) : fontinfo.FontSize,
                FontStretch = fontinfo.FontStretch,
                FontStyle = fontinfo.FontStyle,
                FontVariant = fontinfo.FontVariant,
                FontWeight = fontinfo.FontWeight
            };

            return info;
        }
        #endregion//FontInfoFromFontInfo

        #region FontInfosAreEqual
        internal static bool FontInfosAreEqual(FontInfo fontinfo1, FontInfo fontinfo2)
        {
            if (fontinfo1 == null && fontinfo2 == null)
                return true;

            if (fontinfo1 == null || fontinfo2 == null)
                return false;

            return fontinfo1.FontFamily == fontinfo2.FontFamily &&
                fontinfo1.FontSize == fontinfo2.FontSize &&
                fontinfo1.FontStretch == fontinfo2.FontStretch &&
                fontinfo1.FontStyle == fontinfo2.FontStyle &&
                fontinfo1.FontVariant == fontinfo2.FontVariant &&
                fontinfo1.FontWeight == fontinfo2.FontWeight;
        }
        #endregion //FontInfosAreEqual

        #region GetAppointmentTimeRangeInDate
        internal static TimeRange GetAppointmentTimeRangeInDate(Appointment appointment, DateTime date)
        {
            // if appointment ended before date or started after date, then it doesn't exist in this date, return empty time range
            //
            if (appointment.End.Date < date.Date || appointment.Start.Date > date.Date)
                return new TimeRange(TimeSpan.FromSeconds(0), TimeSpan.FromSeconds(0));

            // if start date is before target date, this range occurs == 00:00:00
            //
            TimeSpan startTime = appointment.Start.Date < date.Date ? TimeSpan.FromSeconds(0) : appointment.Start.TimeOfDay;

            // if end date is after target date, range occurs until the end of the day 23:59:59 (24:00)
            //
            TimeSpan endTime = appointment.End.Date > date.Date ? TimeSpan.FromDays(1) : appointment.End.TimeOfDay;

            return new TimeRange(startTime, endTime);
        }
        #endregion

        #region GetFirstDateInMonth
        internal static DateTime GetFirstDateInMonth(DateTime date)
        {
            // just use the first of the month
            return new DateTime(date.Year, date.Month, 1);
        }
        #endregion

        #region GetLastDateInMonth

        internal static DateTime GetLastDateInMonth(DateTime date, DateTimeFormatProvider provider)
        {
            return new DateTime(date.Year, date.Month, DateUtils.GetDaysInMonth(provider, date.Year, date.Month, 0));
        }
        #endregion

        #region GetDoesTimeRangeContainTimeRangeStart
        internal static bool GetDoesTimeRangeContainTimeRangeStart(TimeRange timeRange, TimeRange timeRangeWithStart)
        {
            if (null == timeRangeWithStart)
                return false;

            return timeRange.Contains(timeRangeWithStart.Start, true);
        }
        #endregion

        #region GetDoesTimeRangeIntersectAny
        internal static bool GetDoesTimeRangeIntersectAny(TimeRange timeRange, TimeRange[] timeRanges)
        {
            foreach (TimeRange curRange in timeRanges)
            {
                if (timeRange.IntersectsWith(curRange, true))
                    return true;
            }

            return false;
        }

        internal static bool GetDoesTimeRangeIntersectAny(TimeRange timeRange, IList<TimeRange> timeRanges)
        {
            foreach (TimeRange curRange in timeRanges)
            {
                if (timeRange.IntersectsWith(curRange, true))
                    return true;
            }

            return false;
        }
        #endregion

        #region GetNavigationHeaderDateText
        internal static string GetNavigationHeaderDateText(Scheduler scheduler, DateTime startDate, DateTime endDate, bool shortenMonth, bool omitYearIfPresent)
        {
            return scheduler.DateTimeFormatProvider.FormatRange(startDate.Date, endDate.Date, shortenMonth, omitYearIfPresent);
        }
        #endregion

        #region StartOfDayFromDate
        internal static DateTime StartOfDayFromDate(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0);
        }
        #endregion // StartOfDayFromDate

        #region ToFontPixelUnits
        internal static double ToFontPixelUnits(double value)
        {
            return Infragistics.Portable.DeviceUtils.ToFontPixelUnits(value);
        }
        #endregion // ToFontPixelUnits

        #region ToPixelUnits
        internal static double ToPixelUnits(double value)
        {
            return Infragistics.Portable.DeviceUtils.ToPixelUnits(value);
        }

        internal static Thickness ToPixelUnits(Thickness value)
        {
            return new Thickness(ToPixelUnits(value.Left), ToPixelUnits(value.Top), ToPixelUnits(value.Right), ToPixelUnits(value.Bottom));
        }
        #endregion // ToPixelUnits
        #endregion
    }
}
