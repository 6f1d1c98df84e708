/*
 * Holds one weekday's settings: an optional workday flag and a working-hours collection. Any
 * change to either is reported through a single callback that receives this day and the property
 * name. The owner wires that callback with InitPropChangedCallback and clears it with Destroy.
 * Serialize writes tag-wrapped text named after the day, and writes nothing when neither setting
 * holds a value. Deserialize clears both settings and rebuilds them from the IsWorkday and
 * WorkingHours tags.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// Settings that are applied per day of week.
    /// </summary>
    public class ScheduleDayOfWeekSettings
    {
        #region Members
        /// <summary>
        /// The array is ordered Sunday through Saturday, matching the numeric values of the
        /// DayOfWeek enum.
        /// </summary>
        internal readonly static string[] DayOfWeekNames = new string[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"
        };

        /// <summary>
        /// Null until InitPropChangedCallback is called; while it is null, notifications are
        /// dropped.
        /// </summary>
        private Action<DayOfWeek, string> _propChangedCallback;
        /// <summary>
        /// Null means unset, which is separate from an explicit false.
        /// </summary>
        private bool? _isWorkday;
        private WorkingHoursCollection _workingHours;
        #endregion //Members

        #region Constructor
        public ScheduleDayOfWeekSettings()
            : base()
        {
            this.DayOfWeek = DayOfWeek.Sunday;
        }
        #endregion //Constructor

        #region Properties

        #region Public Properties

        #region DayOfWeek

        /// <summary>
        /// Gets the day of week that the settings apply to.
        /// </summary>
        public DayOfWeek DayOfWeek
        {
            get;
            internal set;
        }

        #endregion //DayOfWeek

        #region DayOfWeekName

        /// <summary>
        /// Gets the name of the day of week.
        /// </summary>
        internal string DayOfWeekName
        {
            get
            {
                return ScheduleDayOfWeekSettings.ToString( this.DayOfWeek );
            }
        }

        #endregion //DayOfWeekName

        #region IsWorkday

        /// <summary>
        /// Gets or sets a value indicating whether this is a work day.
        /// </summary>
        public bool? IsWorkday
        {
            get { return _isWorkday; }
            set
            {
                // Raises a notification only on a real change; changing null to false counts as a
                // change.
                if ( value != _isWorkday )
                {
                    _isWorkday = value;
                    this.NotifyPropertyChanged( "IsWorkday" );
                }
            }
        }

        #endregion //IsWorkday

        #region WorkingHours

        public WorkingHoursCollection WorkingHours
        {
            get
            {
                // The collection is created on first read and wired to OnWorkingHoursChanged, so
                // after any read HasWorkingHours is true even if the collection is empty.
                if ( _workingHours == null )
                    _workingHours = new WorkingHoursCollection( this.OnWorkingHoursChanged );

                return _workingHours;
            }
            set
            {
                // The old collection is unhooked so its changes no longer notify this instance.
                // Assigning null lets the getter create a fresh collection on the next read.
                if ( _workingHours != null )
                    _workingHours.InitCollectionChangedCallback( null );

                _workingHours = value;

                if ( _workingHours != null )
                    _workingHours.InitCollectionChangedCallback( this.OnWorkingHoursChanged );
            }
        }

        internal bool HasWorkingHours
        {
            get
            {
                // Reads the field directly so that the check does not trigger lazy creation.
                return _workingHours != null;
            }
        }
        #endregion //WorkingHours

        #endregion //Public Properties

        #endregion //Properties

        #region Methods

        #region Public Methods
        public override string ToString()
        {
            return this.DayOfWeekName;
        }
        #endregion //Public Methods

        #region Private Methods

        private void OnWorkingHoursChanged( NotifyCollectionChangedAction action )
        {
            // Every kind of collection change is reported as one "WorkingHours" property change;
            // the action is not passed on.
            this.NotifyPropertyChanged( "WorkingHours" );
        }

        private void NotifyPropertyChanged( string propertyName )
        {
            if ( _propChangedCallback != null )
                _propChangedCallback.Invoke( this.DayOfWeek, propertyName );
        }

        /// <summary>
        /// An empty working-hours collection created by the getter does not count as data to
        /// serialize.
        /// </summary>
        private bool ShouldSerialize()
        {
            if ( _isWorkday.HasValue )
                return true;

            if ( _workingHours != null && _workingHours.Count > 0 )
                return true;

            return false;
        }
        #endregion //Private Methods

        #region Internal Methods

        #region TryParseDayOfWeek

        internal static bool TryParseDayOfWeek( string dayOfWeekName, out DayOfWeek dayOfWeek )
        {
            dayOfWeek = DayOfWeek.Sunday;

            // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "1" yields
            // Monday.
            return Enum.TryParse<DayOfWeek>( dayOfWeekName, out dayOfWeek );

        } 
        #endregion //TryParseDayOfWeek

        internal void Serialize( StringBuilder sb )
        {
            #region Preconditions
            if ( false == this.ShouldSerialize() )
                return;
            #endregion //Preconditions

            // Produces, for example,
            // <Monday><IsWorkday>true</IsWorkday><WorkingHours>…</WorkingHours></Monday>, with
            // IsWorkday always written before WorkingHours.
            sb.AppendFormat( "<{0}>", this.DayOfWeekName );

            string tagName = null;

            //IsWorkday
            if ( _isWorkday.HasValue )
            {
                tagName = "IsWorkday";

                sb.AppendFormat( "<{0}>", tagName );

                sb.Append( _isWorkday.Value ? "true" : "false" );

                sb.AppendFormat( "</{0}>", tagName );
            }

            //WorkingHours
            if ( _workingHours != null && _workingHours.Count > 0 )
            {
                tagName = "WorkingHours";

                sb.AppendFormat( "<{0}>", tagName );

                _workingHours.Serialize( sb );

                sb.AppendFormat( "</{0}>", tagName );
            }

            sb.AppendFormat( "</{0}>", this.DayOfWeekName );
        }

        internal void Deserialize( string value )
        {
            string tagContent;

            //Reset all state first.
            _isWorkday = null;
            // The fields are cleared directly, without notifications, so a tag absent from value
            // leaves that setting unset.
            _workingHours = null;

            //IsWorkday
            tagContent = Utils.ParseTagContent( "IsWorkday", value );
            if ( false == string.IsNullOrEmpty( tagContent ) )
            {
                if ( Utils.StringEquals( tagContent, "true", true ) )
                {
                    _isWorkday = true;
                }
                else if ( Utils.StringEquals( tagContent, "false", true ) )
                {
                    _isWorkday = false;
                }
                else
                {
                    // Any text other than "true" or "false" aborts with an exception, after the
                    // earlier reset has already run.
                    throw Utils.CreateException( "ScheduleDayOfWeekSettings_Exception_InvalidValue", tagContent );
                }
            }

            //WorkingHours
            tagContent = Utils.ParseTagContent( "WorkingHours", value );
            if ( false == string.IsNullOrEmpty( tagContent ) )
            {
                var timeRanges = WorkingHoursCollection.Deserialize( tagContent );
                // A collection is created only when at least one range is parsed; otherwise the
                // field stays null.
                if ( timeRanges != null && timeRanges.Length > 0 )
                {
                    _workingHours = new WorkingHoursCollection( this.OnWorkingHoursChanged );

                    foreach ( WorkingHourTimeRange range in timeRanges )
                    {
                        _workingHours.Add( range );
                    }
                }
            }

        }

        internal void InitPropChangedCallback( Action<DayOfWeek, string> value )
        {
            // Only one callback is held, so a new call replaces the previous one.
            _propChangedCallback = value;
        }

        internal void Destroy()
        {
            this.InitPropChangedCallback( null );
        }

        #endregion //Internal Methods

        #region Static

        internal static string ToString( DayOfWeek dayOfWeek )
        {
            // Returns the enum identifier, for example "Monday", which is used as the tag name in
            // Serialize.
            return dayOfWeek.ToString();
        }

        #endregion //Static

        #endregion //Methods
    }
}
