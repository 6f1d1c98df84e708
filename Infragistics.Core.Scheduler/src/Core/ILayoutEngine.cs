using System;

namespace Infragistics.Scheduler.Core
{
    #region ILayoutEngine
    /// <summary>
    /// Contains the <see cref="ILayoutEngine.Refresh"/> method to reverify the model.
    /// </summary>
    internal interface ILayoutEngine
    {
        void Refresh(VisualModel visualModel, bool immediate);

        void ViewportChanged();

        void InvalidateVisibility(Action validateVisibility);

        bool InitialRefreshFinished { get; }
    }
    #endregion //ILayoutEngine
}
