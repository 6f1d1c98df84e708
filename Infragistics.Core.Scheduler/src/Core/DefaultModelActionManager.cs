/*
 * Forwards click actions on a model to the Scheduler it was created with. The scheduler and model
 * are stored at construction. ClickCell reports the model and its coordinates only when both
 * references are non-null, while IsClickActionDesired reads the scheduler's flag directly.
 */
namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// Default implementation of the model action manager.
    /// </summary>
    internal class DefaultModelActionManager : IModelActionManager
    {
        #region Fields

        Scheduler _scheduler;
        ModelBase _model;

        #endregion // Fields

        #region Constructor
        internal DefaultModelActionManager(Scheduler scheduler, ModelBase model)
        {
            _scheduler = scheduler;
            _model = model;
        } 
        #endregion // Constructor

        #region IModelActionManager Members

        public void ClickCell(int x, int y)
        {
            // If either reference is null, the click is dropped without notice.
            if (_scheduler != null && _model != null)
                _scheduler.OnModelClicked(_model, x, y);
        }

        public bool IsClickActionDesired { get { return _scheduler.IsClickActionDesired; } }

        #endregion
    }
}
