/*
 * Holds one time slot as a ModelBase under the "timeslot" key: its start and end times and four
 * flags. Each setter stores the value and raises OnPropertyChanged only when it differs, and
 * PropertyChangedOverride then marks the content dirty. GetPropertyValue and SetPropertyValue map
 * the six property-name constants to the typed properties so generic code can read and write them
 * by name, and CreateModelExport copies all six into a TimeSlotModelExport. Nothing in this class
 * ties Start to End or the flags to each other.
 */
using System;

using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal class TimeSlotModel : ModelBase
    {
        internal const string TIMESLOT_MODEL_KEY = "timeslot";
        internal const ModelType TIMESLOT_MODEL_TYPE = ModelType.TimeSlot;

        internal TimeSlotModel()
            : base(ModelType.TimeSlot, TIMESLOT_MODEL_KEY)
        {

        }

        #region Properties

        #region End

        /// <summary>
        /// The name constant is the key used by GetPropertyValue, SetPropertyValue and the change
        /// notification; changing its value changes the name callers must pass.
        /// </summary>
        public const string EndPropertyName = "End";
        /// <summary>
        /// Defaults to DateTime.MinValue until set.
        /// </summary>
        private DateTime _end;
        public DateTime End
        {
            get
            {
                return _end;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as unchanged and raises nothing.
                DateTime old = _end;
                _end = value;
                if (_end != old)
                    this.OnPropertyChanged(EndPropertyName, old, _end);
            }
        }

        #endregion

        #region HasActivity

        public const string HasActivityPropertyName = "HasActivity";
        /// <summary>
        /// False by default, like an unset bool; the setter raises a change only on a real flip.
        /// </summary>
        private bool _hasActivity = false;
        public bool HasActivity
        {
            get
            {
                return _hasActivity;
            }
            set
            {
                bool old = _hasActivity;
                _hasActivity = value;
                if (_hasActivity != old)
                    this.OnPropertyChanged(HasActivityPropertyName, old, _hasActivity);
            }
        }

        #endregion

        #region IsLeadingDay

        /// <summary>
        /// Like the other flags, this is only stored and exported here; nothing in this class
        /// derives it from Start or End.
        /// </summary>
        public const string IsLeadingDayPropertyName = "IsLeadingDay";
        private bool _isLeadingDay = false;
        public bool IsLeadingDay
        {
            get
            {
                return _isLeadingDay;
            }
            set
            {
                bool old = _isLeadingDay;
                _isLeadingDay = value;
                if (_isLeadingDay != old)
                    this.OnPropertyChanged(IsLeadingDayPropertyName, old, _isLeadingDay);
            }
        }

        #endregion

        #region IsToday

        public const string IsTodayPropertyName = "IsToday";
        private bool _isToday = false;
        public bool IsToday
        {
            get
            {
                return _isToday;
            }
            set
            {
                bool old = _isToday;
                _isToday = value;
                if (_isToday != old)
                    this.OnPropertyChanged(IsTodayPropertyName, old, _isToday);
            }
        }

        #endregion

        #region IsTrailingDay

        public const string IsTrailingDayPropertyName = "IsTrailingDay";
        private bool _isTrailingDay = false;
        public bool IsTrailingDay
        {
            get
            {
                return _isTrailingDay;
            }
            set
            {
                bool old = _isTrailingDay;
                _isTrailingDay = value;
                if (_isTrailingDay != old)
                    this.OnPropertyChanged(IsTrailingDayPropertyName, old, _isTrailingDay);
            }
        }

        #endregion

        #region Start

        public const string StartPropertyName = "Start";
        private DateTime _start;
        public DateTime Start
        {
            get
            {
                return _start;
            }
            set
            {
                DateTime old = _start;
                _start = value;
                if (_start != old)
                    this.OnPropertyChanged(StartPropertyName, old, _start);
            }
        }

        #endregion

        #endregion

        #region Base Class Overrides

        #region CreateModelExport

        /// <summary>
        /// A TimeSlotModelExport is made only when the caller passes none; after the base fills the
        /// common fields the cast requires a TimeSlotModelExport or throws InvalidCastException.
        /// The six values are plain copies, as DateTime and bool are value types.
        /// </summary>
        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            if (export == null)
                export = new TimeSlotModelExport();

            export = base.CreateModelExport(export);
            TimeSlotModelExport e = (TimeSlotModelExport)export;
            e.End = End;
            e.HasActivity = HasActivity;
            e.IsLeadingDay = IsLeadingDay;
            e.IsToday = IsToday;
            e.IsTrailingDay = IsTrailingDay;
            e.Start = Start;

            return export;
        }

        #endregion

        #region GetPropertyValue

        /// <summary>
        /// Answers the six slot names with boxed values and hands any other name to the base, so an
        /// unknown name gets whatever the base returns.
        /// </summary>
        internal override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case TimeSlotModel.EndPropertyName:
                    return this.End;
                case TimeSlotModel.HasActivityPropertyName:
                    return this.HasActivity;
                case TimeSlotModel.IsLeadingDayPropertyName:
                    return this.IsLeadingDay;
                case TimeSlotModel.IsTodayPropertyName:
                    return this.IsToday;
                case TimeSlotModel.IsTrailingDayPropertyName:
                    return this.IsTrailingDay;
                case TimeSlotModel.StartPropertyName:
                    return this.Start;
            }

            return base.GetPropertyValue(propertyName);
        }

        #endregion

        #region PropertyChangedOverride

        /// <summary>
        /// Both branches set IsContentDirty, so a change reported under any name, slot or base,
        /// leaves the content dirty after the base has handled it.
        /// </summary>
        protected override void PropertyChangedOverride(string propertyName, object oldValue, object newValue)
        {
            base.PropertyChangedOverride(propertyName, oldValue, newValue);

            switch (propertyName)
            {
                case TimeSlotModel.EndPropertyName:
                case TimeSlotModel.HasActivityPropertyName:
                case TimeSlotModel.IsLeadingDayPropertyName:
                case TimeSlotModel.IsTodayPropertyName:
                case TimeSlotModel.IsTrailingDayPropertyName:
                case TimeSlotModel.StartPropertyName:
                    this.IsContentDirty = true;
                    break;
                default:
                    this.IsContentDirty = true;
                    break;
            }
        }

        #endregion

        #region SetPropertyValue

        /// <summary>
        /// The base sees every name first; the casts then require a boxed DateTime for Start and
        /// End and a boxed bool for each flag, and a null or other type throws.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);

            switch (propertyName)
            {
                case TimeSlotModel.EndPropertyName:
                    // Assigning through the property keeps the setter's rule, so an unchanged
                    // value raises no notification.
                    this.End = (DateTime)value;
                    break;
                case TimeSlotModel.HasActivityPropertyName:
                    this.HasActivity = (bool)value;
                    break;
                case TimeSlotModel.IsLeadingDayPropertyName:
                    this.IsLeadingDay = (bool)value;
                    break;
                case TimeSlotModel.IsTodayPropertyName:
                    this.IsToday = (bool)value;
                    break;
                case TimeSlotModel.IsTrailingDayPropertyName:
                    this.IsTrailingDay = (bool)value;
                    break;
                case TimeSlotModel.StartPropertyName:
                    this.Start = (DateTime)value;
                    break;
            }
        }

        #endregion

        #endregion
    }
}
