using System;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Extends the DataError base class to provide information about possible problems encountered during a property
    /// accessor operation defined in the controller's data map.
    /// </summary>
    public class DataObjectPropertyAccessError<T> : DataError
    {

	    #region Constructor...

	    /// <summary>
	    /// DataObjectWrapper receives this error type when reading or writing Start, End, IsAllDay
	    /// or ResourceId on a bound item fails. The operation argument is accepted but not kept.
	    /// </summary>
	    internal DataObjectPropertyAccessError(
            object dataObject,
            T property,
            DataSourceOperation operation,
            object invalidValue,
            Exception exception)
            :base(exception)
        {
            this.DataObject = dataObject;
            this.Property = property;
            this.InvalidValue = invalidValue;
        }

        #endregion Constructor...

        #region Properties...

        #region Public Properties...

        #region DataObject

        /// <summary>
        /// Gets the data object in the source that is being operated on when the error occurred.
        /// </summary>
        public object DataObject
        {
            get;
            private set;
        }

        #endregion DataObject

        #region Property

        /// <summary>
        /// Gets the controller property being operated on when the error occurred.
        /// </summary>
        public T Property
        {
            get;
            private set;
        }

        #endregion Property

        #region InvalidValue

        /// <summary>
        /// Gets the value that was provided for the property that is not valid for the underlying data object property.
        /// </summary>
        public object InvalidValue
        {
            get;
            private set;
        }

        #endregion InvalidValue

        #endregion Public Properties...

        #endregion Properties...
    }
}
