/*
 * Holds a static dictionary from model key strings to export classes. The static constructor fills
 * it once, on first access to the type. Two entries take their keys from model constants; the
 * other four use literal strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Maps a Model type to an export class that derives from ModelBaseExport.
    /// </summary>
    public static class ModelTypeToExportClassMap
    {
        public static Dictionary<string, Type> Mappings;

        static ModelTypeToExportClassMap()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so a repeated key here
            // makes the static constructor fail and the type unusable.
            Mappings = new Dictionary<string, Type>();

            Mappings.Add("timeslot", typeof(TimeSlotModelExport));
            Mappings.Add("dayofweekheader", typeof(DayOfWeekHeaderModelExport));
            // Using the model's key constant keeps this entry in line with the key that
            // MonthNameModel reports.
            Mappings.Add(MonthNameModel.MONTHNAME_MODEL_KEY, typeof(MonthNameModelExport));
            Mappings.Add(MonthWeekNumberModel.MONTHWEEKNUMBER_MODEL_KEY, typeof(MonthWeekNumberModelExport));
            Mappings.Add("text", typeof(TextModelExport));
            Mappings.Add("shape", typeof(ShapeModelExport));
        }
    }
}
