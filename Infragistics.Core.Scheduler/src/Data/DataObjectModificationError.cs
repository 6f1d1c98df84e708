using System;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Extends the DataError base class to provide data mapping information to help diagnose an error in the process.
    /// </summary>
    public class DataObjectModificationError<T> : DataError where T : ActivityBase
    {
        #region Constructor...

        /// <summary>
        /// Links the activity being saved to the data object that rejected it. Both are stored as
        /// given and never changed afterwards.
        /// </summary>
        internal DataObjectModificationError(T activity, object dataObject, Exception exception)
            : base(exception)
        {
            this.Activity = activity;
            this.DataObject = dataObject;
        }

        #endregion Constructor...

        #region Properties...

        #region Public Properties...

        #region Activity

        /// <summary>
        /// Gets the activity that could not be saved into the data object.
        /// </summary>
        public T Activity
        {
            get;
            private set;
        }

        #endregion Activity

        #region DataObject

        /// <summary>
        /// Gets the underlying data object that was being saved and caused the error to occur.
        /// </summary>
        public object DataObject
        {
            get;
            private set;
        }

        #endregion DataObject

        #endregion Public Properties...

        #endregion Properties...
    }
}
