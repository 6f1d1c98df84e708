/*
 * Read-only contract giving an activity's start and end times, its resource id and its underlying
 * data object.
 */
using System;

namespace Infragistics.Scheduler.Data
{
    internal interface IActivityDataObject
    {
        #region Properties

        DateTime Start { get; }
        DateTime End { get; }
        object DataObject { get; }
        string ResourceId { get; }

        #endregion // Properties
    }
}
