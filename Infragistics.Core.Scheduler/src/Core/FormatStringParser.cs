/*
 * Edits .NET custom date format strings for the range formatter. It removes or replaces a run of
 * one specifier letter together with a quoted literal that directly follows it, detects such a
 * literal after the day, and trims separators left at the ends. ReplaceFormatSpecifier does the
 * core work, and the weekday and day helpers call it with fixed run lengths. It relies on
 * RemoveNextLiteral to skip a following literal and on Trim to tidy the result. The quoted range
 * token is placed in patterns so that DateTime.ToString copies it verbatim, and callers then
 * search the output for the plain token.
 */
using System;
using System.Text;

namespace Infragistics.Scheduler.Core
{
    internal class FormatStringParser
    {
        #region Private Consts

        /// <summary>
        /// Apostrophe that opens and closes literal text in .NET format strings.
        /// </summary>
        private const char QUOTE = '\'';

        #endregion // Private Consts

        #region Consts

        /// <summary>
        /// Plain placeholder searched for in formatted output, where the range text is substituted.
        /// </summary>
        public const string RANGE_TOKEN = "{RANGE}";
        /// <summary>
        /// Form used inside patterns: the apostrophes make DateTime.ToString emit {RANGE} as
        /// literal text instead of reading its letters as specifiers.
        /// </summary>
        public const string RANGE_TOKEN_QUOTED = "'{RANGE}'";

        #endregion // Consts

        #region Methods

        #region RemoveDayOfWeekFormatSpecifier

        /// <summary>
        /// Weekday runs are three or more d's (ddd, dddd); runs of one or two are kept.
        /// </summary>
        public static string RemoveDayOfWeekFormatSpecifier(string format)
        {
            return ReplaceFormatSpecifier(format, 'd', 3);
        }

        #endregion // RemoveDayOfWeekFormatSpecifier

        #region ReplaceDaySpecifier

        /// <summary>
        /// Targets only d or dd runs, so any weekday run is left in place.
        /// </summary>
        public static string ReplaceDaySpecifier(string format, string replacement)
        {
            return ReplaceFormatSpecifier(format, 'd', 1, 2, replacement);
        }

        #endregion // ReplaceDaySpecifier

        #region HasDayLiteral

        /// <summary>
        /// Drops weekday runs, then checks what follows the first remaining d: the result is true
        /// only if, after optional whitespace, a quoted literal begins there. "MMMM d, yyyy" gives
        /// false because a comma follows, "d 'of' MMMM" gives true, and a pattern with no day gives
        /// false.
        /// </summary>
        public static bool HasDayLiteral(string format)
        {
            format = format.Replace("dddd", string.Empty);
            format = format.Replace("ddd", string.Empty);
            var index = format.IndexOf("d");
            if (index < 0)
            {
                return false;
            }

            // Once every d is removed, the index of the first day run points at the text that
            // followed that run.
            format = format.Replace("d", string.Empty);
            format = format.Substring(index);
            index = IndexOfNextLiteral(format, 0);
            return index >= 0;
        }

        #endregion // HasDayLiteral

        #region ReplaceSpecifier

        /// <summary>
        /// Removes the specified format specifer from a format and potentially a literal as well.
        /// </summary>
        /// <param name="value">The format string</param>
        /// <param name="specifier">The format specifier to remove.</param>
        /// <param name="minChars">The number of specifier characters to remove, 1 to remove single characters (i.e. "d"), 3 to remove "ddd" format"</param>
        /// <param name="maxChars">If greater than 0 maximum number of the specifier to remove.</param>
        /// <param name="replacement">Optional replacement</param>
        public static string ReplaceFormatSpecifier(string value, char specifier, int minChars = 1, int maxChars = 0, string replacement = null)
        {
            var length = value.Length;
            var builder = new StringBuilder();
            var charCount = 0;

            // A replacement that does not start with an apostrophe is wrapped in quotes, so that
            // ToString emits it as literal text.
            if (replacement != null && replacement[0] != QUOTE)
                replacement = string.Format("'{0}'", replacement);

            for (var i = 0; i < length; i++)
            {
                var c = value[i];
                // Specifier characters are counted rather than copied until a different character
                // ends the run.
                if (c == specifier)
                {
                    charCount++;
                    continue;
                }
                
                if (charCount > 0)
                {
                    // A run shorter than minChars, or longer than a positive maxChars, is written
                    // back unchanged, followed by the character that ended it.
                    if (charCount < minChars || (maxChars > 0 && charCount > maxChars))
                    {
                        // Not a valid format string so just add what we pruned.
                        for (var k = 0; k < charCount; k++)
                        {
                            builder.Append(specifier);
                        }

                        builder.Append(c);
                    }
                    else
                    {
                        // A matching run is dropped. RemoveNextLiteral returns the closing quote
                        // of a literal reached across whitespace only, and moving i there skips
                        // that whitespace and literal. In "d' de 'MMMM", the run at 0 ends at
                        // index 1, the literal closes at 6, and only "MMMM" remains.
                        var to = RemoveNextLiteral(value, i);
                        if (!string.IsNullOrEmpty(replacement))
                        {
                            builder.Append(replacement);
                        }

                        // No literal followed the run, so the character that ended it is kept.
                        if (to == i)
                        {
                            builder.Append(c);
                        }

                        i = to;
                    }

                    charCount = 0;
                    continue;
                }

                builder.Append(c);
            }

            // remove any remaining specifiers.
            if (charCount > 0)
            {
                // The loop only closes a run when another character follows, so a run at the end
                // of the string is settled here. A matching run is dropped, or replaced when a
                // replacement is given.
                if (charCount < minChars || (maxChars > 0 && charCount > maxChars))
                {
                    // Not a valid format string so just add what we pruned.
                    builder.Append(specifier, charCount);
                }
                else if (replacement != null)
                {
                    builder.Append(replacement);
                }
            }
            
            value = builder.ToString();
            // Trim removes separators left dangling at either end, so ", MMMM d, yyyy" becomes
            // "MMMM d, yyyy".
            value = Trim(value);
            
            return value;
        }

        #endregion // ReplaceSpecifier

        #region RemoveNextLiteral

        /// <summary>
        /// Returns the index of the closing apostrophe when only whitespace lies between startAt
        /// and an opening one. It returns startAt when another character comes first, when the
        /// literal is never closed, or when value is empty.
        /// </summary>
        public static int RemoveNextLiteral(string value, int startAt)
        {
            if (string.IsNullOrEmpty(value))
            {
                return startAt;
            }

            var length = value.Length;
            var firstQuote = -1;

            for (var i = startAt; i < length; i++)
            {
                var c = value[i];
                if (char.IsWhiteSpace(c))
                {
                    continue;
                }

                if (c != '\'')
                {
                    break;
                }

                firstQuote = i;
                break;
            }

            if (firstQuote == -1)
            {
                return startAt;
            }

            for (var i = firstQuote + 1; i < length; i++)
            {
                var c = value[i];
                if (c == '\'')
                {
                    return i;
                }
            }

            return startAt;
        }

        #endregion // RemoveNextLiteral

        #region IndexOfNextLiteral

        /// <summary>
        /// Returns the index of an apostrophe reached from startAt across whitespace only, or -1
        /// when another character or the end comes first.
        /// </summary>
        private static int IndexOfNextLiteral(string value, int startAt)
        {
            var length = value == null ? 0 : value.Length;
            for (var i = startAt; i < length; i++)
            {
                var c = value[i];
                if (char.IsWhiteSpace(c))
                {
                    continue;
                }

                if (c != '\'')
                {
                    break;
                }

                return i;
            }

            return -1;
        }

        #endregion // IndexOfNextLiteral

        #region IndexOf

        /// <summary>
        /// Linear scan for c from startAt; returns -1 when c is absent or value is null.
        /// </summary>
        private static int IndexOf(string value, char c, int startAt)
        {
            var length = value == null ? 0 : value.Length;
            for (var i = startAt; i < length; i++)
            {
                if (c == value[i])
                {
                    return i;
                }
            }

            return -1;
        }

        #endregion // IndexOf

        #region Trim

        /// <summary>
        /// Strips whitespace and punctuation from both ends but stops at an apostrophe, which
        /// char.IsPunctuation would otherwise match, so quoted literals at the edges survive.
        /// Returns the input itself when nothing was stripped, and an empty string when every
        /// character was.
        /// </summary>
        public static string Trim(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            
            var length = value.Length;
            var start = 0;
            var end = length - 1;

            for (var i = 0; i < length; i++)
            {
                var c = value[i];
                if (c == '\'' || (!char.IsWhiteSpace(c) && !char.IsPunctuation(c)))
                {
                    break;
                }

                start++;
            }

            for (var i = length - 1; i >= 0; i--)
            {
                var c = value[i];
                if (c == '\'' || (!char.IsWhiteSpace(c) && !char.IsPunctuation(c)))
                {
                    break;
                }

                end--;
            }

            if (start == 0 && end == length - 1)
            {
                return value;
            }

            if (start > end)
            {
                return string.Empty;
            }

            length = end - start + 1;
            value = value.Substring(start, length);
            return value;
        }

        #endregion // Trim

        #endregion // Methods
    }
}
