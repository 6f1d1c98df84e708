/*
 * Bundles a date range, month and year formatting flags, a date string, font details and a width
 * into one object that code outside the class can read but not change.
 */
using Infragistics.Portable;
using System;

namespace Infragistics.Scheduler.Core
{
    internal class NavigationTextMeasureInfo
    {
        /// <summary>
        /// Stores each argument in its property without checks, so null text or font and a zero or
        /// negative width are kept as given.
        /// </summary>
        internal NavigationTextMeasureInfo(DateTime firstDate, DateTime lastDate, bool shortenMonth, bool omitYearIfPresent, string dateText, FontInfo fontInfo, int availableWidth)
        {
            this.FirstDate = firstDate;
            this.LastDate = lastDate;
            this.ShortenMonth = shortenMonth;
            this.OmitYearIfPresent = omitYearIfPresent;
            this.DateText = dateText;
            this.FontInfo = fontInfo;
            this.AvailableWidth = availableWidth;
        }

        internal DateTime FirstDate { get; private set; }
        internal DateTime LastDate { get; private set; }
        internal bool ShortenMonth { get; private set; }
        internal bool OmitYearIfPresent { get; private set; }
        internal string DateText { get; private set; }
        internal FontInfo FontInfo { get; private set; }
        internal int AvailableWidth { get; private set; }
    }
}
