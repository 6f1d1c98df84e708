using Infragistics.Scheduler.Internal.Recurrence;
using System.ComponentModel;

namespace Infragistics.Scheduler
{
    /// <summary>
    /// Represents a recurrence rule that determines part of the recurrence behavior.
    /// </summary>
    public abstract class DateRecurrenceRuleBase : INotifyPropertyChanged
    {
        #region Contructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="DateRecurrenceRuleBase"/> type.
        /// </summary>
        protected DateRecurrenceRuleBase()
        {
        }

        #endregion // Contructors

        #region Properties

        #region Internal/Private Properties

        internal abstract DateRecurrenceFrequency Unit { get; }

        #endregion // Internal/Private Properties

        #endregion // Properties

        #region Methods

        #region Public Methodss

        /// <summary>
        /// Returns true if the DateRecurrenceRuleBase instances are considered equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            DateRecurrenceRuleBase rule = obj as DateRecurrenceRuleBase;

            // Two rules are equal only when they have the same runtime type and the same
            // CompareValue. Two instances of a subclass that keeps the base CompareValue of -1
            // always compare equal.
            return (null != rule && this.CompareValue == rule.CompareValue && rule.GetType() == this.GetType());
        }

        /// <summary>
        /// Provide a hashcode for the DateRecurrenceRuleBase.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Uses only CompareValue, so rules that are equal always share a hash. Different rule
            // types with equal CompareValue collide but stay unequal.
            return this.CompareValue.GetHashCode();
        }


        #endregion // Public Methodss

        #region Internal/Protected Methods

        internal abstract void Apply(DateRecurrenceState state);
        internal abstract int GetSortValue(DateRecurrenceCache cache);

        internal virtual DateRecurrenceRuleBase Clone()
        {
            // Shallow copy. Reference-typed fields of a subclass are shared with the original, and
            // the PropertyChanged delegate field is copied too, so the clone keeps the original's
            // subscribers.
            return (DateRecurrenceRuleBase)this.MemberwiseClone();
        }

        #endregion // Internal/Protected Methods

        #endregion // Methods

        #region Events

        /// <summary>
        /// Notifies that a notifiable property was altered.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion // Events

        #region Internal/Private Properties

        internal virtual int CompareValue
        {
            get
            {
                // Base value shared by every rule type that does not override this.
                return -1;
            }
        }

        #endregion // Internal/Private Properties
    }
}
