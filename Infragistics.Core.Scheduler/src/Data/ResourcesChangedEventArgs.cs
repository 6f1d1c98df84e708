/*
 * Carries a resource collection change to handlers, with the affected resources and the
 * NotifyCollectionChangedAction; IsExternal is fixed at true.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Infragistics.Scheduler.Data
{
    #region ResourcesChangedEventArgs Class

    internal class ResourcesChangedEventArgs : EventArgs
    {
        IList<ScheduleResource> _affectedResources;
        NotifyCollectionChangedAction _action;

        /// <summary>
        /// The list is stored as passed, not copied, so later changes to it show through
        /// AffectedResources.
        /// </summary>
        public ResourcesChangedEventArgs(
            IList<ScheduleResource> affectedResources,
            NotifyCollectionChangedAction action)
        {
            _affectedResources = affectedResources;
            _action = action;
        }

        public IList<ScheduleResource> AffectedResources { get { return _affectedResources; } }
        public NotifyCollectionChangedAction Action { get { return _action; } }

        /// <summary>
        /// Until we add any internal functions, we are considering this always being an external event
        /// </summary>
        public bool IsExternal
        {
            get { return true; }
        }
    }

    #endregion
}
