/*
 * Converts between RRULE text and DateRecurrence objects, and describes a recurrence in English.
 * Parse splits the text into NAME=VALUE parts and hands each to ParsePart, which either sets one
 * of the recurrence's settings or uses AddRules to add one rule object per listed value; every
 * number passes through TryParseInt's sign and range checks. SerializeToString does the reverse:
 * GetRuleValue turns each rule into its text and the index of its part, and the parts are written
 * in one fixed order. ToDisplayStringHelper sorts the rules into one list of words per kind and
 * builds a sentence with Ordinal and Join. All three rely on DayCodes and GetFrequencyCode, so
 * parsing and writing use the same day and frequency codes.
 */
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Infragistics.Scheduler.Internal.Recurrence
{
    /// <summary>
    /// Reads and writes the iCalendar (RFC 5545) RRULE text of a <see cref="DateRecurrence"/>,
    /// and describes a recurrence in words.
    /// </summary>
    internal static class DateRecurrenceParser
    {
        /// <summary>
        /// Indexed by the DayOfWeek value, with Sunday at 0, so TryParseDay can cast the matching
        /// index straight back to a DayOfWeek and the writing code can index by (int)day.
        /// </summary>
        private static readonly string[] DayCodes = { "SU", "MO", "TU", "WE", "TH", "FR", "SA" };

        /// <summary>
        /// A DATE value; Parse reads it as midnight with an unspecified Kind.
        /// </summary>
        private const string UntilDateFormat = "yyyyMMdd";
        /// <summary>
        /// The quoted 'T' is a literal separator. A trailing UTC 'Z' is not part of this format:
        /// TryParseUntil strips it before parsing, and the writer appends it afterwards.
        /// </summary>
        private const string UntilDateTimeFormat = "yyyyMMdd'T'HHmmss";

        #region Parse

        /// <summary>
        /// Parses RRULE text such as "FREQ=WEEKLY;BYDAY=MO,WE;COUNT=4" (an "RRULE:" prefix is
        /// allowed, names and values are not case sensitive). Null or empty text is no
        /// recurrence: null without an error. Text that is not a valid rule gives null and an
        /// error whose Context is the part that failed.
        /// </summary>
        internal static DateRecurrence Parse(string text, out DateRecurrenceParseError error)
        {
            // Set first so that success and empty input both leave the caller with a null error.
            error = null;

            // Whitespace-only text counts as empty: null with no error, which callers can tell
            // apart from a failure because a failure also sets error.
            if (string.IsNullOrWhiteSpace(text))
                return null;

            string rule = text.Trim();
            // The prefix is matched ignoring case; 6 is the length of "RRULE:".
            if (rule.StartsWith("RRULE:", StringComparison.OrdinalIgnoreCase))
                rule = rule.Substring(6);

            // Filled in part by part; when any part fails, it is dropped and null is returned.
            DateRecurrence recurrence = new DateRecurrence();
            // Names go in upper-cased, so "freq" and "FREQ" count as the same part given twice.
            HashSet<string> seen = new HashSet<string>();
            bool hasFrequency = false;

            // A trailing ';' produces an empty part that has no '=', so the whole text fails with
            // "Expected NAME=VALUE".
            foreach (string part in rule.Split(';'))
            {
                string message = null;
                int equals = part.IndexOf('=');

                // -1 means there is no '='; 0 means the part starts with '=' and so has no name.
                if (equals <= 0)
                {
                    message = "Expected NAME=VALUE";
                }
                else
                {
                    string name = part.Substring(0, equals).Trim().ToUpperInvariant();
                    // Only the first '=' divides name from value, so any later '=' stays in the
                    // value.
                    string value = part.Substring(equals + 1).Trim();

                    // extension parts (X-NAME) carry nothing a recurrence can use
                    if (name.StartsWith("X-", StringComparison.Ordinal))
                        continue;

                    // A repeated name is reported before an empty value. X- parts are skipped
                    // before this point, so they may repeat freely.
                    if (!seen.Add(name))
                        message = "The part " + name + " is given more than once";
                    else if (value.Length == 0)
                        message = "The part " + name + " has no value";
                    else
                        message = ParsePart(recurrence, name, value);

                    // Set only once FREQ has parsed without error; a failed FREQ returns at the
                    // next step anyway.
                    if (message == null && name == "FREQ")
                        hasFrequency = true;
                }

                if (message != null)
                {
                    // The error's Context is the part exactly as it was split, before trimming,
                    // and the message ends with it in quotes.
                    error = new DateRecurrenceParseError(new FormatException(message + ": '" + part + "'."), part);
                    return null;
                }
            }

            // FREQ may come in any position, so its absence can only be judged after every part is
            // read.
            if (!hasFrequency)
            {
                // Here the Context is the whole original text, "RRULE:" prefix included.
                error = new DateRecurrenceParseError(new FormatException("The recurrence rule has no FREQ: '" + text + "'."), text);
                return null;
            }

            return recurrence;
        }

        /// <summary>
        /// Applies one NAME=VALUE part; returns why it is not valid, or null.
        /// </summary>
        private static string ParsePart(DateRecurrence recurrence, string name, string value)
        {
            // Shared by every case that reads a number.
            int number;

            switch (name)
            {
                case "FREQ":
                    DateRecurrenceFrequency frequency;
                    // Compared with each frequency's upper-cased enum name, so "weekly" matches
                    // Weekly.
                    if (!TryParseFrequency(value, out frequency))
                        return "Unknown frequency";
                    recurrence.Frequency = frequency;
                    return null;

                case "INTERVAL":
                    // A leading '+' is accepted ("+2" gives 2); a '-' or a 0 is refused.
                    if (!TryParseInt(value, 1, int.MaxValue, false, out number))
                        return "INTERVAL must be a positive number";
                    recurrence.Interval = number;
                    return null;

                case "COUNT":
                    if (!TryParseInt(value, 1, int.MaxValue, false, out number))
                        return "COUNT must be a positive number";
                    recurrence.Count = number;
                    return null;

                case "UNTIL":
                    DateTime until;
                    // The parsed value's Kind records the form: Utc for a trailing Z, otherwise
                    // Unspecified.
                    if (!TryParseUntil(value, out until))
                        return "UNTIL must be a date (yyyyMMdd) or a date and time (yyyyMMddTHHmmss[Z])";
                    recurrence.Until = until;
                    return null;

                case "WKST":
                    DayOfWeek weekStart;
                    if (!TryParseDay(value, out weekStart))
                        return "Unknown day";
                    recurrence.WeekStart = weekStart;
                    return null;

                case "BYDAY":
                    // The BYDAY rules are collected here and added only after every item in the
                    // list has parsed.
                    List<DateRecurrenceRuleBase> dayRules = new List<DateRecurrenceRuleBase>();
                    foreach (string item in value.Split(','))
                    {
                        string token = item.Trim();
                        DayOfWeek day;

                        // The last two characters are the day code and everything before them is
                        // the position: "-1FR" gives Friday at -1 and "MO" gives Monday at 0. The
                        // length check comes first so that Substring cannot throw on a short
                        // token.
                        if (token.Length < 2 || !TryParseDay(token.Substring(token.Length - 2), out day))
                            return "Unknown day";

                        // 0 is kept when there is no position, meaning every such day in the
                        // period.
                        int position = 0;
                        string positionText = token.Substring(0, token.Length - 2);
                        // "+2TU" gives 2 and "0MO" fails, because a position of 0 is below the
                        // minimum of 1.
                        if (positionText.Length > 0 && !TryParseInt(positionText, 1, 53, true, out position))
                            return "A day's position must be 1 to 53 or -1 to -53";

                        dayRules.Add(new DayOfWeekRecurrenceRule(day, position));
                    }
                    recurrence.Rules.AddRange(dayRules);
                    return null;

                case "BYMONTHDAY":
                    // In iCalendar, a negative value counts back from the end: -1 is the last day
                    // of the month.
                    return AddRules(recurrence, value, 1, 31, true, n => new DayOfMonthRecurrenceRule(n));
                case "BYYEARDAY":
                    return AddRules(recurrence, value, 1, 366, true, n => new DayOfYearRecurrenceRule(n));
                case "BYWEEKNO":
                    return AddRules(recurrence, value, 1, 53, true, n => new WeekOfYearRecurrenceRule(n));
                case "BYMONTH":
                    return AddRules(recurrence, value, 1, 12, false, n => new MonthOfYearRecurrenceRule(n));
                case "BYHOUR":
                    // Hours, minutes and seconds start at 0 and cannot be negative.
                    return AddRules(recurrence, value, 0, 23, false, n => new HourOfDayRecurrenceRule(n));
                case "BYMINUTE":
                    return AddRules(recurrence, value, 0, 59, false, n => new MinuteOfHourRecurrenceRule(n));
                case "BYSECOND":
                    return AddRules(recurrence, value, 0, 59, false, n => new SecondOfMinuteRecurrenceRule(n));
                case "BYSETPOS":
                    // BYSETPOS accepts up to 366 in either direction.
                    return AddRules(recurrence, value, 1, 366, true, n => new SubsetRecurrenceRule(n));
            }

            // Reached only for names that none of the cases above handle; the message shows the
            // upper-cased name.
            return "Unknown part " + name;
        }

        /// <summary>
        /// Parses a comma-separated list of numbers and uses create to build one rule for each;
        /// Rules is only changed once the whole list has parsed.
        /// </summary>
        private static string AddRules(DateRecurrence recurrence, string value, int min, int max, bool allowNegative, Func<int, DateRecurrenceRuleBase> create)
        {
            List<DateRecurrenceRuleBase> rules = new List<DateRecurrenceRuleBase>();

            foreach (string item in value.Split(','))
            {
                int number;
                if (!TryParseInt(item.Trim(), min, max, allowNegative, out number))
                {
                    // The message is built from the range: BYMONTHDAY=32 gives "Each value must be
                    // 1 to 31 or -1 to -31", while BYHOUR=24 gives "Each value must be 0 to 23".
                    return allowNegative
                        ? "Each value must be " + min + " to " + max + " or -" + min + " to -" + max
                        : "Each value must be " + min + " to " + max;
                }

                rules.Add(create(number));
            }

            recurrence.Rules.AddRange(rules);
            return null;
        }

        /// <summary>
        /// An optionally signed whole number whose size is min to max (negative only when
        /// allowed).
        /// </summary>
        private static bool TryParseInt(string text, int min, int max, bool allowNegative, out int value)
        {
            // 0 is what the caller gets on every failure.
            value = 0;
            bool negative = false;

            // Only one sign is stripped: "+-3" leaves "-3", which the digits-only parse below
            // rejects.
            if (text.StartsWith("+", StringComparison.Ordinal))
            {
                text = text.Substring(1);
            }
            else if (text.StartsWith("-", StringComparison.Ordinal))
            {
                if (!allowNegative)
                    return false;

                negative = true;
                text = text.Substring(1);
            }

            int size;
            // NumberStyles.None allows digits only, with no sign, spaces or separators. A value
            // too large for an int also fails here, as does a bare "-".
            if (text.Length == 0 || !int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out size))
                return false;

            // The range is checked on the size before the sign is put back, so with a minimum of
            // 1, "-0" fails just as "0" does.
            if (size < min || size > max)
                return false;

            value = negative ? -size : size;
            return true;
        }

        private static bool TryParseFrequency(string text, out DateRecurrenceFrequency frequency)
        {
            // Only meaningful when the method returns true.
            frequency = DateRecurrenceFrequency.Yearly;

            // Tries each enum member in turn and stops at the first whose code matches, so adding
            // a member adds a new FREQ value automatically.
            foreach (DateRecurrenceFrequency item in Enum.GetValues(typeof(DateRecurrenceFrequency)))
            {
                if (string.Equals(GetFrequencyCode(item), text, StringComparison.OrdinalIgnoreCase))
                {
                    frequency = item;
                    return true;
                }
            }

            return false;
        }

        private static bool TryParseDay(string text, out DayOfWeek day)
        {
            for (int i = 0; i < DayCodes.Length; i++)
            {
                if (string.Equals(DayCodes[i], text, StringComparison.OrdinalIgnoreCase))
                {
                    day = (DayOfWeek)i;
                    return true;
                }
            }

            day = DayOfWeek.Sunday;
            return false;
        }

        /// <summary>
        /// A date (yyyyMMdd) or a local or UTC (trailing Z) date and time.
        /// </summary>
        private static bool TryParseUntil(string text, out DateTime until)
        {
            // Upper-casing first lets a lower-case 't' or 'z' match the format and the suffix
            // check.
            text = text.ToUpperInvariant();

            // The date-only form is tried first. DateRecurrenceCache.GetUntil later widens an
            // Until at midnight whose Kind is not Utc to cover the whole day.
            if (DateTime.TryParseExact(text, UntilDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out until))
                return true;

            // A local date and time without a zone; its Kind stays Unspecified.
            if (DateTime.TryParseExact(text, UntilDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out until))
                return true;

            // Parsed without the Z, then marked as UTC with the clock values unchanged.
            // DateRecurrenceCache.GetUntil converts such a value into the activity's time zone.
            if (text.EndsWith("Z", StringComparison.Ordinal) &&
                DateTime.TryParseExact(text.Substring(0, text.Length - 1), UntilDateTimeFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out until))
                return true;

            return false;
        }

        #endregion // Parse

        #region SerializeToString

        /// <summary>
        /// Writes the recurrence as RRULE text: FREQ, INTERVAL (when not 1), the rules' parts in
        /// iCalendar's order, WKST (when not Monday), COUNT and UNTIL. A recurrence that cannot be
        /// written gives null and the error.
        /// </summary>
        internal static string SerializeToString(DateRecurrence recurrence, out DataError error)
        {
            error = null;

            if (recurrence == null)
            {
                // A null recurrence is reported through error, not thrown.
                error = new DataError(new ArgumentNullException("recurrence"));
                return null;
            }

            // Values that could not be written as valid parts are refused before anything is
            // built. A Count of 0 is allowed and simply writes no COUNT.
            if (recurrence.Interval < 1 || recurrence.Count < 0)
            {
                error = new DataError(new InvalidOperationException("The recurrence's Interval must be positive and its Count must not be negative."));
                return null;
            }

            StringBuilder sb = new StringBuilder();
            // FREQ is always written first.
            sb.Append("FREQ=").Append(GetFrequencyCode(recurrence.Frequency));

            // Left out at the default of 1. The invariant culture keeps the digits free of local
            // formatting.
            if (recurrence.Interval != 1)
                sb.Append(";INTERVAL=").Append(recurrence.Interval.ToString(CultureInfo.InvariantCulture));

            if (recurrence.HasRules)
            {
                // The index that GetRuleValue returns is a position in this array, so a new rule
                // kind must be added to both in step.
                string[] names = { "BYMONTH", "BYWEEKNO", "BYYEARDAY", "BYMONTHDAY", "BYDAY", "BYHOUR", "BYMINUTE", "BYSECOND", "BYSETPOS" };
                // Each slot stays null until a rule uses it, so only the parts that are present
                // get written.
                List<string>[] values = new List<string>[names.Length];

                foreach (DateRecurrenceRuleBase rule in recurrence.Rules)
                {
                    int index;
                    string value = GetRuleValue(rule, out index);

                    // Covers rule types GetRuleValue does not recognise and null entries, because
                    // a type test on null is false.
                    if (value == null)
                    {
                        error = new DataError(new NotSupportedException("The rule " + (rule == null ? "null" : rule.GetType().Name) + " has no iCalendar form."));
                        return null;
                    }

                    if (values[index] == null)
                        values[index] = new List<string>();

                    // Rules of one part keep the order they have in Rules, and are joined with
                    // commas below.
                    values[index].Add(value);
                }

                for (int i = 0; i < names.Length; i++)
                {
                    if (values[i] != null)
                        sb.Append(';').Append(names[i]).Append('=').Append(string.Join(",", values[i]));
                }
            }

            // Monday is iCalendar's default WKST, so it is left out.
            if (recurrence.WeekStart != DayOfWeek.Monday)
                sb.Append(";WKST=").Append(DayCodes[(int)recurrence.WeekStart]);

            if (recurrence.Count > 0)
                sb.Append(";COUNT=").Append(recurrence.Count.ToString(CultureInfo.InvariantCulture));

            if (recurrence.Until.HasValue)
            {
                DateTime until = recurrence.Until.Value;

                sb.Append(";UNTIL=");
                // The UTC case is checked first, so a UTC midnight is still written with its time
                // and a Z. A midnight whose Kind is not Utc is written as a bare date, which Parse
                // reads back as a date.
                if (until.Kind == DateTimeKind.Utc)
                    sb.Append(until.ToString(UntilDateTimeFormat, CultureInfo.InvariantCulture)).Append('Z');
                else if (until.TimeOfDay == TimeSpan.Zero)
                    sb.Append(until.ToString(UntilDateFormat, CultureInfo.InvariantCulture));
                else
                    sb.Append(until.ToString(UntilDateTimeFormat, CultureInfo.InvariantCulture));
            }

            return sb.ToString();
        }

        /// <summary>
        /// The rule's value as it is written in its part, and the part's place in iCalendar's order.
        /// </summary>
        private static string GetRuleValue(DateRecurrenceRuleBase rule, out int index)
        {
            CultureInfo invariant = CultureInfo.InvariantCulture;
            // Stays -1 only when null is returned, and the caller stops before using it in that
            // case.
            index = -1;

            if (rule is MonthOfYearRecurrenceRule)
            {
                index = 0;
                return ((MonthOfYearRecurrenceRule)rule).Month.ToString(invariant);
            }
            if (rule is WeekOfYearRecurrenceRule)
            {
                index = 1;
                return ((WeekOfYearRecurrenceRule)rule).WeekNumber.ToString(invariant);
            }
            if (rule is DayOfYearRecurrenceRule)
            {
                index = 2;
                return ((DayOfYearRecurrenceRule)rule).DayOfYear.ToString(invariant);
            }
            if (rule is DayOfMonthRecurrenceRule)
            {
                index = 3;
                return ((DayOfMonthRecurrenceRule)rule).DayOfMonth.ToString(invariant);
            }
            if (rule is DayOfWeekRecurrenceRule)
            {
                DayOfWeekRecurrenceRule dayRule = (DayOfWeekRecurrenceRule)rule;
                index = 4;
                // A position is written with its sign but without '+', and only when it is not 0:
                // Friday at -1 gives "-1FR", and Monday at 0 gives "MO".
                return (dayRule.RelativePosition != 0 ? dayRule.RelativePosition.ToString(invariant) : string.Empty) + DayCodes[(int)dayRule.Day];
            }
            if (rule is HourOfDayRecurrenceRule)
            {
                index = 5;
                return ((HourOfDayRecurrenceRule)rule).Hour.ToString(invariant);
            }
            if (rule is MinuteOfHourRecurrenceRule)
            {
                index = 6;
                return ((MinuteOfHourRecurrenceRule)rule).Minute.ToString(invariant);
            }
            if (rule is SecondOfMinuteRecurrenceRule)
            {
                index = 7;
                return ((SecondOfMinuteRecurrenceRule)rule).Second.ToString(invariant);
            }
            if (rule is SubsetRecurrenceRule)
            {
                index = 8;
                return ((SubsetRecurrenceRule)rule).OccurrenceInstance.ToString(invariant);
            }

            // Any other rule type, or a null rule, has no RRULE form.
            return null;
        }

        private static string GetFrequencyCode(DateRecurrenceFrequency frequency)
        {
            // The enum name upper-cased, for example Weekly gives "WEEKLY". TryParseFrequency
            // matches against the same text, so the parser reads back what is written.
            return frequency.ToString().ToUpperInvariant();
        }

        #endregion // SerializeToString

        #region ToDisplayStringHelper

        internal static string ToDisplayStringHelper(DateRecurrence recurrence, DateTimeFormatProvider provider)
        {
            // Leaves out the start date and the times.
            return ToDisplayStringHelper(recurrence, provider, null, null, null);
        }

        internal static string ToDisplayStringHelper(DateRecurrence recurrence, DateTimeFormatProvider provider, DateTime? startDate)
        {
            return ToDisplayStringHelper(recurrence, provider, startDate, null, null);
        }

        /// <summary>
        /// Describes the recurrence in words, such as "Every 2 weeks on Monday and Wednesday,
        /// 4 times", with day and month names from the provider; the start date and the times
        /// are added when given.
        /// </summary>
        internal static string ToDisplayStringHelper(DateRecurrence recurrence, DateTimeFormatProvider provider, DateTime? startDate, DateTime? startTime, DateTime? endTime)
        {
            // A null provider falls back to DateUtils.DefaultDateTimeFormatProvider.
            if (provider == null)
                provider = DateUtils.DefaultDateTimeFormatProvider;

            string[] dayNames = provider.GetDayNames(DayOfWeekFormat.Full);
            string[] monthNames = provider.GetMonthNames(MonthNameFormat.Full);

            // One list of words per part, each filled in the order the rules appear.
            List<string> months = new List<string>();
            List<string> weeks = new List<string>();
            List<string> yearDays = new List<string>();
            List<string> monthDays = new List<string>();
            List<string> days = new List<string>();
            List<string> hours = new List<string>();
            List<string> minutes = new List<string>();
            List<string> seconds = new List<string>();
            List<string> positions = new List<string>();

            if (recurrence.HasRules)
            {
                foreach (DateRecurrenceRuleBase rule in recurrence.Rules)
                {
                    if (rule is MonthOfYearRecurrenceRule)
                    {
                        int month = ((MonthOfYearRecurrenceRule)rule).Month;
                        // A month number outside the provider's list of names is shown as a plain
                        // number.
                        months.Add(month >= 1 && month <= monthNames.Length ? monthNames[month - 1] : month.ToString(CultureInfo.InvariantCulture));
                    }
                    else if (rule is WeekOfYearRecurrenceRule)
                        weeks.Add(Ordinal(((WeekOfYearRecurrenceRule)rule).WeekNumber));
                    else if (rule is DayOfYearRecurrenceRule)
                        yearDays.Add(Ordinal(((DayOfYearRecurrenceRule)rule).DayOfYear));
                    else if (rule is DayOfMonthRecurrenceRule)
                        monthDays.Add(Ordinal(((DayOfMonthRecurrenceRule)rule).DayOfMonth));
                    else if (rule is DayOfWeekRecurrenceRule)
                    {
                        DayOfWeekRecurrenceRule dayRule = (DayOfWeekRecurrenceRule)rule;
                        // The names array is indexed by the DayOfWeek value.
                        string name = dayNames[(int)dayRule.Day];
                        // Gives phrases such as "the 2nd Monday" or "the last Friday".
                        days.Add(dayRule.RelativePosition != 0 ? "the " + Ordinal(dayRule.RelativePosition) + " " + name : name);
                    }
                    else if (rule is HourOfDayRecurrenceRule)
                        hours.Add(((HourOfDayRecurrenceRule)rule).Hour.ToString(CultureInfo.InvariantCulture));
                    else if (rule is MinuteOfHourRecurrenceRule)
                        minutes.Add(((MinuteOfHourRecurrenceRule)rule).Minute.ToString(CultureInfo.InvariantCulture));
                    else if (rule is SecondOfMinuteRecurrenceRule)
                        seconds.Add(((SecondOfMinuteRecurrenceRule)rule).Second.ToString(CultureInfo.InvariantCulture));
                    else if (rule is SubsetRecurrenceRule)
                        positions.Add(Ordinal(((SubsetRecurrenceRule)rule).OccurrenceInstance));
                }
            }

            StringBuilder sb = new StringBuilder("Every ");
            string unit = GetUnitName(recurrence.Frequency);

            // An Interval of 3 gives "Every 3 weeks"; 1, or anything below it, gives "Every week".
            if (recurrence.Interval > 1)
                sb.Append(recurrence.Interval.ToString(CultureInfo.InvariantCulture)).Append(' ').Append(unit).Append('s');
            else
                sb.Append(unit);

            if (positions.Count > 0)
            {
                // the positions pick among all the dates the other parts give in a period
                sb.Append(", the ").Append(Join(positions, "and")).Append(" of the dates");
            }

            // With positions the days are alternatives to choose from, so they are joined by "or":
            // BYSETPOS=-1 with Monday to Friday gives "Every month, the last of the dates on
            // Monday, Tuesday, Wednesday, Thursday or Friday".
            if (days.Count > 0)
                sb.Append(" on ").Append(Join(days, positions.Count > 0 ? "or" : "and"));

            // "day" or "days" follows how many values there are.
            if (monthDays.Count > 0)
                sb.Append(" on the ").Append(Join(monthDays, "and")).Append(monthDays.Count > 1 ? " days" : " day").Append(" of the month");

            if (yearDays.Count > 0)
                sb.Append(" on the ").Append(Join(yearDays, "and")).Append(yearDays.Count > 1 ? " days" : " day").Append(" of the year");

            if (weeks.Count > 0)
                sb.Append(" in the ").Append(Join(weeks, "and")).Append(weeks.Count > 1 ? " weeks" : " week").Append(" of the year");

            if (months.Count > 0)
                sb.Append(" in ").Append(Join(months, "and"));

            if (hours.Count > 0)
                sb.Append(" at hour ").Append(Join(hours, "and"));

            if (minutes.Count > 0)
                sb.Append(" at minute ").Append(Join(minutes, "and"));

            if (seconds.Count > 0)
                sb.Append(" at second ").Append(Join(seconds, "and"));

            // An end time is shown only together with a start time; a start time alone gives "at".
            if (startTime.HasValue && endTime.HasValue)
                sb.Append(" from ").Append(provider.FormatShortTime(startTime.Value)).Append(" to ").Append(provider.FormatShortTime(endTime.Value));
            else if (startTime.HasValue)
                sb.Append(" at ").Append(provider.FormatShortTime(startTime.Value));

            if (startDate.HasValue)
                sb.Append(", starting ").Append(provider.FormatLongDate(startDate.Value, false));

            // A Count of 1 gives "1 time"; a Count of 0 adds nothing.
            if (recurrence.Count > 0)
                sb.Append(", ").Append(recurrence.Count.ToString(CultureInfo.InvariantCulture)).Append(recurrence.Count == 1 ? " time" : " times");

            if (recurrence.Until.HasValue)
                sb.Append(", until ").Append(provider.FormatLongDate(recurrence.Until.Value, false));

            return sb.ToString();
        }

        private static string GetUnitName(DateRecurrenceFrequency frequency)
        {
            switch (frequency)
            {
                case DateRecurrenceFrequency.Yearly: return "year";
                case DateRecurrenceFrequency.Monthly: return "month";
                case DateRecurrenceFrequency.Weekly: return "week";
                case DateRecurrenceFrequency.Daily: return "day";
                case DateRecurrenceFrequency.Hourly: return "hour";
                case DateRecurrenceFrequency.Minutely: return "minute";
                // Secondly, and any value not listed above, gives "second".
                default: return "second";
            }
        }

        /// <summary>
        /// 1 → "1st", 22 → "22nd", -1 → "last", -2 → "2nd to last".
        /// </summary>
        private static string Ordinal(int number)
        {
            // -1 has its own word, so the "to last" form below starts at -2.
            if (number == -1)
                return "last";

            int size = Math.Abs(number);
            string suffix = "th";

            // A size ending in 11, 12 or 13 takes "th" (11th, 112th); otherwise the last digit
            // decides, so 22 gives "nd" and 3 gives "rd".
            if (size % 100 < 11 || size % 100 > 13)
            {
                switch (size % 10)
                {
                    case 1: suffix = "st"; break;
                    case 2: suffix = "nd"; break;
                    case 3: suffix = "rd"; break;
                }
            }

            string text = size.ToString(CultureInfo.InvariantCulture) + suffix;
            // -2 gives "2nd to last".
            return number < 0 ? text + " to last" : text;
        }

        /// <summary>
        /// "A", "A and B", "A, B and C".
        /// </summary>
        private static string Join(List<string> items, string conjunction)
        {
            // Every caller passes a non-empty list; a single item is returned as it is.
            if (items.Count == 1)
                return items[0];

            // No comma before the conjunction: "A, B and C".
            return string.Join(", ", items.GetRange(0, items.Count - 1)) + " " + conjunction + " " + items[items.Count - 1];
        }

        #endregion // ToDisplayStringHelper
    }
}
