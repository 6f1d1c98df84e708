using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Extends the DataError base class to provide information about any possible missing properties in the data mapping
    /// process.
    /// </summary>
    public class IncompletePropertyMappingsError<T> : DataError
    {
        #region Constructor...
        /// <summary>
        /// The mappings are copied, so later changes to the caller's sequence do not alter this
        /// error. A null sequence makes the List constructor throw ArgumentNullException.
        /// </summary>
        internal IncompletePropertyMappingsError(IEnumerable<T> missingMappings, Exception exception)
            :base(exception)
        {
            _missing = new List<T>(missingMappings);
        }

        #endregion //Constructor...

        #region Fields...

        #region Private Fields...

        private List<T> _missing;

        #endregion //Private Fields...

        #endregion //Fields...

        #region Properties...

        #region Public Properties...

        #region MissingMappings

        /// <summary>
        /// Provides access to a collection of controller properties that did not have data mappings off their corresponding data object properties.
        /// </summary>
        public IEnumerable<T> MissingMappings
        {
            get { return _missing; }
        }
        #endregion MissingMappings

        #endregion Public Properties...

        #endregion Properties...
    }
}
