using Android.Content;
using Infragistics.Scheduler.Core;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// The content of a view mode's scrolling view, sized to the visual model's scroll area content,
    /// and the core's layout engine for that mode: on a refresh it runs the pending visibility
    /// calculation, which fills the visual model with the models in view, then gives each model its
    /// presenter. It draws the scroll area's models itself and hands the models of the mode's fixed
    /// areas to the SchedulerView's containing-area panels.
    /// </summary>
    internal class SchedulerLayoutPanel : SchedulerModelPanel, ILayoutEngine
    {
        private readonly SchedulerView _schedulerView;
        private readonly SchedulerPresenterManager _presenterManager;
        private readonly ViewModeInternal _viewModeInternal;

        private VisualModel _visualModel;
        private Action _validateVisibility;
        private bool _isRefreshPosted;
        private bool _isRefreshing;
        private bool _initialRefreshFinished;

        internal SchedulerLayoutPanel(SchedulerView schedulerView, SchedulerPresenterManager presenterManager, ViewModeInternal viewModeInternal, Context context)
            : base(context)
        {
            _schedulerView = schedulerView;
            _presenterManager = presenterManager;
            _viewModeInternal = viewModeInternal;
        }

        #region ILayoutEngine

        public bool InitialRefreshFinished
        {
            get { return _initialRefreshFinished; }
        }

        public void InvalidateVisibility(Action validateVisibility)
        {
            _validateVisibility = validateVisibility;
        }

        /// <summary>
        /// Refreshes now when immediate, otherwise once on the UI queue however often it is asked.
        /// A request made while a refresh runs (the calculation changes models, which ask the core
        /// for a refresh) is also queued.
        /// </summary>
        public void Refresh(VisualModel visualModel, bool immediate)
        {
            _visualModel = visualModel;

            if (immediate && !_isRefreshing)
            {
                this.RefreshNow();
                return;
            }

            if (!_isRefreshPosted)
            {
                _isRefreshPosted = true;
                this.Post(() =>
                {
                    _isRefreshPosted = false;
                    this.RefreshNow();
                });
            }
        }

        public void ViewportChanged()
        {
            this.Refresh(_visualModel, true);
        }

        #endregion // ILayoutEngine

        private void RefreshNow()
        {
            // A panel replaced by a newer one (after a view mode change) no longer presents.
            if (_visualModel == null || _schedulerView.IsDisposed || _schedulerView.Implementation.GetLayoutEngine(_viewModeInternal) != this)
                return;

            _isRefreshing = true;
            try
            {
                var validateVisibility = _validateVisibility;
                _validateVisibility = null;
                if (validateVisibility != null)
                    validateVisibility();

                this.UpdatePresenters();
            }
            finally
            {
                _isRefreshing = false;
            }

            _initialRefreshFinished = true;
        }

        private void UpdatePresenters()
        {
            Dictionary<ContainingArea, SchedulerContainingAreaPanel> areaPanels;
            _schedulerView.ContainingAreaPanels.TryGetValue(_viewModeInternal, out areaPanels);

            var scrollAreaPresenters = new List<SchedulerModelPresenter>();
            var areaPresenters = new Dictionary<ContainingArea, List<SchedulerModelPresenter>>();

            foreach (ModelBase model in _visualModel.GetAllModels())
            {
                List<SchedulerModelPresenter> presenters;
                INativeView nativeView;
                if (model.ContainingArea == ContainingArea.ScrollArea)
                {
                    presenters = scrollAreaPresenters;
                    nativeView = this;
                }
                else
                {
                    SchedulerContainingAreaPanel areaPanel;
                    if (areaPanels == null || !areaPanels.TryGetValue(model.ContainingArea, out areaPanel))
                        continue;

                    if (!areaPresenters.TryGetValue(model.ContainingArea, out presenters))
                    {
                        presenters = new List<SchedulerModelPresenter>();
                        areaPresenters.Add(model.ContainingArea, presenters);
                    }
                    nativeView = areaPanel;
                }

                var presenter = _presenterManager.GetPresenter(model, nativeView);
                if (presenter.Model != model || model.IsContentDirty || model.IsPositionDirty || model.IsSizeDirty)
                    presenter.ModelUpdated(model);
                presenters.Add(presenter);
            }

            this.SetPresenters(scrollAreaPresenters);

            if (areaPanels != null)
            {
                foreach (var pair in areaPanels)
                {
                    List<SchedulerModelPresenter> presenters;
                    areaPresenters.TryGetValue(pair.Key, out presenters);
                    pair.Value.SetPresenters(presenters);
                }
            }
        }
    }
}
