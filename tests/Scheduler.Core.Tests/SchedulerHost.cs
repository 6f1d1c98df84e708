using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.DataSource;

namespace Scheduler.Core.Tests
{
    /// <summary>
    /// The smallest platform host of the core: it measures text from its length and font size,
    /// gives each view mode a layout engine that runs the core's visibility calculation when
    /// asked to refresh, and clicks models the way a touch on a native view does.
    /// </summary>
    internal sealed class SchedulerHost : INativeSchedulerView
    {
        internal SchedulerHost(ScheduleDataSource dataSource, SchedulerViewMode viewMode, DateTime selectedDate)
        {
            this.Scheduler = new Infragistics.Scheduler.Core.Scheduler();
            this.Scheduler.ExternalObject = this;
            foreach (ViewModeInternal mode in this.Scheduler.ViewModeManager.ViewModes.ToList())
                this.Scheduler.SetLayoutEngine(new LayoutEngine(), mode);
            this.Scheduler.SelectedDate = selectedDate;
            this.Scheduler.ViewMode = viewMode;
            this.Scheduler.DataSource = dataSource;
        }

        internal Infragistics.Scheduler.Core.Scheduler Scheduler { get; private set; }

        private readonly Dictionary<ViewModeInternal, (int X, int Y)> _pendingScrolls = new Dictionary<ViewModeInternal, (int X, int Y)>();

        /// <summary>
        /// Sizes the view mode's area, shows it where the core scrolls it (as a native scroll view
        /// reports its new viewport after a scroll) and exports its visual model.
        /// </summary>
        internal VisualModelExport Show(SchedulerViewMode viewMode, double width, double height)
        {
            ViewModeInternal mode = SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewMode);
            this.Scheduler.SizeChanged(mode, width, height);
            this.Scheduler.SetViewport(mode, 0, 0, width, height);

            (int X, int Y) scroll;
            for (int i = 0; i < 10 && _pendingScrolls.Remove(mode, out scroll); i++)
                this.Scheduler.SetViewport(mode, scroll.X, scroll.Y, scroll.X + width, scroll.Y + height);

            return this.Scheduler.ExportVisualModel(viewMode);
        }

        internal IEnumerable<ModelBase> Models(SchedulerViewMode viewMode)
        {
            return this.Scheduler.GetVisualModel(SchedulerViewModeManager.ViewModeInternalFromViewModePublic(viewMode)).GetAllModels();
        }

        /// <summary>A touch on the model, as a native view passes it to the model's action manager.</summary>
        internal void Click(ModelBase model)
        {
            model.ActionMananager.ClickCell(0, 0);
        }

        Size INativeSchedulerView.MeasureString(string stringToMeasure, FontInfo font, SchedulerElementRole role, int constrainingWidth)
        {
            double size = font == null || double.IsNaN(font.FontSize) ? 14 : font.FontSize;
            return new Size((stringToMeasure ?? string.Empty).Length * size * 0.6, size * 1.3);
        }

        void INativeSchedulerView.OnPrimaryViewModeChanged(ViewModeInternal viewModeInternal)
        {
            this.Scheduler.SetLayoutEngine(new LayoutEngine(), viewModeInternal);
        }

        void INativeSchedulerView.OnSecondaryViewModeAdded(ViewModeInternal viewModeInternal)
        {
            this.Scheduler.SetLayoutEngine(new LayoutEngine(), viewModeInternal);
        }

        void INativeSchedulerView.OnContentSizeChanged(ViewModeInternal viewModeInternal) { }
        void INativeSchedulerView.ScrollViewTo(ViewModeInternal viewModeInternal, int x, int y, bool animated)
        {
            _pendingScrolls[viewModeInternal] = (x, y);
        }

        void INativeSchedulerView.OnScrollDirectionChanged(ViewModeInternal viewModeInternal, ScrollDirectionInternal newScrollDirection) { }
        void INativeSchedulerView.OnScrollModeChanged(ViewModeInternal viewModeInternal, MonthViewScrollMode newScrollMode) { }
        void INativeSchedulerView.OnSecondaryViewModeRemoved(ViewModeInternal viewModeInternal) { }
        void INativeSchedulerView.OnViewSplitOrientationChanged() { }
        void INativeSchedulerView.OnBackgroundBrushChanged(ViewModeInternal viewModeInternal) { }
        void INativeSchedulerView.InvalidateOverallLayout() { }

        /// <summary>Runs the pending visibility calculation on every refresh, and again if the run asked for another.</summary>
        private sealed class LayoutEngine : ILayoutEngine
        {
            private Action _validateVisibility;
            private bool _isRefreshing;

            public bool InitialRefreshFinished { get; private set; }

            public void InvalidateVisibility(Action validateVisibility)
            {
                _validateVisibility = validateVisibility;
            }

            public void Refresh(VisualModel visualModel, bool immediate)
            {
                if (_isRefreshing)
                    return;

                _isRefreshing = true;
                try
                {
                    for (int i = 0; i < 10 && _validateVisibility != null; i++)
                    {
                        Action action = _validateVisibility;
                        _validateVisibility = null;
                        action();
                    }
                }
                finally
                {
                    _isRefreshing = false;
                }

                this.InitialRefreshFinished = true;
            }

            public void ViewportChanged() { }
        }
    }
}
