using System.Collections.Generic;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// An operation on an activity that has begun and not ended yet: the activity, a copy of it
    /// from before the operation (none for a creation) and the property changes made meanwhile.
    /// </summary>
    internal class PendingOperation<T>
    {
        private readonly List<PropertyChange> _changes = new List<PropertyChange>();

        internal PendingOperation(T activity, ActivityOperation operation, T clone)
        {
            this.Activity = activity;
            this.Operation = operation;
            this.Clone = clone;
        }

        internal T Activity { get; private set; }

        internal T Clone { get; private set; }

        internal ActivityOperation Operation { get; private set; }

        /// <summary>
        /// One change per property, in the order the properties were first changed.
        /// </summary>
        internal IEnumerable<PropertyChange> Changes { get { return _changes; } }

        /// <summary>
        /// Records a change. A property changed again keeps the value it had before the first
        /// change and takes the new value.
        /// </summary>
        internal void HandlePropertyChange(string propertyName, object oldValue, object newValue)
        {
            foreach (PropertyChange change in _changes)
            {
                if (change.PropertyName == propertyName)
                {
                    change.NewValue = newValue;
                    return;
                }
            }

            _changes.Add(new PropertyChange(propertyName, oldValue, newValue));
        }
    }
}
