/*
 * Holds one scheduler activity (id, subject, description, times, all-day flag, resource and
 * recurrence data) and keeps an attached ScheduleDataSource informed as it changes. Most setters
 * follow one order: compare with the current value, store it, tell the data source about time or
 * resource changes, call the virtual InternalNotifyPropertyChanged hook, then raise
 * PropertyChanged. An activity counts as an occurrence once it has both a data source (set through
 * InitDataSource) and a recurrence root. An occurrence with a null subject, description, resource
 * id or all-day flag reads that value from its root. Time and all-day edits on an unmodified
 * occurrence skip the data source and go only to the hook. GetPropertyValue, SetMemberVariable and
 * the InitializePropertyValue overloads read and write the raw fields with no notification at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;
using Infragistics.Core;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// Represents an appointment in a scheduler 
    /// whose content is defined by an object assigned to its <see cref="Data.IActivityDataObject.DataObject"/>
    /// property.
    /// </summary>
    public class ActivityBase : DataBindableItemBase, IActivityDataObject
    {
        #region Fields

        #region Member Variables

        /// <summary>
        /// These names are the keys used by GetPropertyValue, SetMemberVariable and
        /// InitializePropertyValue, and the names passed to change notifications; being constants
        /// lets them serve as switch case labels.
        /// </summary>
        private const string IdPropertyName = "Id";
        private const string SubjectPropertyName = "Subject";
        private const string StartPropertyName = "Start";
        private const string EndPropertyName = "End";
        private const string ResourceIdPropertyName = "ResourceId";
        private const string ResourcePropertyName = "Resource";
        private const string RecurrencePropertyName = "Recurrence";
        private const string RecurrenceRootPropertyName = "RecurrenceRoot";
        private const string RecurrenceIdPropertyName = "RecurrenceId";
        private const string OriginalStartPropertyName = "OriginalStart";
        private const string IsRemovedPropertyName = "IsRemoved";
        private const string DescriptionPropertyName = "Description";
        private const string IsAllDayPropertyName = "IsAllDay";

        // Owned Data...
        private ScheduleDataSource _dataSource;
        /// <summary>
        /// When this is an occurrence, a null _subject, _description or _resourceId makes the
        /// matching getter fall back to the recurrence root's field.
        /// </summary>
        private string             _id;
        private string _resourceId;
        private string       _subject;
        private DateTime     _start;
        private DateTime     _end;
        private string       _recurrence;
        /// <summary>
        /// Either assigned directly or resolved lazily from _recurrenceId through the data source;
        /// a non-null value together with _dataSource is what makes IsOccurrence true.
        /// </summary>
        private ActivityBase _recurrenceRoot;

        // IRelatedObjects...
        private ScheduleResource _resource;

        // OcurrenceData...
        private string _recurrenceId;
        /// <summary>
        /// Occurrence-only state: the start the occurrence had within its recurrence, and whether
        /// it has been excluded from it.
        /// </summary>
        private DateTime _originalStart;
        private bool _isRemoved;

        // Internal
        private DateRecurrence _internalRecurrence;

        // Description and IsAllDay
        private string _description;
        /// <summary>
        /// Nullable so that "not set", which an occurrence reads from its root, is kept apart from
        /// an explicit false.
        /// </summary>
        private bool? _isAllDay;

        /// <summary>
        /// Holds the data source's ResourcesVersion from the last time the Resource getter checked
        /// its cache; the starting -1 makes the first read compare against the current version.
        /// </summary>
        private int _resourceVersion = -1;
        #endregion Member Variables 

        #endregion // Fields

        /// <summary>
        /// Internal, so instances are created only within this assembly, for example by Clone.
        /// </summary>
        internal ActivityBase()
            : base()
        {
        }

        /// <summary>
        /// Returns or sets the identifier associated with this activity.
        /// </summary>
        public string Id
        {
            get 
            { 
                return this._id; 
            }

            set
            {
                this.SetId(value, true);
            }
        }

        /// <summary>
        /// raiseInternalPropChangedEvent is passed only as the hook's raiseEvent argument; the
        /// public PropertyChanged notification is raised either way.
        /// </summary>
        internal void SetId(string value, bool raiseInternalPropChangedEvent)
        {
            if (value != this._id)
            {
                object oldId = this._id;

                this._id = value;

                this.InternalNotifyPropertyChanged(IdPropertyName, oldId, this._id, raiseInternalPropChangedEvent);

                this.OnPropertyChanged(IdPropertyName);
            }
        }

        /// <summary>
        /// Returns or sets the identifier corresponding to the resource 
        /// that this activity is associated with.
        /// </summary>
        public string ResourceId
        {
            get 
            {
                // IsOccurrence guarantees a non-null root here; the root's raw field is read, so
                // there is no further chain of fallbacks.
                if (this._resourceId == null && this.IsOccurrence)
                {
                    return this.RecurrenceRoot._resourceId;
                }

                return this._resourceId; 
            }

            set
            {
                if (value != this._resourceId)
                {
                    // The exception is thrown only for an actual change, so assigning an
                    // occurrence its current value does nothing.
                    if (this.IsOccurrence)
                        throw Utils.CreateException("ActivityBase_Exception_CannotModifyOccurrenceProperty",
                            ActivityBase.ResourceIdPropertyName, this.GetType().Name);

                    string oldResourceId = this._resourceId;

                    this._resourceId = value;
                    // Clearing the cached resource makes the next Resource read look up the new
                    // id.
                    this._resource = null;

                    // The data source hears about the move first, with both ids, and only then do
                    // the hook and PropertyChanged run.
                    this.InternalNotifyResourceChanged(oldResourceId, this._resourceId);

                    this.InternalNotifyPropertyChanged(ActivityBase.ResourceIdPropertyName, oldResourceId, this._resourceId);

                    this.OnPropertyChanged(ActivityBase.ResourceIdPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns the resource that this activity is associated with or null if it is not associated with a resource.
        /// </summary>
        public ScheduleResource Resource
        {
            get
            {
                // In general, resources should only be used if this is associated with a data source, since we use a cached resource looked up from the data source.
                if (this._dataSource == null)
                    return null;

                // A different ResourcesVersion invalidates the cached resource so the lookup below
                // runs again.
                if (this._resourceVersion != this._dataSource.ResourcesVersion)
                {
                    this._resourceVersion = this._dataSource.ResourcesVersion;

                    this._resource = null;
                }

                // An occurrence whose cached resource is null returns its root's Resource, which
                // runs the same version check and lookup on the root.
                if (this._resource == null && this.IsOccurrence)
                {
                    return this._recurrenceRoot.Resource;
                }

                //  Important to always check whether the ResourceId 
                //  is valid and return null if it isn't.
                if (string.IsNullOrEmpty(this._resourceId))
                    return null;

                // The result is cached until the id or ResourcesVersion changes; if GetResource
                // returns null, the lookup repeats on every read.
                if (this._resource == null && this._dataSource != null && !string.IsNullOrEmpty(this._resourceId))
                {
                    this._resource = this._dataSource.GetResource(this._resourceId);
                }

                return this._resource;
            }

            internal set
            {
                // Compares against the getter rather than the field, so the cache is refreshed
                // before deciding whether this is a change.
                if ( this.Resource != value )
                {
                    // If we have a data source, the resources should be from this data source. We can't keep this resource because
                    // the data source assumes activities know about resource changes.
                    if (value != null && (value.DataSource == null || value.DataSource != this.DataSource))
                    {
                        string message = this.DataSource != null
                            ? this.DataSource.GetString("LE_ActivityBase_DisassociatedResource")
                            : LocalizationUtils.GetString("LE_ActivityBase_DisassociatedResource");

                        throw new Exception(message);
                    }

                    ScheduleResource oldResouce = this._resource;
                    // The old id comes from the previously cached resource object, not from
                    // _resourceId.
                    string oldResourceId = oldResouce == null ? null : oldResouce.Id;

                    this._resource = value;

                    // Keeps _resourceId in step with the assigned resource, so ResourceId and
                    // later lookups agree with it.
                    this._resourceId = this._resource == null ? null : this._resource.Id;

                    this.InternalNotifyResourceChanged(oldResourceId, this._resourceId);

                    this.InternalNotifyPropertyChanged(ActivityBase.ResourcePropertyName, oldResouce, this._resource);

                    this.OnPropertyChanged(ActivityBase.ResourcePropertyName);
                }
            }
        }

        /// <summary>
        /// Returns or sets the title or brief summary of this activity
        /// that is set by the user.
        /// </summary>
        public string Subject
        {
            get 
            {
                // An occurrence with no subject of its own shows its root's subject; unlike
                // ResourceId, the setter below allows occurrences to set their own.
                if (this._subject == null && this.IsOccurrence)
                {
                    return this.RecurrenceRoot._subject;
                }
                return this._subject; 
            }

            set
            {
                if (value != this._subject)
                {
                    object oldSubject = this._subject;

                    this._subject = value;

                    this.InternalNotifyPropertyChanged(ActivityBase.SubjectPropertyName, oldSubject, this._subject);

                    this.OnPropertyChanged(ActivityBase.SubjectPropertyName);
                }
            }
        }
    
        /// <summary>
        /// Returns or sets the detailed description associated with this activity.
        /// </summary>
        public string Description
        {
            get
            {
                // Same fallback as Subject: an occurrence without its own description shows the
                // root's.
                if (_description == null && IsOccurrence)
                    return RecurrenceRoot._description;


                return _description;
            }
            set
            {
                if (value != _description)
                {
                    object oldValue = _description;

                    _description = value;

                    InternalNotifyPropertyChanged(DescriptionPropertyName, oldValue, _description);

                    OnPropertyChanged(DescriptionPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns or sets the start of the activity.
        /// </summary>
        public DateTime Start
        {
            get 
            {
                return DateTimeRange.CopyDateTime( this._start );
            }

            set
            {
                DateTime adjustedValue = DateTimeRange.CopyDateTime( value );

                // The current _end is passed as the "old end" so the times notification can report
                // the range as it was before this change.
                this.SetStart(adjustedValue, this._end);
            }
        }

        /// <summary>
        /// Works together with SetEnd: if the new start passes the end, SetEnd moves the end to the
        /// same instant, and that nested call sends the times notification, so this call skips it
        /// to avoid reporting twice. Example: start 9:00 and end 10:00, set start to 11:00; _start
        /// becomes 11:00, 11:00 &gt; 10:00 so SetEnd(11:00, 9:00) runs, sets _end to 11:00, reports
        /// 9:00–10:00 → 11:00–11:00 and raises End; back here the times report is skipped and Start
        /// is raised.
        /// </summary>
        private void SetStart(DateTime value, DateTime oldEnd)
        {
            if (!DateTimeRange.DateTimeEquals(value, this._start))
            {
                // An unmodified occurrence is handled entirely by
                // OnTimePropertyChangeForOccurrence, which gets no data-source times notification
                // and no PropertyChanged.
                if (this.OnTimePropertyChangeForOccurrence(value, StartPropertyName))
                    return;

                DateTime oldStart = this._start;

                this._start = value;

                bool changedOppositeEnd = false;
                // Only a start strictly later than the end moves the end; an equal start and end,
                // a zero-length activity, is kept.
                if ( value > this._end )
                {
                    changedOppositeEnd = true;
                    this.SetEnd( this._start, oldStart );
                }

                if ( !changedOppositeEnd )
                    this.InternalNotifyTimesChanged(oldStart, oldEnd, this._start, this._end);

                this.InternalNotifyPropertyChanged(StartPropertyName, oldStart, this._start);

                this.OnPropertyChanged(StartPropertyName);
            }
        }

        /// <summary>
        /// For an all-day activity this is midnight at the start of Start's date; otherwise Start
        /// unchanged.
        /// </summary>
        internal DateTime StartResolved { get { return AdjustStartForIsAllDay(this.Start, this.IsAllDay); } }

        /// <summary>
        /// Returns or sets the end of the activity.
        /// </summary>
        public DateTime End
        {
            get 
            {
                return DateTimeRange.CopyDateTime( this._end ); 
            }

            set
            {
                DateTime adjustedValue = DateTimeRange.CopyDateTime( value );

                this.SetEnd(adjustedValue, this._start);
            }
        }

        /// <summary>
        /// Mirror of SetStart: an end earlier than the start pulls the start back to it through
        /// SetStart, which then sends the times notification instead of this call.
        /// </summary>
        private void SetEnd(DateTime value, DateTime oldStart)
        {
            if (!DateTimeRange.DateTimeEquals(value, this._end))
            {
                if (this.OnTimePropertyChangeForOccurrence(value, EndPropertyName))
                    return;

                DateTime oldEnd = this._end;

                this._end = value;

                bool changedOppositeStart = false;
                // Only an end strictly earlier than the start moves the start, so zero-length
                // ranges remain possible.
                if ( value < this._start )
                {
                    changedOppositeStart = true;
                    this.SetStart( this._end, oldEnd );
                }

                if ( !changedOppositeStart )
                    this.InternalNotifyTimesChanged(oldStart, oldEnd, this._start, this._end);

                this.InternalNotifyPropertyChanged(EndPropertyName, oldEnd, this._end);

                this.OnPropertyChanged(EndPropertyName);
            }
        }

        /// <summary>
        /// For an all-day activity this is midnight after End's date: an End of 17:00 on day D
        /// gives 00:00 on day D+1.
        /// </summary>
        internal DateTime EndResolved { get { return AdjustEndForIsAllDay(this.End, this.IsAllDay); } }

        /// <summary>
        /// Duration uses the raw times and DurationResolved the all-day-adjusted ones; an all-day
        /// activity stored as 9:00–17:00 on one day has Duration 8 hours and DurationResolved 24
        /// hours.
        /// </summary>
        internal TimeSpan Duration { get { return this.End - this.Start; } }
        internal TimeSpan DurationResolved { get { return this.EndResolved - this.StartResolved; } }

        /// <summary>
        /// Returns the original start of the occurrence in the local timezone 
        /// before it was moved to a different start time.
        /// </summary>
        public DateTime OriginalStart
        {
            get { return DateTimeRange.CopyDateTime( this._originalStart ); }
            internal set
            {
                // Changes to OriginalStart raise the hook and PropertyChanged but are not reported
                // to the data source as a time change.
                if (!DateTimeRange.DateTimeEquals(value, this._originalStart))
                {
                    DateTime oldValue = this._originalStart;

                    this._originalStart = DateTimeRange.CopyDateTime( value );

                    this.InternalNotifyPropertyChanged(OriginalStartPropertyName, oldValue, this._originalStart);

                    this.OnPropertyChanged(OriginalStartPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the iCalendar recurrence Rule of this activity.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If an activity is non-null and has a non-null value in this property, 
        /// then it is considered a recurring activity whose instances are specified
        /// in the specified Rule.  If this property in a recurring activity is set to
        /// null, then the activity will be converted to be a non-recurring activity.
        /// </para>
        /// </remarks>
        public string Recurrence 
        {
            get { return this._recurrence; }
            set
            {
                if (value != this._recurrence)
                {
                    // Only root or standalone activities may change their rule; occurrences throw
                    // for any actual change.
                    if (this.IsOccurrence)
                        throw Utils.CreateException("ActivityBase_Exception_CannotModifyOccurrenceProperty",
                            ActivityBase.RecurrencePropertyName, this.GetType().Name);

                    // Dropping the parsed rule makes InternalRecurrence re-parse the new string on
                    // its next read.
                    this._internalRecurrence = null;

                    this.SetRecurrenceHelper(value, true);
                }
            }
        }

        /// <summary>
        /// With validate true the string is parsed first and the parse error's exception is thrown
        /// before anything is stored, so an invalid rule leaves the old value in place; with
        /// validate false the string is stored as given.
        /// </summary>
        internal void SetRecurrenceHelper(string value, bool validate)
        {
            if (validate)
            {
                DateRecurrenceParseError parseError;
                DateRecurrence.FromICalendarString(value, out parseError);

                if (parseError != null)
                    throw parseError.Exception;
            }

            string oldValue = this._recurrence;

            this._recurrence = value;

            this.InternalNotifyPropertyChanged(ActivityBase.RecurrencePropertyName, oldValue, this._recurrence);

            this.OnPropertyChanged(ActivityBase.RecurrencePropertyName);
        }

        /// <summary>
        /// Parses the rule string on first use and caches the result; an empty or null rule gives
        /// null, and parse errors are not reported here.
        /// </summary>
        internal DateRecurrence InternalRecurrence
        {
            get
            {
                if (this._internalRecurrence == null)
                {
                    if (string.IsNullOrEmpty(this._recurrence))
                        return null;

                    DateRecurrenceParseError parseError;
                    // Any parse error is dropped; if parsing returns null, the cache stays empty
                    // and the next read parses again.
                    this._internalRecurrence = DateRecurrence.FromICalendarString(this._recurrence, out parseError);
                }

                return this._internalRecurrence;
            }
        }

        /// <summary>
        /// Returns the recurring activity from which this occurrence or variance was created or null 
        /// if this activity is not an occurrence or variance.
        /// </summary>
        public ActivityBase RecurrenceRoot
        {
            get 
            {
                // Resolves the root lazily by id through the data source; a null result is not
                // cached, so the lookup repeats until it succeeds.
                if ( this._recurrenceRoot == null )
                {
                    if ( this._dataSource == null || string.IsNullOrEmpty( this._recurrenceId ))
                        return null;

                    this._recurrenceRoot = this._dataSource.GetRecurrenceRoot( this._recurrenceId );
                }

                return this._recurrenceRoot; 
            }

            internal set
            {
                if ( value != this._recurrenceRoot )
                {
                    // The id is rebuilt from the new root, so _recurrenceId and _recurrenceRoot
                    // always name the same activity after this setter; a null root leaves the id
                    // null.
                    this._recurrenceId = null;

                    ActivityBase oldRecurrenceRoot = this._recurrenceRoot;

                    this._recurrenceRoot = value;

                    if (this._recurrenceRoot != null)
                    {
                        this._recurrenceId = this._recurrenceRoot.Id;
                    }

                    this.InternalNotifyPropertyChanged(ActivityBase.RecurrenceRootPropertyName, oldRecurrenceRoot, this._recurrenceRoot);

                    this.OnPropertyChanged(ActivityBase.RecurrenceRootPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the identifier of the <see cref="RecurrenceRoot"/> if this activity is an occurrence or variance of a recurring activity.
        /// </summary>
        public string RecurrenceId
        {
            get
            {
                return this._recurrenceId;
            }
            internal set
            {
                if (value != this._recurrenceId)
                {
                    string oldRecurrenceId = this._recurrenceId;

                    // Setting a new id discards the cached root so the getter resolves it again;
                    // until RecurrenceRoot is read, IsOccurrence, which checks the field, reports
                    // false.
                    this._recurrenceId = value;

                    // reset the member variable
                    this._recurrenceRoot = null;

                    this.InternalNotifyPropertyChanged(ActivityBase.RecurrenceIdPropertyName, oldRecurrenceId, this._recurrenceId);

                    this.OnPropertyChanged(ActivityBase.RecurrenceIdPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns a boolean representing whether or not this activity
        /// has been configured to recur over multiple occurrences.
        /// </summary>
        public bool IsRecurrenceRoot { get { return !string.IsNullOrEmpty(this.Recurrence); } }

        /// <summary>
        /// True for a generated occurrence that has no data object of its own: attached to a data
        /// source, root field set and no variance creation pending.
        /// </summary>
        internal bool IsNonModifiedOccurrence
        {
            get
            {
                if (this.IsVarianceCreationPending)
                    return false;

                if (this._dataSource == null)
                    return false;

                if (this._recurrenceRoot == null)
                    return false;

                return this.DataObject == null;
            }
        }

        /// <summary>
        /// Reads the _recurrenceRoot field rather than the RecurrenceRoot property, so it never
        /// triggers a lookup by _recurrenceId.
        /// </summary>
        internal bool IsOccurrence
        {
            get
            {
                return this._dataSource != null && this._recurrenceRoot != null;
            }
        }

        /// <summary>
        /// An occurrence that carries its own data object, or one whose variance creation is
        /// pending; unlike IsOccurrence this reads the RecurrenceRoot property and may trigger a
        /// lookup.
        /// </summary>
        internal bool IsVariance
        {
            get
            {
                if (this.IsVarianceCreationPending)
                    return true;

                if (this._dataSource == null)
                    return false;

                if (this.RecurrenceRoot == null)
                    return false;

                return this.DataObject != null;
            }
        }

        /// <summary>
        /// Returns a boolean representing whether or not this activity has been removed from its
        /// parent activity's recurrence.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// <b>IsRemoved</b> property is set to <b>True</b> when one or more occurrences 
        /// is excluded from a recurring activity.
        /// </para>
        /// </remarks>
        public bool IsRemoved
        {
            get 
            {
                // An unmodified occurrence always reports false, whatever _isRemoved holds.
                if (this.IsNonModifiedOccurrence)
                    return false;

                return this._isRemoved; 
            }
            internal set
            {
                if ( value != this._isRemoved )
                {
                    bool oldValue = this._isRemoved;
                    this._isRemoved = value;

                    this.InternalNotifyPropertyChanged(ActivityBase.IsRemovedPropertyName, oldValue, this._isRemoved);

                    this.OnPropertyChanged(ActivityBase.IsRemovedPropertyName);
                }
            }
        }

        /// <summary>
        /// Returns or sets whether this activity should be treated as an all-day event.
        /// </summary>
        public bool IsAllDay
        {
            get 
            {
                // An occurrence with no explicit flag reads its root's IsAllDay.
                if (!this._isAllDay.HasValue && this.IsOccurrence)
                {
                    return this._recurrenceRoot.IsAllDay;
                }

                return this._isAllDay.HasValue && this._isAllDay.Value;
            }
            set
            {
                // The comparison uses the effective value, which may be inherited; once stored,
                // the explicit value stops the occurrence from inheriting.
                bool oldValue = this.IsAllDay;

                if (value != oldValue)
                {
                    this._isAllDay = value;
                    
                    // Unmodified occurrences raise only the hook; other activities first report
                    // their all-day-adjusted time range to the data source, then the hook, and
                    // PropertyChanged is raised in both cases.
                    if (! this.OnIsAllDayPropertyChangeForOccurrence(oldValue, value ))
                    {
                        this.InternalNotifyIsAllDayChanged( value );

                        this.InternalNotifyPropertyChanged(ActivityBase.IsAllDayPropertyName, oldValue, this._isAllDay);
                    }

                    this.OnPropertyChanged(ActivityBase.IsAllDayPropertyName);
                }
            }
        }

        /// <summary>
        /// Reads only this activity's own flag, with no fallback to the recurrence root, and treats
        /// "not set" as false.
        /// </summary>
        internal bool IsAllDayResolved { get { return this._isAllDay.HasValue && this._isAllDay.Value; } }

        /// <summary>
        /// While true, IsVariance reports true and IsNonModifiedOccurrence reports false.
        /// </summary>
        internal bool IsVarianceCreationPending { get; set; }

        #region Properties

        internal ScheduleDataSource DataSource { get { return this._dataSource; } }

        internal Brush BackgroundBrush
        {
            get
            {
                if ( this._dataSource == null )
                    return null;

                // The brush is chosen by the color scheme for the effective Resource; without a
                // data source there is no brush.
                return this._dataSource.ColorSchemeManager.GetBackgroundBrush( this.Resource, false );
            }
        }

        /// <summary>
        /// Falls back in order: the resource's background brush, then defaultValue, then the shared
        /// unassigned brush, so the result is never null unless that shared brush is.
        /// </summary>
        internal Brush GetBackgroundBrush(Brush defaultValue)
        {
            Brush brush = this.BackgroundBrush;

            if (brush != null)
                return brush;

            if (defaultValue != null)
                return defaultValue;

            return ColorSchemeManager._unassignedBackgroundBrush;
        }

        [Obsolete("Remove this property and use the 'GetTextBrush' method instead.")]
        internal Brush TextBrush
        {
            get
            {
                if (this._dataSource == null)
                    return null;

                return this._dataSource.ColorSchemeManager.GetTextBrush(this.Resource, false, false);
            }
        }

        /// <summary>
        /// Same lookup as TextBrush, with darken passed through; null when there is no data source.
        /// </summary>
        internal Brush GetTextBrush(bool darken)
        {
            return this._dataSource == null
                ? null
                : this._dataSource.ColorSchemeManager.GetTextBrush(this.Resource, darken, false);
        }
        #endregion // Properties

        #region Methods

        #region Private Instance Methods

        /// <summary>
        /// Returns false to let the normal setter path run; otherwise it writes the field itself,
        /// clamps the opposite end in the same way SetStart and SetEnd do, raises only the hook and
        /// returns true. For a property name other than Start or End, oldValue stays equal to
        /// value.
        /// </summary>
        internal bool OnTimePropertyChangeForOccurrence(DateTime value, string propertyName)
        {
            if (!this.IsNonModifiedOccurrence)
                return false;

            DateTime oldValue = value;
            switch (propertyName)
            {
                case ActivityBase.StartPropertyName:
                    oldValue = this._start;
                    this._start = value;
                    if (this._end < value)
                    {
                        this._end = value;
                    }
                    break;
                case ActivityBase.EndPropertyName:
                    oldValue = this._end;
                    this._end = value;
                    if (this._start > value)
                    {
                        this._start = value;
                    }
                    break;
            }

            this.InternalNotifyPropertyChanged(propertyName, oldValue, value);
            
            return true;
        }

        /// <summary>
        /// Returns true after raising only the hook for an unmodified occurrence, telling the
        /// IsAllDay setter to skip the data-source notification.
        /// </summary>
        internal bool OnIsAllDayPropertyChangeForOccurrence(bool oldValue, bool newValue)
        {
            if (!this.IsNonModifiedOccurrence)
                return false;

            this.InternalNotifyPropertyChanged(ActivityBase.IsAllDayPropertyName, oldValue, newValue);

            return true;
        }

        /// <summary>
        /// Called only when the flag actually changed, so the old flag is taken as the opposite of
        /// newValue. The stored times do not move; the data source is told the range they cover
        /// before and after. Example: 9:00–17:00 on day D turning all-day reports 9:00–17:00 D →
        /// 00:00 D to 00:00 D+1, with the final true marking an all-day change.
        /// </summary>
        private void InternalNotifyIsAllDayChanged(bool newValue)
        {
            if (this.DataSource != null)
            {
                bool oldValue = !newValue;

                DateTime oldStart = this.Start;
                DateTime oldEnd = this.End;

                DateTime oldStartAdjusted = AdjustStartForIsAllDay(oldStart, oldValue);
                DateTime newStartAdjusted = AdjustStartForIsAllDay(oldStart, newValue);

                DateTime oldEndAdjusted = AdjustEndForIsAllDay(oldEnd, oldValue);
                DateTime newEndAdjusted = AdjustEndForIsAllDay(oldEnd, newValue);

                this.DataSource.OnActivityTimesChanged(this, oldStartAdjusted, oldEndAdjusted, newStartAdjusted, newEndAdjusted, true);
            }
        }

        private void InternalNotifyTimesChanged(DateTime oldStart, DateTime oldEnd, DateTime newStart, DateTime newEnd)
        {
            // The data source is told about the new times only if it exists and
            // InternalNotifyPropertyChanging returns true for this activity.
            if ( this.DataSource != null && this.DataSource.InternalNotifyPropertyChanging( this, null, null, null ) )
            {
                this.DataSource.OnActivityTimesChanged(this, oldStart, oldEnd, newStart, newEnd, false);
            }
        }

        private void InternalNotifyResourceChanged(string oldResourceId, string newResourceId)
        {
            if ( this.DataSource != null )
            {
                this.DataSource.OnActivityResourceChanged(this, oldResourceId, newResourceId);
            }
        }

        /// <summary>
        /// Empty here; derived classes override it. Setters call it after the field holds the new
        /// value, passing the old and new values.
        /// </summary>
        internal virtual void InternalNotifyPropertyChanged(string propertyName, object oldValue, object newValue, bool raiseEvent = true)
        {
        }

        #endregion // Private Instance Methods

        #region Protected Instance Methods
        /// <summary>
        /// Raises the 'PropertyChanged' notification.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
        }
        #endregion // Protected Instance Methods

        #region Internal Instance Methods

        /// <summary>
        /// A plain assignment with no notification; passing null, as Destroy does, makes
        /// IsOccurrence false and Resource return null.
        /// </summary>
        internal void InitDataSource(ScheduleDataSource value)
        {
            this._dataSource = value;
        }

        /// <summary>
        /// Reads the raw fields, so no root fallback applies, an unset all-day flag comes back as
        /// null, and an unknown name returns null.
        /// </summary>
        internal static object GetPropertyValue( ActivityBase activity, string propertyName )
        {
            object propertyValue = null;
            switch (propertyName)
            {
                case ActivityBase.IdPropertyName:
                    propertyValue = activity._id;
                    break;
                case ActivityBase.StartPropertyName:
                    propertyValue = activity._start;
                    break;
                case ActivityBase.EndPropertyName:
                    propertyValue = activity._end;
                    break;
                case ActivityBase.SubjectPropertyName:
                    propertyValue = activity._subject;
                    break;
                case ActivityBase.DescriptionPropertyName:
                    propertyValue = activity._description;
                    break;
                case ActivityBase.RecurrencePropertyName:
                    propertyValue = activity._recurrence;
                    break;
                case ActivityBase.RecurrenceRootPropertyName:
                    propertyValue = activity._recurrenceRoot;
                    break;
                case ActivityBase.ResourceIdPropertyName:
                    propertyValue = activity._resourceId;
                    break;
                case ActivityBase.ResourcePropertyName:
                    propertyValue = activity._resource;
                    break;
                case ActivityBase.RecurrenceIdPropertyName:
                    propertyValue = activity._recurrenceId;
                    break;
                case ActivityBase.OriginalStartPropertyName:
                    propertyValue = activity._originalStart;
                    break;
                case ActivityBase.IsRemovedPropertyName:
                    propertyValue = activity._isRemoved;
                    break;
                case ActivityBase.IsAllDayPropertyName:
                    propertyValue = activity._isAllDay;
                    break;
            }

            return propertyValue;
        }
        #endregion // Internal Instance Methods

        #region Public Instance Methods

        #region Initialize Members

        /// <summary>
        /// Initializes the member variables of this object to the 
        /// values of the specified <see cref="ActivityBase"/>.
        /// </summary>
        /// <param name="activity">The <see cref="ActivityBase"/> whose member variables should be copied to this object.</param>
        internal void InitializeFrom(ActivityBase activity)
        {
            // Id, resource id, times and subject go through the public setters, so their checks
            // and notifications run on this object; the recurrence fields are copied directly,
            // skipping rule validation and the occurrence check.
            base.InitializeFrom(activity);

            this.Id = activity._id;
            this.ResourceId = activity._resourceId;
            // Start is set before End; if the copied start passes this object's current end,
            // SetStart first moves the end, and the End assignment then sets the copied value.
            this.Start = activity._start;
            this.End = activity._end;
            this.Subject = activity._subject;

            this._recurrence = activity._recurrence;
            this._recurrenceRoot = activity._recurrenceRoot;
        }

        /// <summary>
        /// Clones this activity object.
        /// </summary>
        /// <returns>A copy of this instance.</returns>
        internal virtual ActivityBase Clone()
        {
            // The copy gets no data source, so it is never an occurrence even when the recurrence
            // root was copied.
            ActivityBase newActivity = new ActivityBase();
            newActivity.InitializeFrom(this);

            return newActivity;
        }
        #endregion // Initialize Members

        /// <summary>
        /// Lists each calendar date from Start's date through the end returned by
        /// DateUtils.AdjustEndForRangeComparison; Start's date is always included, even when that
        /// end comes before it.
        /// </summary>
        internal List<DateTime> GetIntersectingDates()
        {
            List<DateTime> intersecting = new List<DateTime>();

            DateTime start = this.Start.Date;

            DateTime end = DateUtils.AdjustEndForRangeComparison(start, this.End);
            DateTime date = start;
            intersecting.Add(date);
            date = date.AddDays(1);

            while (date <= end)
            {
                intersecting.Add(date);
                date = date.AddDays(1);
                if (date > end) break;
            }

            return intersecting;
        }

        internal bool IsSameAs(ActivityBase activity)
        {
            if (activity == null)
                return false;

            // Two unmodified occurrences are the same when they come from the same root object and
            // share an OriginalStart; any other pair must be the same instance.
            if (activity.IsNonModifiedOccurrence && this.IsNonModifiedOccurrence)
            {
                if ( ReferenceEquals(activity.RecurrenceRoot, this.RecurrenceRoot) &&
                    activity.OriginalStart == this.OriginalStart)
                {
                    return true;
                }
            }

            return ReferenceEquals(this, activity);
        }
        #endregion // Public Instance Methods

        #endregion // Methods

        #region Static Methods

        /// <summary>
        /// An all-day start is cut to midnight of its date; a timed start is returned unchanged.
        /// </summary>
        internal static DateTime AdjustStartForIsAllDay(DateTime start, bool isAllDay)
        {
            return isAllDay ? start.Date : start;
        }

        /// <summary>
        /// An all-day end becomes midnight after its date, so an end already at 00:00 on day D+1
        /// becomes 00:00 on day D+2.
        /// </summary>
        internal static DateTime AdjustEndForIsAllDay(DateTime end, bool isAllDay)
        {
            return isAllDay ? end.Date.AddDays(1) : end;
        }

        #endregion // Static Methods

        /// <summary>
        /// Writes a raw field with no notification or validation; an unknown name does nothing, and
        /// a value of the wrong type makes the cast throw, including null for IsAllDay, IsRemoved,
        /// Start, OriginalStart and End.
        /// </summary>
        internal virtual void SetMemberVariable(string propertyName, object value)
        {
            switch (propertyName)
            {
                case ActivityBase.IdPropertyName:
                    this._id = (string)value;
                    break;
                case ActivityBase.RecurrenceIdPropertyName:
                    this._recurrenceId = (string)value;
                    break;
                case ActivityBase.ResourceIdPropertyName:
                    this._resourceId = (string)value;
                    break;
                case ActivityBase.RecurrencePropertyName:
                    this._recurrence = (string)value;
                    break;
                case ActivityBase.SubjectPropertyName:
                    this._subject = (string)value;
                    break;
                case ActivityBase.DescriptionPropertyName:
                    this._description = (string)value;
                    break;
                case ActivityBase.IsAllDayPropertyName:
                    this._isAllDay = (bool)value;
                    break;
                case ActivityBase.IsRemovedPropertyName:
                    this._isRemoved = (bool)value;
                    break;
                case ActivityBase.StartPropertyName:
                    this._start = (DateTime)value;
                    break;
                case ActivityBase.OriginalStartPropertyName:
                    this._originalStart = (DateTime)value;
                    break;
                case ActivityBase.EndPropertyName:
                    this._end = (DateTime)value;
                    break;
                case ActivityBase.RecurrenceRootPropertyName:
                    this._recurrenceRoot = (ActivityBase)value;
                    break;
                case ActivityBase.ResourcePropertyName:
                    this._resource = (ScheduleResource)value;
                    break;
            }
        }

        /// <summary>
        /// Loads a flag without notifications: a null IsRemoved is stored as false, while a null
        /// IsAllDay is kept as "not set".
        /// </summary>
        internal void InitializePropertyValue(string propName, bool? value)
        {
            switch (propName)
            {
                case IsRemovedPropertyName:
                    this._isRemoved = value.HasValue && value.Value;
                    break;

                case IsAllDayPropertyName:
                    this._isAllDay = value;
                    break;
            }
        }

        /// <summary>
        /// Loads a time field without notifications, clamping or data-source updates, so start and
        /// end are stored exactly as given.
        /// </summary>
        internal void InitializePropertyValue(string propName, DateTime value)
        {
            switch (propName)
            {
                case StartPropertyName:
                    this._start = DateTimeRange.CopyDateTime(value);
                    break;

                case EndPropertyName:
                    this._end = DateTimeRange.CopyDateTime(value);
                    break;

                case OriginalStartPropertyName:
                    this._originalStart = DateTimeRange.CopyDateTime(value);
                    break;
            }
        }

        /// <summary>
        /// Loads a string field without notifications; the Recurrence case skips validation and
        /// leaves any cached parsed rule in place.
        /// </summary>
        internal void InitializePropertyValue(string propName, string value)
        {
            switch (propName)
            {
                case IdPropertyName:
                    this._id = value;
                    break;

                case ResourceIdPropertyName:
                    this._resourceId = value;
                    break;

                case RecurrenceIdPropertyName:
                    this._recurrenceId = value;
                    break;

                case SubjectPropertyName:
                    this._subject = value;
                    break;

                case DescriptionPropertyName:
                    this._description = value;
                    break;

                case RecurrencePropertyName:
                    this._recurrence = value;
                    break;
            }
        }

        protected internal override void Destroy()
        {
            base.Destroy();
            // Detaching the data source after base cleanup turns off occurrence behaviour,
            // resource lookup and brushes.
            this.InitDataSource(null);
        }

        /// <summary>
        /// The interface view reports the all-day-adjusted times, this activity as its own data
        /// object and the effective resource id, which may be inherited from the root.
        /// </summary>
        DateTime IActivityDataObject.Start { get { return this.StartResolved; } }
        DateTime IActivityDataObject.End { get { return this.EndResolved; } }
        object IActivityDataObject.DataObject { get { return this; } }
        string IActivityDataObject.ResourceId { get { return this.ResourceId; } }
    }
}
