using System;
using System.Collections.Generic;
using System.Text;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// The <see cref="ScheduleDayOfWeekSettings"/> of each day of the week. A day without settings
    /// takes them from a more general level, and finally from <see cref="DefaultSettings"/>.
    /// </summary>
    public class ScheduleDaysOfWeekSettings
    {
        #region Members

        private static ScheduleDaysOfWeekSettings _defaultSettings;

        private readonly ScheduleDayOfWeekSettings[] _settings = new ScheduleDayOfWeekSettings[7];
        private Action<DayOfWeek, string> _propChangedCallback;

        #endregion //Members

        #region Constructors

        public ScheduleDaysOfWeekSettings()
        {
        }

        internal ScheduleDaysOfWeekSettings(Action<DayOfWeek, string> propChangedCallback)
        {
            _propChangedCallback = propChangedCallback;
        }

        #endregion //Constructors

        #region Properties

        /// <summary>
        /// Gets the settings of the specified day of week, creating empty ones on first access.
        /// </summary>
        public ScheduleDayOfWeekSettings this[DayOfWeek dayOfWeek]
        {
            get
            {
                ScheduleDayOfWeekSettings settings = _settings[(int)dayOfWeek];

                if (settings == null)
                {
                    settings = new ScheduleDayOfWeekSettings();
                    settings.DayOfWeek = dayOfWeek;
                    this.SetSettings(settings);
                }

                return settings;
            }
        }

        /// <summary>
        /// Monday to Friday are workdays, Saturday and Sunday are not; every day's working hours
        /// are 8:00 to 17:00.
        /// </summary>
        internal static ScheduleDaysOfWeekSettings DefaultSettings
        {
            get
            {
                if (_defaultSettings == null)
                {
                    ScheduleDaysOfWeekSettings defaults = new ScheduleDaysOfWeekSettings();

                    foreach (DayOfWeek day in DateUtils.DaysOfWeek)
                    {
                        ScheduleDayOfWeekSettings settings = defaults[day];
                        settings.IsWorkday = day != DayOfWeek.Saturday && day != DayOfWeek.Sunday;
                        settings.WorkingHours.Add(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
                    }

                    _defaultSettings = defaults;
                }

                return _defaultSettings;
            }
        }

        #endregion //Properties

        #region Methods

        internal bool HasSettings(DayOfWeek dayOfWeek)
        {
            return _settings[(int)dayOfWeek] != null;
        }

        internal void InitPropChangedCallback(Action<DayOfWeek, string> value)
        {
            _propChangedCallback = value;
        }

        /// <summary>
        /// The settings that apply to a day, from the most specific to the most general: the
        /// specific settings (when given), the day's settings in daysOfWeekSettings (when it has
        /// them) and the day's <see cref="DefaultSettings"/>.
        /// </summary>
        internal static IEnumerable<ScheduleDayOfWeekSettings> GetDayOfWeekSettings(DayOfWeek dayOfWeek, ScheduleDayOfWeekSettings specificSettings, ScheduleDaysOfWeekSettings daysOfWeekSettings)
        {
            if (specificSettings != null)
                yield return specificSettings;

            if (daysOfWeekSettings != null && daysOfWeekSettings.HasSettings(dayOfWeek))
                yield return daysOfWeekSettings[dayOfWeek];

            yield return DefaultSettings[dayOfWeek];
        }

        internal void Serialize(StringBuilder sb)
        {
            foreach (ScheduleDayOfWeekSettings settings in _settings)
            {
                if (settings != null)
                    settings.Serialize(sb);
            }
        }

        /// <summary>
        /// Replaces the settings of every day with those in the string: each day in the tag of
        /// its name, as <see cref="Serialize"/> writes it.
        /// </summary>
        internal void Deserialize(string value)
        {
            for (int i = 0; i < _settings.Length; i++)
            {
                if (_settings[i] != null)
                {
                    _settings[i].InitPropChangedCallback(null);
                    _settings[i] = null;
                }
            }

            foreach (DayOfWeek day in DateUtils.DaysOfWeek)
            {
                string tagContent = Utils.ParseTagContent(ScheduleDayOfWeekSettings.ToString(day), value);

                if (tagContent == null)
                    continue;

                ScheduleDayOfWeekSettings settings = new ScheduleDayOfWeekSettings();
                settings.DayOfWeek = day;
                settings.Deserialize(tagContent);
                this.SetSettings(settings);
            }
        }

        private void SetSettings(ScheduleDayOfWeekSettings settings)
        {
            _settings[(int)settings.DayOfWeek] = settings;
            settings.InitPropChangedCallback(this.OnDayOfWeekSettingsPropertyChanged);
        }

        private void OnDayOfWeekSettingsPropertyChanged(DayOfWeek dayOfWeek, string propertyName)
        {
            if (_propChangedCallback != null)
                _propChangedCallback(dayOfWeek, propertyName);
        }

        #endregion //Methods
    }
}
