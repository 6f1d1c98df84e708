namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// A property change of an activity being edited, held until the edit ends.
    /// </summary>
    internal class PropertyChange
    {
        internal PropertyChange(string propertyName, object oldValue, object newValue)
        {
            this.PropertyName = propertyName;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        internal string PropertyName { get; private set; }

        /// <summary>
        /// The value before the edit began.
        /// </summary>
        internal object OldValue { get; private set; }

        /// <summary>
        /// The latest value set during the edit.
        /// </summary>
        internal object NewValue { get; set; }
    }
}
