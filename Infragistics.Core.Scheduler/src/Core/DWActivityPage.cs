/*
 * Lays out one scrollable page of a day/week activity area. For the page's dates it maps each date
 * (and each resource, when grouping) to a grid column and a page-local x offset. It then builds
 * pixel rectangles for timed appointments and for runs of working and non-working time slots. The
 * constructor trims the dates and builds the column map first, because every later lookup depends
 * on that map. CalculateActivityRects and CalculateTimeSlotRects each compute once and then return
 * early behind a flag, and in this class only the activity rects can be reset, through
 * MarkActivityRectsDirty. Rect x values include the page's ScrollOffset, so they are in overall
 * scroll coordinates; the x-offset lookups take page-local values, and the Overall variants
 * convert to page-local first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Layout;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    internal class DWActivityPage
    {

        #region Constructor

        /// <summary>
        /// dates may end in DateTime.MinValue entries for unused slots. scrollOffset is the page's
        /// left edge in the overall scroll space, and scrollExtent is split evenly across
        /// TotalActivityColumns to get column widths.
        /// </summary>
        internal DWActivityPage( DWActivityColumnSetManager columnSetManager, DateTime[] dates, int scrollOffset, int scrollExtent )
        {
            this.ColumnSetManager = columnSetManager;
            this.Dates = dates;
            this.ScrollOffset = scrollOffset;
            this.ScrollExtent = scrollExtent;

            _activityRectInfos = new List<DWActivityRectInfo>( );
            _timeSlotRectInfos = new List<DWTimeSlotRectInfo>( );
            // The list must exist before InitializeActivityGridColumnIndexMap runs, because that
            // method appends one entry per column.
            _xOffsetInfos = new List<XOffsetInfo>( );

            // Trimming must come before the column map is built, because the map indexes Dates by
            // grid column index and stops at the first MinValue.
            this.NormalizeDates( );

            InitializeActivityGridColumnIndexMap( );
        }

        #endregion // Constructor

        #region Fields

        /// <summary>
        /// Set once the rects are built, so that repeated calculate calls return early instead of
        /// appending duplicates.
        /// </summary>
        private bool _activityRectsCalculated;
        private bool _timeSlotRectsCalculated;

        private List<DWActivityRectInfo> _activityRectInfos;
        private List<DWTimeSlotRectInfo> _timeSlotRectInfos;

        /// <summary>
        /// Gaps left between adjacent activity rects, plus the width below which a rect is not
        /// shrunk to make room for a gap; all three values go through Utilities.ToPixelUnits.
        /// </summary>
        private int _rectSpacingVertical = ( int )Utilities.ToPixelUnits( 1 );
        private int _rectSpacingHorizontal = ( int )Utilities.ToPixelUnits( 1 );
        private int _minimumWidth = ( int )Utilities.ToPixelUnits( 5 );

        #endregion // Fields


        #region Properties

        #region Internal Properties

        internal IEnumerable<DWActivityRectInfo> ActivityRectInfos
        {
            get { return _activityRectInfos; }
        }

        internal GridLayout AllDayActivityAreaGridLayout { get; set; }

        internal int AllDayActivityAreaHeight { get; set; }

        internal DateTime[] Dates { get; private set; }

        /// <summary>
        /// FirstDate and LastDate index into Dates, so they need at least one entry; an array
        /// longer than one whose first entry is MinValue is trimmed to empty by NormalizeDates.
        /// </summary>
        internal DateTime FirstDate { get { return this.Dates[0]; } }

        internal DateTime LastDate { get { return this.Dates[this.Dates.Length - 1]; } }

        internal int ScrollExtent { get; private set; }

        internal int ScrollOffset { get; private set; }

        internal IEnumerable<DWTimeSlotRectInfo> TimeSlotRectInfos
        {
            get { return _timeSlotRectInfos; }
        }

        #endregion // Internal Properties

        #region Private Properties

        private Dictionary<string, int> _activityGridColumnIndexMap;
        /// <summary>
        /// The map is rebuilt on demand when the field is null; the constructor always builds it,
        /// so normally the cached map is returned.
        /// </summary>
        private Dictionary<string, int> ActivityGridColumnIndexMap
        {
            get
            {
                if ( _activityGridColumnIndexMap == null )
                {
                    this.InitializeActivityGridColumnIndexMap( );
                }

                return _activityGridColumnIndexMap;
            }
        }

        private DWActivityColumnSetManager ColumnSetManager { get; set; }

        /// <summary>
        /// Compares calendar dates only and stops scanning at the first MinValue, which marks the
        /// end of the filled dates.
        /// </summary>
        internal bool ContainsDate( DateTime date )
        {
            var test = date.Date;

            foreach ( var d in this.Dates )
            {
                if ( d == DateTime.MinValue )
                    break;

                if ( Utilities.DateEqualsDate( d.Date, test ) )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Holds one entry per activity column, in column order, with page-local x offsets spaced
        /// by the even column width; the x-offset lookups scan it from the start.
        /// </summary>
        private List<XOffsetInfo> _xOffsetInfos;

        #endregion // Private Properties

        #endregion // Properties

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Builds one rect for each time slot group that a timed appointment falls in on each page
        /// date, then spreads overlapping rects side by side. appointmentsByDate is keyed by
        /// Utilities.DictionaryKeyFromDate. x and width come from the cell in row 0 of
        /// activityAreaGridLayout at the appointment's grid column, and y comes from the time
        /// slots' scroll offsets.
        /// </summary>
        internal void CalculateActivityRects( GridLayout activityAreaGridLayout, Dictionary<string, List<Appointment>> appointmentsByDate, TimeSlotInfo timeSlotInfo, int singleLineActivityTextHeight )
        {

            // Results stay cached until MarkActivityRectsDirty is called; without this guard, a
            // second call would append a second copy of every rect.
            if ( _activityRectsCalculated )
                return;

            var activityAreaCellRects = new List<Rect>( activityAreaGridLayout.GetCellRectsInRow( 0 ) );

            // Sets the minimum rect height to 20% more than one line of text: a 15-pixel line
            // gives (int)18.0 = 18.
            var singleLineTextHeight = ( int )( singleLineActivityTextHeight * 1.2 ); // pad it

            foreach ( var date in this.Dates )
            {
                // Unused date slots hold MinValue and have no appointments to place.
                if ( date == DateTime.MinValue )
                    continue;

                List<Appointment> appointmentsInDate = null;

                if ( appointmentsByDate.TryGetValue( Utilities.DictionaryKeyFromDate( date ), out appointmentsInDate ) )
                {
                    foreach ( var appt in appointmentsInDate )
                    {
                        // All-day appointments get no rect in this timed grid.
                        if ( appt.IsAllDay )
                            continue;

                        var gridColumnIndex = this.GetGridColumnIndexForDateAndResource( date, appt.Resource );

                        // -1 means this page has no column for the date and resource, so the
                        // appointment is not drawn here.
                        if ( gridColumnIndex < 0 )
                            continue;

                        var timeRange = Utilities.GetAppointmentTimeRangeInDate( appt, date );

                        var timeSlotGroups = timeSlotInfo.GetTimeSlotGroupsThatIntersectsTimeRange( timeRange );

                        if ( timeSlotGroups == null || timeSlotGroups.Length == 0 )
                            continue;


                        foreach ( var timeSlotGroup in timeSlotGroups )
                        {
                            TimeSlot[] intersectingTimeSlots = null;
                            // Only a group that contains the range produces a rect; its first and
                            // last intersecting slots are read directly.
                            if ( timeSlotGroup.GetContainsTimeRange( timeRange, out intersectingTimeSlots ) )
                            {
                                var firstSlot = intersectingTimeSlots[0];
                                var lastSlot = intersectingTimeSlots[intersectingTimeSlots.Length - 1];

                                // y is the slot's scroll offset plus the time's offset inside that
                                // slot, so an appointment that starts partway through a slot
                                // begins partway down it.
                                int yStart = firstSlot.ScrollOffset + firstSlot.GetYOffsetOfTimeInTimeSlot( timeRange.Start );
                                int yEnd = lastSlot.ScrollOffset + lastSlot.GetYOffsetOfTimeInTimeSlot( timeRange.End );

                                // Adding the page ScrollOffset moves the cell's left edge into
                                // overall scroll coordinates.
                                int x = ( int )activityAreaCellRects[gridColumnIndex].Left + this.ScrollOffset;
                                int width = ( int )activityAreaCellRects[gridColumnIndex].Width;

                                // The horizontal gap is taken only if the width stays above the
                                // minimum. With a gap of 1 and a minimum of 5, a width of 100
                                // becomes 99, but 6 stays 6 because 5 is not greater than 5.
                                if ( width - _rectSpacingHorizontal > _minimumWidth )
                                    width -= _rectSpacingHorizontal;

                                // The vertical gap is skipped when taking it would leave the rect
                                // empty or inverted.
                                if ( yEnd - _rectSpacingVertical > yStart )
                                    yEnd -= _rectSpacingVertical;

                                var height = yEnd - yStart;

                                // Very short appointments are stretched to one text line, so their
                                // rects can reach below their end time.
                                if ( height < singleLineTextHeight )
                                    height = singleLineTextHeight;

                                _activityRectInfos.Add( new DWActivityRectInfo( appt, new Rect( x, yStart, width, height ), timeSlotGroup, date.Date, intersectingTimeSlots ) );
                            }
                        }
                    }
                }
            }

            // Must run after every rect for the page exists, because lanes are assigned across all
            // rects of a date.
            this.NormalizeActivityRects( );

            _activityRectsCalculated = true;
        }

        /// <summary>
        /// A vertical lane of non-overlapping activities for one date (and one resource when
        /// grouping), used while the rects are normalized.
        /// </summary>
        class ActivityLayoutColumn
        {
            internal DateTime Date;

            List<ActivityLayoutInfo> _apptLayoutInfos = new List<ActivityLayoutInfo>( );

            internal ActivityLayoutColumn( DateTime date )
            {
                this.Date = date;
            }

            internal void AddActivityRectInfo( DWActivityRectInfo activityRectInfo )
            {
                _apptLayoutInfos.Add( new ActivityLayoutInfo( activityRectInfo ) );
            }

            internal IEnumerable<ActivityLayoutInfo> Activities
            {
                get { return _apptLayoutInfos; }
            }

            /// <summary>
            /// Tests the new appointment's time range within this lane's date against each
            /// appointment already in the lane.
            /// </summary>
            internal bool DoesAppointmentIntersectAnyOtherAppointmentInColumn( Appointment newAppt )
            {
                var start = Utilities.GetAppointmentTimeRangeInDate( newAppt, this.Date );

                foreach ( var otherActivityLayoutInfo in _apptLayoutInfos )
                {
                    if ( otherActivityLayoutInfo.AppointmentTimeRangeInDay.IntersectsWith( start, true ) )
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Pairs a rect with its appointment and that appointment's time range within the rect's
        /// date; the range is computed once so the overlap checks can reuse it.
        /// </summary>
        class ActivityLayoutInfo
        {
            internal DWActivityRectInfo ActivityRectInfo;
            internal Appointment Appointment;
            internal TimeRange AppointmentTimeRangeInDay;


            internal ActivityLayoutInfo( DWActivityRectInfo activityRectInfo )
            {
                this.ActivityRectInfo = activityRectInfo;

                this.Appointment = activityRectInfo.Appointment;
                this.AppointmentTimeRangeInDay = Utilities.GetAppointmentTimeRangeInDate( this.Appointment, activityRectInfo.Date );
            }
        }

        /// <summary>
        /// For each date (and resource when grouping), go through the ActivityRectInfos:
        /// - Place each appointment into the first ActivityLayoutColumn in which it does not overlap any other appointment.
        /// - If it overlaps in all existing columns, create another ActivityLayoutColumn for it.
        /// Afterwards the rects are resized so the columns share the available width side by side.
        /// </summary>
        private void NormalizeActivityRects( )
        {
            var columnsPerDate = new Dictionary<string, List<ActivityLayoutColumn>>( );
            List<ActivityLayoutColumn> columnsList = null;

            foreach ( var rectInfo in this.ActivityRectInfos )
            {
                var date = rectInfo.Date;
                var appt = rectInfo.Appointment;

                // When grouping, each resource gets its own set of lanes within a date, so
                // appointments of different resources never push each other aside.
                var dateGrouping = ColumnSetManager.ActivityGroupingModeResolved != ActivityGroupingMode.NoGrouping ? appt.Resource : null;

                var dictKey = Utilities.CreateActivityGroupingKey( date, dateGrouping );

                if ( !columnsPerDate.ContainsKey( dictKey ) )
                {
                    var list = new List<ActivityLayoutColumn>( );
                    // A new group starts with one empty lane, so its first rect always finds a
                    // place.
                    list.Add( new ActivityLayoutColumn( date ) );
                    columnsList = list;
                    columnsPerDate.Add( dictKey, list );
                }
                else
                {
                    columnsList = columnsPerDate[dictKey];
                }


                var appointmentAdded = false;
                // First fit: the rect goes into the leftmost lane where it overlaps nothing, so
                // the order of ActivityRectInfos decides which lane each rect lands in.
                foreach ( var alc in columnsList )
                {
                    if ( !alc.DoesAppointmentIntersectAnyOtherAppointmentInColumn( appt ) )
                    {
                        alc.AddActivityRectInfo( rectInfo );
                        appointmentAdded = true;
                        break;
                    }
                }

                if ( !appointmentAdded )
                {
                    var newAlc = new ActivityLayoutColumn( date );
                    newAlc.AddActivityRectInfo( rectInfo );
                    columnsList.Add( newAlc );
                }
            }

            foreach ( var columnsInDateSet in columnsPerDate.Values )
            {
                var totalColumnsInThisDate = columnsInDateSet.Count;

                int columnIndex = 0;
                foreach ( var actColumn in columnsInDateSet )
                {
                    foreach ( var apptLayoutInfo in actColumn.Activities )
                    {
                        var rectInfo = apptLayoutInfo.ActivityRectInfo;
                        var currentRect = rectInfo.Rect;

                        // Lane width is the original rect width divided by the lane count,
                        // truncated: 99 across 3 lanes gives 33.
                        int columnWidth = ( int )( currentRect.Width / totalColumnsInThisDate );
                        int intersectingColumnsToCheck = 0;

                        // Counts consecutive lanes to the right in which nothing overlaps this
                        // appointment, stopping at the first lane that does overlap; the rect is
                        // then widened across those lanes.
                        for ( int i = columnIndex + 1; i < totalColumnsInThisDate; i++ )
                        {
                            if ( columnsInDateSet[i].DoesAppointmentIntersectAnyOtherAppointmentInColumn( rectInfo.Appointment ) )
                                break;

                            intersectingColumnsToCheck++;
                        }

                        // With 3 lanes of 33 and a gap of 1: a rect in lane 0 whose lanes 1 and 2
                        // are free gets 33 + 2 * 33 = 99, minus the gap = 98. If lane 1 overlaps,
                        // it gets 33 - 1 = 32.
                        int newWidth = columnWidth + ( intersectingColumnsToCheck * columnWidth );
                        if ( newWidth - _rectSpacingHorizontal > _minimumWidth )
                            newWidth -= _rectSpacingHorizontal;

                        // Left moves right by whole lane widths from the original left, so in that
                        // example lane 2 starts 66 to the right.
                        var newRect = new Rect( currentRect.Left + ( columnIndex * columnWidth ), currentRect.Top, ( double )newWidth, currentRect.Height );

                        rectInfo.Rect = newRect;
                    }

                    columnIndex++;
                }
            }
        }

        /// <summary>
        /// Builds working and non-working bands for every column. Without grouping there is one
        /// column per date, using the scheduler's working hours on workdays and an empty range list
        /// on other days. With grouping there is one column per date/resource pair, using that
        /// resource's resolved working hours.
        /// </summary>
        internal void CalculateTimeSlotRects( DateTime[] visibleDates, GridLayout activityAreaGridLayout, TimeSlotInfo timeSlotInfo, Scheduler scheduler )
        {
            if ( _timeSlotRectsCalculated )
                return;

            var grouping = ColumnSetManager.ActivityGroupingModeResolved != ActivityGroupingMode.NoGrouping;

            // Default date. In the grouping loop the date keeps this value, or the previous
            // column's date, whenever the switch assigns none.
            DateTime date = DateTime.Now.Date;

            var activityAreaCellRects = new List<Rect>( activityAreaGridLayout.GetCellRectsInRow( 0 ) );

            if ( !grouping ) 
            {
                var workingHourRanges = WorkingHourHelper.GetWorkingHourRanges( scheduler, true, null );
                IList<TimeRange> nonWorkingHourRanges = new List<TimeRange>( );

                foreach ( var col in this.ColumnSetManager.ColumnsRow1 )
                {
                    int gridColumnIndex = col.GridColumnIndex;

                    // Stops at the first column past the page's dates or at an unused MinValue
                    // slot; here Dates is indexed by grid column index.
                    if ( gridColumnIndex >= this.Dates.Length )
                        break;

                    date = this.Dates[gridColumnIndex];

                    if ( date == DateTime.MinValue )
                        break;

                    // A non-workday passes an empty list, so each time slot group on that day
                    // becomes a single non-working band.
                    bool isWorkingDay = WorkingHourHelper.GetWorkdays( scheduler, true )
                                                           .Contains( date.DayOfWeek );

                    this.AddTimeSlotRectsForDateAndResource( date, null, ( isWorkingDay ? workingHourRanges : nonWorkingHourRanges ), timeSlotInfo, activityAreaCellRects, gridColumnIndex );
                }

                _timeSlotRectsCalculated = true;
                return;
            }


            // The date for each row-2 column is found by walking the columns in order, with the
            // same stepping as InitializeActivityGridColumnIndexMap, so these bands line up with
            // the column map.
            int currentDateIndex = 0;
            int currentResourceIndex = 0;
            int totalResources = ColumnSetManager.TotalResources;

            foreach ( var col in this.ColumnSetManager.ColumnsRow2 )
            {
                var resource = col.Resource;

                IList<TimeRange> workingHourRanges = null;

                int gridColumnIndex = col.GridColumnIndex;

                switch ( ColumnSetManager.ActivityGroupingModeResolved )
                {
                    // The date advances after every totalResources columns and never moves past
                    // the last date; with 2 resources and 3 dates, the columns get d0, d0, d1, d1,
                    // d2, d2.
                    case ActivityGroupingMode.ResourcesWithinDate:
                        date = this.Dates[currentDateIndex];

                        if ( date != DateTime.MinValue )
                        {
                            currentResourceIndex++;

                            if ( !( currentResourceIndex < totalResources ) )
                            {
                                currentResourceIndex = 0;

                                if ( currentDateIndex < this.Dates.Length - 1 )
                                    currentDateIndex++;
                            }
                        }
                        break;


                    // The date advances on every column and wraps back to the first; with 3 dates,
                    // the columns get d0, d1, d2, d0, d1, d2.
                    case ActivityGroupingMode.DatesWithinResource:
                        date = this.Dates[currentDateIndex];

                        if ( date != DateTime.MinValue )
                        {
                            currentDateIndex++;

                            if ( !( currentDateIndex < this.Dates.Length ) )
                                currentDateIndex = 0;
                        }

                        break;

                    case ActivityGroupingMode.NoGrouping:
                        break;
                }

                bool isWorkingHours;
                // Working hours come from the resource for this weekday; a null result becomes an
                // empty array, which makes the whole column non-working.
                var workingHourSetting = resource.GetResolvedWorkingHours( date.DayOfWeek, scheduler.DaysOfWeekSettings, out isWorkingHours );

                if ( workingHourSetting != null )
                {
                    workingHourRanges = workingHourSetting.ToArray( );
                }
                else
                {
                    workingHourRanges = new TimeRange[0];
                }

                this.AddTimeSlotRectsForDateAndResource( date, resource, workingHourRanges, timeSlotInfo, activityAreaCellRects, gridColumnIndex );
            }

            _timeSlotRectsCalculated = true;
        }

        /// <summary>
        /// Maps a page-local x to the date of the column it falls in. Column width is ScrollExtent
        /// / TotalActivityColumns in integer division, e.g. 700 / 7 = 100. With offsets 0, 100 and
        /// 200, an x of 250 first satisfies 250 &lt; 200 + 100 and returns the third date. Any x
        /// before the first column's right edge, even a negative one, returns the first date, and
        /// an x past the last column returns MinValue.
        /// </summary>
        internal DateTime GetDateAtXOffset( int xOffset )
        {
            var columnWidth = this.ScrollExtent / ColumnSetManager.TotalActivityColumns;

            foreach ( var info in _xOffsetInfos )
            {
                if ( xOffset < info.XOffset + columnWidth )
                {
                    return info.Date;
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Subtracting this page's ScrollOffset from the overall scroll x gives the page-local x.
        /// </summary>
        internal DateTime GetDateAtOverallXOffset( int overallXOffset )
        {
            var xOffset = overallXOffset - this.ScrollOffset;
            return this.GetDateAtXOffset( xOffset );
        }

        internal int GetGridColumnIndexForDateAndResource( DateTime dateTime, ScheduleResource resource )
        {
            int columnIndex = -1;

            // Without grouping the resource is dropped, so the key is built from the date and a
            // null resource.
            if ( !ColumnSetManager.IsGrouping )
                resource = null;

            if ( this.ActivityGridColumnIndexMap.TryGetValue( Utilities.CreateActivityGroupingKey( dateTime, resource ), out columnIndex ) )
            {
                return columnIndex;
            }

            return -1;
        }

        /// <summary>
        /// Uses the same scan as GetDateAtXOffset but returns the column's resource; returns null
        /// when not grouping or when x is past the last column.
        /// </summary>
        internal ScheduleResource GetResourceAtXOffset( int xOffset )
        {
            if ( !ColumnSetManager.IsGrouping )
                return null;

            var columnWidth = this.ScrollExtent / ColumnSetManager.TotalActivityColumns;

            foreach ( var info in _xOffsetInfos )
            {
                if ( xOffset < info.XOffset + columnWidth )
                {
                    return info.Resource;
                }
            }

            return null;
        }

        internal ScheduleResource GetResourceAtOverallXOffset( int overallXOffset )
        {
            var xOffset = overallXOffset - this.ScrollOffset;
            return this.GetResourceAtXOffset( xOffset );
        }

        /// <summary>
        /// Assigns a new list rather than clearing the old one, so enumerables already taken from
        /// ActivityRectInfos keep the old rects. Time slot rects stay as they are.
        /// </summary>
        internal void MarkActivityRectsDirty( )
        {
            _activityRectsCalculated = false;
            _activityRectInfos = new List<DWActivityRectInfo>( );
        }

        #endregion // Internal Methods

        #region Private Methods

        /// <summary>
        /// Splits each time slot group into runs of consecutive slots that agree on whether they
        /// intersect any working-hour range, and emits one rect per run. For example, hourly slots
        /// 6-7, 7-8, 8-9 and 9-10 with working hours 8:30-17:00 give a non-working rect for
        /// 6:00-8:00 and a working rect for 8:00-10:00. Runs never cross a group boundary, because
        /// the pending run is flushed at the end of each group.
        /// </summary>
        private void AddTimeSlotRectsForDateAndResource( DateTime date, ScheduleResource resource, IList<TimeRange> workingHourRanges, TimeSlotInfo timeSlotInfo, List<Rect> activityAreaCellRects, int gridColumnIndex )
        {
            List<TimeSlot> currentRangeTimeSlots = new List<TimeSlot>();

            foreach ( var timeSlotGroup in timeSlotInfo.TimeSlotGroups )
            {
                bool isWorkingHourRange = false;

                foreach ( var timeSlot in timeSlotGroup )
                {
                    if ( currentRangeTimeSlots.Count < 1 )
                    {
                        isWorkingHourRange = Utilities.GetDoesTimeRangeIntersectAny( timeSlot.TimeRange, workingHourRanges );
                        currentRangeTimeSlots.Add( timeSlot );
                    }
                    else
                    {
                        var isNewWorkingHourRange = Utilities.GetDoesTimeRangeIntersectAny( timeSlot.TimeRange, workingHourRanges );

                        // A change in working state closes the current run before the new slot
                        // starts the next one.
                        if ( isNewWorkingHourRange != isWorkingHourRange )
                        {
                            this.CreateRectFromTimeSlotsAndAddToListOfTimeSlotRects( date, resource, isWorkingHourRange, currentRangeTimeSlots, activityAreaCellRects, gridColumnIndex );

                            isWorkingHourRange = isNewWorkingHourRange;
                            currentRangeTimeSlots.Clear( );
                        }

                        currentRangeTimeSlots.Add( timeSlot );
                    }
                }

                // Flushes this group's last run; clearing the list lets the next group start with
                // an empty run.
                if ( currentRangeTimeSlots != null && currentRangeTimeSlots.Count > 0 )
                {
                    this.CreateRectFromTimeSlotsAndAddToListOfTimeSlotRects( date, resource, isWorkingHourRange, currentRangeTimeSlots, activityAreaCellRects, gridColumnIndex );
                    currentRangeTimeSlots.Clear( );
                }
            }
        }

        /// <summary>
        /// The rect spans from the first slot's top to the last slot's bottom at the full cell
        /// width, with no spacing gaps, and records the combined time range from the first slot's
        /// start to the last slot's end.
        /// </summary>
        private void CreateRectFromTimeSlotsAndAddToListOfTimeSlotRects( DateTime date, ScheduleResource resource, bool isWorkingRange, List<TimeSlot> timeSlots, List<Rect> activityAreaCellRects, int gridColumnIndex )
        {
            if ( timeSlots.Count > 0 )
            {
                var firstSlot = timeSlots[0];
                var lastSlot = timeSlots[timeSlots.Count - 1];

                var yStart = firstSlot.ScrollOffset;
                var yEnd = lastSlot.ScrollOffset + lastSlot.ScrollExtent;

                int x = ( int )activityAreaCellRects[gridColumnIndex].Left + this.ScrollOffset;
                int width = ( int )activityAreaCellRects[gridColumnIndex].Width;
                int height = yEnd - yStart;

                _timeSlotRectInfos.Add( new DWTimeSlotRectInfo( date, resource, new Rect( x, yStart, width, height ), isWorkingRange, new TimeRange(firstSlot.TimeRange.Start, lastSlot.TimeRange.End) ) );
            }
        }

        /// <summary>
        /// Fills the map from date/resource key to grid column, and the list of page-local x
        /// offsets, with one entry per column. Without grouping it walks the row-1 columns, takes
        /// each date from Dates at the column's grid index, and stops at an index past Dates or at
        /// a MinValue slot. With grouping it walks the row-2 columns and derives each date with the
        /// same stepping as CalculateTimeSlotRects. X offsets advance by the even column width, not
        /// by the actual cell widths.
        /// </summary>
        private void InitializeActivityGridColumnIndexMap( )
        {
            DateTime date = DateTime.Now.Date;

            _activityGridColumnIndexMap = new Dictionary<string, int>( );

            var columnWidth = this.ScrollExtent / ColumnSetManager.TotalActivityColumns;
            int xOffsetPixel = 0;

            if ( !ColumnSetManager.IsGrouping )
            {
                foreach ( var col in ColumnSetManager.ColumnsRow1 )
                {
                    var gridColumnIndex = col.GridColumnIndex;

                    if ( gridColumnIndex >= this.Dates.Length )
                        break;

                    date = this.Dates[gridColumnIndex];

                    if ( date == DateTime.MinValue )
                        break;

                    // Dictionary.Add throws if two columns produce the same key, so each
                    // date/resource pair must appear in only one column.
                    _activityGridColumnIndexMap.Add( Utilities.CreateActivityGroupingKey( date, col.Resource ), gridColumnIndex );
                    _xOffsetInfos.Add( new XOffsetInfo( ) { Date = date, Resource = null, XOffset = xOffsetPixel } );
                    xOffsetPixel += columnWidth;
                }

                return;
            }

            int currentDateIndex = 0;
            int currentResourceIndex = 0;
            int totalResources = ColumnSetManager.TotalResources;

            foreach ( var col in ColumnSetManager.ColumnsRow2 )
            {
                var gridColumnIndex = col.GridColumnIndex;

                switch ( ColumnSetManager.ActivityGroupingModeResolved )
                {
                    case ActivityGroupingMode.ResourcesWithinDate:
                        date = this.Dates[currentDateIndex];

                        if ( date != DateTime.MinValue )
                        {
                            currentResourceIndex++;

                            if ( !( currentResourceIndex < totalResources ) )
                            {
                                currentResourceIndex = 0;

                                if ( currentDateIndex < this.Dates.Length - 1 )
                                    currentDateIndex++;
                            }
                        }
                        break;


                    case ActivityGroupingMode.DatesWithinResource:
                        date = this.Dates[currentDateIndex];

                        if ( date != DateTime.MinValue )
                        {
                            currentDateIndex++;

                            if ( !( currentDateIndex < this.Dates.Length ) )
                                currentDateIndex = 0;
                        }

                        break;

                    case ActivityGroupingMode.NoGrouping:
                        break;
                }

                _activityGridColumnIndexMap.Add( Utilities.CreateActivityGroupingKey( date, col.Resource ), gridColumnIndex );
                _xOffsetInfos.Add( new XOffsetInfo( ) { Date = date, Resource = col.Resource, XOffset = xOffsetPixel } );
                xOffsetPixel += columnWidth;
            }
        }

        /// <summary>
        /// Truncates Dates at the first MinValue, so [d1, d2, MinValue, MinValue] becomes [d1, d2].
        /// A one-element array is kept as it is, even if it holds MinValue.
        /// </summary>
        private void NormalizeDates( )
        {
            if ( this.Dates.Length == 1 )
                return;

            List<DateTime> list = new List<DateTime>( );

            foreach ( var date in this.Dates )
            {
                if ( date == DateTime.MinValue )
                    break;

                list.Add( date );
            }

            this.Dates = list.ToArray( );
        }

        #endregion // Private Methods

        #endregion // Methods

        /// <summary>
        /// The left edge of one column in page-local pixels, with the date shown there and, when
        /// grouping, the resource.
        /// </summary>
        private class XOffsetInfo
        {
            internal int XOffset { get; set; }
            internal ScheduleResource Resource { get; set; }
            internal DateTime Date { get; set; }
        }



    }
}
