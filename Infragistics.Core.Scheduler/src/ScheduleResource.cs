using System;
using Infragistics.Core;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// A resource, such as a person or a room, that appointments can be assigned to. It has a
    /// colour scheme for its appointments and may have its own workdays and working hours.
    /// </summary>
    public class ScheduleResource : DataBindableItemBase
    {
        #region Members

        private const string IdPropertyName = "Id";
        private const string DisplayNamePropertyName = "DisplayName";
        private const string ColorSchemePropertyName = "ColorScheme";
        private const string DaysOfWeekSettingsPropertyName = "DaysOfWeekSettings";

        private string _id;
        private string _displayName;
        private ScheduleResourceColorScheme? _colorScheme;
        private ScheduleDaysOfWeekSettings _daysOfWeekSettings;
        private ScheduleDataSource _dataSource;

        #endregion //Members

        #region Constructors

        public ScheduleResource()
        {
        }

        public ScheduleResource(string id, string displayName)
        {
            _id = id;
            _displayName = displayName;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Returns or sets the identifier that appointments use to refer to this resource.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set
            {
                if (value != _id)
                {
                    _id = value;
                    this.NotifyPropertyChanged(ScheduleResourceProperty.Id, IdPropertyName, null);
                }
            }
        }

        /// <summary>
        /// Returns or sets the name shown for this resource.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value != _displayName)
                {
                    _displayName = value;
                    this.NotifyPropertyChanged(ScheduleResourceProperty.DisplayName, DisplayNamePropertyName, null);
                }
            }
        }

        /// <summary>
        /// Returns or sets the colours of this resource's appointments. When null, the data source
        /// picks a scheme from the resource's position.
        /// </summary>
        public ScheduleResourceColorScheme? ColorScheme
        {
            get { return _colorScheme; }
            set
            {
                if (value != _colorScheme)
                {
                    _colorScheme = value;
                    this.NotifyPropertyChanged(ScheduleResourceProperty.ColorScheme, ColorSchemePropertyName, null);
                }
            }
        }

        /// <summary>
        /// Returns or sets the resource's own workdays and working hours per day of week. Days it
        /// does not set follow the scheduler's settings.
        /// </summary>
        public ScheduleDaysOfWeekSettings DaysOfWeekSettings
        {
            get { return _daysOfWeekSettings; }
            set
            {
                if (value != _daysOfWeekSettings)
                {
                    this.InitDaysOfWeekSettings(value);
                    this.NotifyPropertyChanged(ScheduleResourceProperty.DaysOfWeekSettings, DaysOfWeekSettingsPropertyName, null);
                }
            }
        }

        internal ScheduleDataSource DataSource { get { return _dataSource; } }

        #endregion //Properties

        #region Methods

        internal void InitDataSource(ScheduleDataSource dataSource)
        {
            _dataSource = dataSource;
        }

        protected internal override void Destroy()
        {
            base.Destroy();
            this.InitDataSource(null);
        }

        #region Property values

        internal object GetPropertyValue(ScheduleResourceProperty property)
        {
            switch (property)
            {
                case ScheduleResourceProperty.Id:
                    return this.Id;
                case ScheduleResourceProperty.DisplayName:
                    return this.DisplayName;
                case ScheduleResourceProperty.ColorScheme:
                    return this.ColorScheme;
                case ScheduleResourceProperty.DaysOfWeekSettings:
                    return this.DaysOfWeekSettings;
            }

            return null;
        }

        /// <summary>
        /// Converts the value to the property's type and sets it. A value that cannot be converted
        /// leaves the property as it was and is reported through exception.
        /// </summary>
        internal void SetPropertyValue(ScheduleResourceProperty property, object value, out Exception exception)
        {
            exception = null;

            try
            {
                object converted = ScheduleDataSource.Convert(property, value);

                switch (property)
                {
                    case ScheduleResourceProperty.Id:
                        this.Id = (string)converted;
                        break;
                    case ScheduleResourceProperty.DisplayName:
                        this.DisplayName = (string)converted;
                        break;
                    case ScheduleResourceProperty.ColorScheme:
                        this.ColorScheme = (ScheduleResourceColorScheme?)converted;
                        break;
                    case ScheduleResourceProperty.DaysOfWeekSettings:
                        this.DaysOfWeekSettings = (ScheduleDaysOfWeekSettings)converted;
                        break;
                }
            }
            catch (Exception e)
            {
                exception = e;
            }
        }

        /// <summary>
        /// Sets a value read from the data object, without notifying anyone.
        /// </summary>
        internal void InitializePropertyValue(ScheduleResourceProperty property, string value)
        {
            switch (property)
            {
                case ScheduleResourceProperty.Id:
                    _id = value;
                    break;
                case ScheduleResourceProperty.DisplayName:
                    _displayName = value;
                    break;
            }
        }

        internal bool InitializeColorSchemePropertyValue(object value, out Exception exception)
        {
            ScheduleResourceColorScheme? colorScheme = Utils.ConvertToColorScheme(value, _dataSource, out exception);

            if (exception != null)
                return false;

            _colorScheme = colorScheme;
            return true;
        }

        internal bool InitializeDaysOfWeekSettingsPropertyValue(object value, out Exception exception)
        {
            exception = null;

            try
            {
                this.InitDaysOfWeekSettings((ScheduleDaysOfWeekSettings)ScheduleDataSource.Convert(ScheduleResourceProperty.DaysOfWeekSettings, value));
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        #endregion //Property values

        #region Workdays and working hours

        /// <summary>
        /// The working hours of the resource on a day of week: none (null) when the day is not
        /// one of its workdays, otherwise those of the most specific settings that have working
        /// hours: the resource's, then controlSettings, then the defaults.
        /// </summary>
        internal WorkingHoursCollection GetResolvedWorkingHours(DayOfWeek dayOfWeek, ScheduleDaysOfWeekSettings controlSettings, out bool isOutOfRange)
        {
            isOutOfRange = !this.IsWorkday(dayOfWeek, controlSettings);

            if (isOutOfRange)
                return null;

            foreach (ScheduleDayOfWeekSettings settings in ScheduleDaysOfWeekSettings.GetDayOfWeekSettings(dayOfWeek, this.GetOwnSettings(dayOfWeek), controlSettings))
            {
                if (settings.HasWorkingHours)
                    return settings.WorkingHours;
            }

            return null;
        }

        /// <summary>
        /// Whether the day of week is a workday of the resource: as its own settings say, else as
        /// controlSettings say, else as the defaults say.
        /// </summary>
        internal bool IsWorkday(DayOfWeek dayOfWeek, ScheduleDaysOfWeekSettings controlSettings)
        {
            foreach (ScheduleDayOfWeekSettings settings in ScheduleDaysOfWeekSettings.GetDayOfWeekSettings(dayOfWeek, this.GetOwnSettings(dayOfWeek), controlSettings))
            {
                if (settings.IsWorkday.HasValue)
                    return settings.IsWorkday.Value;
            }

            return false;
        }

        private ScheduleDayOfWeekSettings GetOwnSettings(DayOfWeek dayOfWeek)
        {
            return _daysOfWeekSettings != null && _daysOfWeekSettings.HasSettings(dayOfWeek) ? _daysOfWeekSettings[dayOfWeek] : null;
        }

        #endregion //Workdays and working hours

        #region Private Methods

        private void InitDaysOfWeekSettings(ScheduleDaysOfWeekSettings settings)
        {
            if (_daysOfWeekSettings != null)
                _daysOfWeekSettings.InitPropChangedCallback(null);

            _daysOfWeekSettings = settings;

            if (_daysOfWeekSettings != null)
                _daysOfWeekSettings.InitPropChangedCallback(this.OnDaysOfWeekSettingsPropertyChanged);
        }

        private void OnDaysOfWeekSettingsPropertyChanged(DayOfWeek dayOfWeek, string propertyName)
        {
            this.NotifyPropertyChanged(ScheduleResourceProperty.DaysOfWeekSettings, DaysOfWeekSettingsPropertyName, dayOfWeek);
        }

        private void NotifyPropertyChanged(ScheduleResourceProperty property, string propertyName, DayOfWeek? dayOfWeek)
        {
            if (_dataSource != null)
                _dataSource.InternalOnResourcePropertyChanged(this, property, dayOfWeek);

            this.OnPropertyChanged(propertyName);
        }

        #endregion //Private Methods

        #endregion //Methods
    }
}
