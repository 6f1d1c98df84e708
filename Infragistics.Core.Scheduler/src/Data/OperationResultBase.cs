using System;

namespace Infragistics.Scheduler.Data
{
    /// <summary>
    /// Provides the base class from which operation results in various scenarios can inherit from.
    /// </summary>
    public class OperationResultBase
    {
        #region Constructor...
        
        /// <summary>
        /// Every result starts Pending. Complete and Cancel each set the final status and then
        /// raise Completed, and each call raises it again.
        /// </summary>
        public OperationResultBase()
        {
            this.Status = OperationStatus.Pending;
        }

        #endregion Constructor...

        #region Properties...

        #region Public Properties...

        #region Status

        /// <summary>
        /// Gets the current enum status of the operation being performed.
        /// </summary>
        public OperationStatus Status
        {
            get;
            private set;
        }

        #endregion Status

        #endregion Public Properties...

        #endregion Properties...

        #region Events...

        #region Private Events...

        private void RaiseCompleted() 
        {
            // Handlers attached after completion are not called back, so late subscribers must
            // check Status.
            if (this.Completed != null) this.Completed(this, EventArgs.Empty);
        }

        #endregion Private Events...

        #region Public Events...

        #region Completed

        /// <summary>
        /// Occurs whenever the data operation completes
        /// </summary>
        public event EventHandler<EventArgs> Completed;

        #endregion Completed

        #endregion Public Events...

        #endregion Events...

        #region Methods...

        #region Internal Methods...

        internal void Complete()
        {
            this.Status = OperationStatus.Completed;
            this.RaiseCompleted();
        }

        internal void Cancel()
        {
            this.Status = OperationStatus.Canceled;
            this.RaiseCompleted();
        }

        #endregion Internal Methods...

        #endregion Methods...
    }
}
