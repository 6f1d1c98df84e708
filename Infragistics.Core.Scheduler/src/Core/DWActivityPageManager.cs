/*
 * Splits a date range into pages, each a DWActivityPage holding either a run of consecutive days
 * or the chosen weekdays of one week, and places page n at scroll offset n times the area width.
 * The constructor used sets the mode: a positive chunk size selects chunks, while the weekday
 * constructor leaves the chunk size at zero and widens the range to whole weeks.
 * GetPageContainingDate creates pages on demand and caches them by scroll offset. CurrentDate
 * tracks the page reached through MoveToNextPage and MoveToPreviousPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    internal class DWActivityPageManager
    {

        #region Constructor(s)

        /// <summary>
        /// Chunk mode: each page holds daysChunkSize consecutive days, and the range is used as
        /// given.
        /// </summary>
        internal DWActivityPageManager( DWActivityColumnSetManager columnSetManager, int daysChunkSize, DateTime currentDate, DateTimeRange dateRange, DateTimeFormatProvider dateTimeFormatProvider, int totalAreaWidth )
        {
            _columnSetManager = columnSetManager;
            _daysChunkSize = daysChunkSize;
            this.CurrentDate = currentDate.Date;
            _dateRange = dateRange;
            _dateTimeFormatProvider = dateTimeFormatProvider;
            _totalAreaWidth = totalAreaWidth;

            // Creates the cache of DWActivityPage objects
            _pageCache = new Dictionary<int, DWActivityPage>( 3 );
        }

        /// <summary>
        /// Weekday mode: each page shows the daysOfWeek entries of one week.
        /// </summary>
        internal DWActivityPageManager( DWActivityColumnSetManager columnSetManager, DayOfWeek[] daysOfWeek, DateTime currentDate, DateTimeRange dateRange, DateTimeFormatProvider dateTimeFormatProvider, int totalAreaWidth )
        {
            _columnSetManager = columnSetManager;
            _daysOfWeek = daysOfWeek;
            this.CurrentDate = currentDate.Date;
            _dateTimeFormatProvider = dateTimeFormatProvider;
            _totalAreaWidth = totalAreaWidth;

            // _dateTimeFormatProvider must be assigned before this call, because finding the week
            // bounds reads its first day of week.
            _dateRange = this.NormalizeDateRangeToWeekBounds( dateRange );

            // Creates the cache of DWActivityPage objects
            _pageCache = new Dictionary<int, DWActivityPage>( 3 );

            
        }

        #endregion // Constructor(s)

        #region Fields

        private int _daysChunkSize;
        private DayOfWeek[] _daysOfWeek;
        private DateTime _currentDate;
        private DateTimeRange _dateRange;
        private DateTimeFormatProvider _dateTimeFormatProvider;
        private int _totalAreaWidth;

        /// <summary>
        /// -1 marks the page count as not yet computed; TotalPages caches the count on first read.
        /// </summary>
        private int _totalPages = -1;

        /// <summary>
        /// Keyed by page scroll offset, which is the page index times the area width.
        /// </summary>
        private Dictionary<int, DWActivityPage> _pageCache;

        private DWActivityColumnSetManager _columnSetManager;

        #endregion // Fields

        #region Properties

        /// <summary>
        /// Width of all pages laid end to end: 4 pages of 700 give 2800.
        /// </summary>
        internal int TotalScrollExtent
        {
            get { return this.TotalPages * _totalAreaWidth; }
        }

        private DateTime CurrentDate
        {
            get
            {
                return _currentDate;
            }

            set
            {
                _currentDate = value.Date;
            }
        }

        /// <summary>
        /// A chunk size above zero, which only the chunk constructor sets, selects chunk mode.
        /// </summary>
        private DWDateDisplayPattern DateDisplayPattern
        {
            get
            {
                if ( _daysChunkSize > 0 )
                {
                    return DWDateDisplayPattern.ContiguousDateChunks;
                }

                return DWDateDisplayPattern.DaysOfWeek;
            }
        }

        private int TotalPages
        {
            get
            {
                if ( _totalPages > -1 )
                    return _totalPages;

                // Figure out how many pages will be created from the start of the first week to the end date.
                var firstDate = this.GetFirstDateInWeekContainingDate( _dateRange.Start.Date );
                var timeSpanToAdd = _dateRange.End.Date - firstDate.Date;

                switch ( this.DateDisplayPattern )
                {
                    case DWDateDisplayPattern.ContiguousDateChunks:
                        // Ceiling of the day count divided by the chunk size: a 10-day range with
                        // chunks of 3 gives 10 / 3 = 3, and since 3 * 3 < 10 one more page is
                        // added, for 4 pages.
                        int chunkDays = ( int )( _dateRange.End.Date - _dateRange.Start.Date ).TotalDays + 1;
                        int chunksToAdd = chunkDays / _daysChunkSize;

                        if ( ( chunksToAdd * _daysChunkSize ) < chunkDays )
                            chunksToAdd += 1;

                        _totalPages = chunksToAdd;
                        break;
                    case DWDateDisplayPattern.DaysOfWeek:
                        // Weeks from the start of the week holding the range start up to the range
                        // end, rounded up: a last day 13 days after that week start gives 13 / 7 =
                        // 1, and since 7 < 13 one more page is added, for 2 pages.
                        int emptyDays = ( int )timeSpanToAdd.TotalDays / 7;

                        if ( ( emptyDays * 7 ) < ( int )timeSpanToAdd.TotalDays )
                            emptyDays += 1;

                        _totalPages = emptyDays;
                        break;
                }

                return _totalPages;

            }
        }

        #endregion // Properties

        #region Methods

        #region Internal Methods
        
        /// <summary>
        /// With the default int.MinValue every page is dropped; otherwise only the page cached at
        /// that scroll offset is kept. The keys are copied first, because removing from a
        /// dictionary while enumerating its keys throws.
        /// </summary>
        internal void ClearPageCache( int preservePageAtScrollOffset = int.MinValue )
        {
            if ( preservePageAtScrollOffset != int.MinValue )
            {
                foreach ( var key in _pageCache.Keys.ToArray( ) )
                {
                    if ( key != preservePageAtScrollOffset )
                    {
                        _pageCache.Remove( key );
                    }
                }

                return;
            }

            _pageCache.Clear( );
        }

        /// <summary>
        /// Only pages already cached are marked; pages created later build their rects from
        /// scratch.
        /// </summary>
        internal void ForceCachedActivityRectsToBeRecalculated()
        {
            foreach ( var activityPage in _pageCache.Values )
                activityPage.MarkActivityRectsDirty( );
        }

        internal DateTime[] GetDatesInCurrentPage( )
        {
            var page = this.GetPageContainingDate( this.CurrentDate );

            if ( page != null )
                return page.Dates;

            return new DateTime[0];
        }

        /// <summary>
        /// Zero width returns null, which also avoids dividing by zero. The page index is
        /// scrollOffset / width, e.g. 1500 / 700 = 2. If the week started before the range start,
        /// the first page's start moves to the range start in chunk mode, or one week later in
        /// weekday mode. The page date is then that many chunks or weeks after the first page's
        /// start.
        /// </summary>
        internal DWActivityPage GetPageAtScrollOffset( int scrollOffset )
        {
            if ( _totalAreaWidth == 0 )
                return null;

            var pageIndex = scrollOffset / _totalAreaWidth;
            var date = _dateRange.Start.Date;
            var firstDate = this.GetFirstDateInWeekContainingDate( date );

            if ( firstDate < date )
            {
                if ( this.DateDisplayPattern == DWDateDisplayPattern.ContiguousDateChunks )
                    firstDate = date;
                else
                    firstDate = firstDate.AddDays( 7 );
            }

            DateTime pageDate = this.DateDisplayPattern == DWDateDisplayPattern.DaysOfWeek ? firstDate.Date.AddDays( 7 * pageIndex ) : firstDate.Date.AddDays( _daysChunkSize * pageIndex );

            return this.GetPageContainingDate( pageDate );
        }

        internal DWActivityPage GetPageContainingDate( DateTime date )
        {
            var dates = new DateTime[] { this.CurrentDate };

            // Dates before the range are clamped to its start, so any earlier date maps to the
            // first page.
            if ( date.Date < _dateRange.Start.Date )
                date = _dateRange.Start.Date;

            switch ( this.DateDisplayPattern )
            {
                case DWDateDisplayPattern.ContiguousDateChunks:

                    // The page start is the range start plus whole chunks: with chunks of 3, a
                    // date 7 days in has index 2, and the page holds days 6, 7 and 8. Days past
                    // the range end stay MinValue.
                    DateTime current = _dateRange.Start.Date.AddDays( this.GetIndexOfPageContainingDate( date.Date ) * _daysChunkSize );
                    dates = new DateTime[_daysChunkSize];

                    for ( int i = 0; i < _daysChunkSize; i++ )
                    {
                        if ( current.Date > _dateRange.End.Date )
                            break;

                        dates[i] = current.Date;
                        current = current.AddDays( 1 );
                    }

                    break;
                case DWDateDisplayPattern.DaysOfWeek:
                    {
                        var firstDate = this.GetFirstDateInWeekContainingDate( date );
                        // Sized to the chosen weekdays; slots for days past the range end stay
                        // MinValue, and DWActivityPage trims them off.
                        dates = new DateTime[_daysOfWeek.Length];

                        int i = 0;
                        var current2 = firstDate.Date;
                        for ( int q = 0; q < 7; q++ )
                        {
                            if ( current2.Date > _dateRange.End.Date )
                                break;

                            if ( _daysOfWeek.Contains( current2.DayOfWeek ) )
                            {
                                dates[i] = current2.Date;
                                i++;
                            }

                            current2 = current2.AddDays( 1 );
                        }

                        break;
                    }
            }

            // Check for out of range dates that exist in dates array

            var hasPage = false;
            // A page whose slots are all MinValue lies past the range, so no page is returned.
            // Filling starts at index 0, so whenever any date is set, dates[0] is set too.
            foreach ( var d in dates )
            {
                if ( d != DateTime.MinValue )
                {
                    hasPage = true;
                    break;
                }
            }

            if ( !hasPage )
                return null;

            var pageIndex = this.GetIndexOfPageContainingDate( dates[0] );
            var scrollOffset = this.GetScrollOffsetOfPageAtIndex( pageIndex );

            DWActivityPage page = null;

            // Caching by scroll offset means that asking for any date on a page returns the same
            // instance.
            if ( _pageCache.TryGetValue( scrollOffset, out page ) )
            {
                return page;
            }

            page = new DWActivityPage( _columnSetManager, dates, scrollOffset, _totalAreaWidth );
            _pageCache.Add( scrollOffset, page );

            return page;
        }

        internal DateTime[] MoveToNextPage( )
        {
            this.CurrentDate = this.GetNextPageFirstDate( this.CurrentDate );

            return this.GetDatesInCurrentPage( );
        }

        internal DateTime[] MoveToPreviousPage( )
        {
            this.CurrentDate = this.GetPreviousPageFirstDate( );

            return this.GetDatesInCurrentPage( );
        }

        /// <summary>
        /// Lazily yields the page holding startPage's first date and then each following page,
        /// until GetNextPageFirstDate returns the same date. Each step goes through
        /// GetPageContainingDate, so every enumerated page enters the cache.
        /// </summary>
        internal IEnumerable<DWActivityPage> Pages( DWActivityPage startPage )
        {
            var firstPage = startPage;

            while ( true )
            {
                var testPageFirstDate = firstPage.FirstDate;

                yield return this.GetPageContainingDate( testPageFirstDate );

                var nextPageDate = this.GetNextPageFirstDate( testPageFirstDate );

                if ( nextPageDate == testPageFirstDate )
                    break;

                firstPage = this.GetPageContainingDate( nextPageDate );
            }
        }
        #endregion // Internal Methods

        #region Private Methods
        /// <summary>
        /// Steps back one day at a time, at most six steps, to the resolved first day of the week.
        /// </summary>
        private DateTime GetFirstDateInWeekContainingDate( DateTime date )
        {
            DateTime testDate = date;
            DayOfWeek firstDayOfWeek = _dateTimeFormatProvider.FirstDayOfWeekResolved;

            while ( testDate.DayOfWeek != firstDayOfWeek )
                testDate = testDate.AddDays( -1 );

            return testDate.Date;
        }

        /// <summary>
        /// Weekday mode counts whole weeks between week starts. Chunk mode steps the date back
        /// until its distance from the range start is a multiple of the chunk size: with chunks of
        /// 3, day 7 steps back to day 6 and gives index 2. Dates before the range return 0.
        /// </summary>
        private int GetIndexOfPageContainingDate( DateTime targetDate )
        {
            int targetIndex = 0;

            if ( this.DateDisplayPattern == DWDateDisplayPattern.DaysOfWeek )
            {
                var startOfWeek = this.GetFirstDateInWeekContainingDate( targetDate );
                var startOfBounds = this.GetFirstDateInWeekContainingDate( _dateRange.Start.Date );

                if ( startOfWeek > startOfBounds )
                    targetIndex = ( int )( startOfWeek - startOfBounds ).TotalDays / 7;
            }
            else
            {
                var bounds = _dateRange.Start.Date;
                if ( targetDate.Date >= bounds )
                {
                    var startOfChunk = targetDate;

                    if ( _daysChunkSize > 1 )
                    {
                        while ( ( startOfChunk - bounds ).TotalDays % _daysChunkSize != 0 )
                        {
                            startOfChunk = startOfChunk.AddDays( -1 );
                        }
                    }

                    targetIndex = ( int )( startOfChunk - bounds ).TotalDays / _daysChunkSize;
                }
            }

            return targetIndex;
        }

        /// <summary>
        /// Steps forward to the day at index 6 of DateUtils.GetDaysOfWeek for the resolved first
        /// day of the week.
        /// </summary>
        private DateTime GetLastDateInWeekContainingDate( DateTime date )
        {
            DateTime testDate = date;
            DayOfWeek lastDayOfWeek = DateUtils.GetDaysOfWeek( _dateTimeFormatProvider.FirstDayOfWeekResolved )[6];

            while ( testDate.DayOfWeek != lastDayOfWeek )
                testDate = testDate.AddDays( 1 );

            return testDate.Date;
        }

        /// <summary>
        /// Returns the date unchanged when the next page would start after the range end, so
        /// MoveToNextPage stays on the last page and Pages stops.
        /// </summary>
        private DateTime GetNextPageFirstDate( DateTime fromPageDate )
        {
            DateTime df = fromPageDate;
            switch ( this.DateDisplayPattern )
            {
                case DWDateDisplayPattern.ContiguousDateChunks:
                    DateTime first = df.Date.AddDays( _daysChunkSize );
                    if ( first > _dateRange.End.Date )
                    {
                        return df.Date;
                    }
                    return first;
                case DWDateDisplayPattern.DaysOfWeek:

                    var firstDate = df.Date.AddDays( 7 );

                    if ( firstDate > _dateRange.End.Date )
                    {
                        return df.Date;
                    }
                    return firstDate;

            }
            return df;
        }

        /// <summary>
        /// Works backward from CurrentDate and stays put when the previous page would begin before
        /// the range start.
        /// </summary>
        private DateTime GetPreviousPageFirstDate( )
        {
            switch ( this.DateDisplayPattern )
            {
                case DWDateDisplayPattern.ContiguousDateChunks:
                    DateTime first = this.CurrentDate.Date.AddDays( -1 * _daysChunkSize );
                    return first < _dateRange.Start.Date ? this.CurrentDate.Date : first;

                case DWDateDisplayPattern.DaysOfWeek:
                    var firstDate = this.CurrentDate.Date.AddDays( -7 );
                    return firstDate < _dateRange.Start.Date ? this.CurrentDate.Date : firstDate;
            }

            return this.CurrentDate;
        }

        private int GetScrollOffsetOfPageAtIndex( int pageIndex )
        {
            return pageIndex * _totalAreaWidth;
        }

        /// <summary>
        /// Widens the range to whole weeks, so the first and last weekday pages cover full weeks.
        /// </summary>
        private DateTimeRange NormalizeDateRangeToWeekBounds( DateTimeRange dateRange )
        {
            // Adjust the start so it is equal to the first day of the week containing it.
            var firstDate = this.GetFirstDateInWeekContainingDate( dateRange.Start );

            // Adjust the end so it is equal to the last day of the week containing it.
            var lastDate = this.GetLastDateInWeekContainingDate( dateRange.End );

            return new DateTimeRange( firstDate, lastDate );
        }

        #endregion // Private Methods

        #endregion // Methods

    }
}
