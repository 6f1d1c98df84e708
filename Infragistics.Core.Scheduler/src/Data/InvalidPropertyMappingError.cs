using System;
using Infragistics.Scheduler.Core;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Extends the DataError base class to provide data mapping information to help diagnose an error in the process.
    /// </summary>
    public class InvalidPropertyMappingError<T> : DataError
	{
	    #region Constructor...

	    /// <summary>
	    /// Holds both sides of a failed mapping: the controller property and the data item's
	    /// property name it was mapped to. The name is stored unchecked.
	    /// </summary>
	    internal InvalidPropertyMappingError(T property, string invalidPropertyName, Exception exception)
            :base(exception)
        {
            _property = property;
            this.InvalidPropertyName = invalidPropertyName;
        }

        #endregion Constructor...

        #region Fields...

        #region Private Fields...

        private T _property;

        #endregion Private Fields...

        #endregion Fields...

        #region Properties...

        #region Public Properties...

        #region Property

        /// <summary>
        /// Gets the controller property that caused the failure.
        /// </summary>
        public T Property
        {
            get
            {
                return _property;
            }
        }

        #endregion Property

        #region InvalidPropertyName

        /// <summary>
        /// Gets the data item's property name that caused the failure.
        /// </summary>
        public string InvalidPropertyName
        {
            get;
            private set;
        }

        #endregion InvalidPropertyName

        #endregion Public Properties...

        #endregion Properties...
    }
}
