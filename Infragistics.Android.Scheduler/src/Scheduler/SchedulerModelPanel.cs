using Android.Content;
using Android.Graphics;
using Android.Views;
using Infragistics.Scheduler.Core;
using System.Collections.Generic;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// A view that draws a set of model presenters, in the order given (later ones on top), in its
    /// own coordinates, which are those of the models it shows. A tap on a model whose action manager
    /// wants clicks is passed to that manager with the tap's offset within the model, so the core
    /// raises its events; a touch that starts on no such model is left to the views beneath.
    /// </summary>
    internal abstract class SchedulerModelPanel : View, INativeView
    {
        private static readonly List<SchedulerModelPresenter> NoPresenters = new List<SchedulerModelPresenter>();

        private List<SchedulerModelPresenter> _presenters = NoPresenters;
        private SchedulerModelPresenter _touchedPresenter;

        protected SchedulerModelPanel(Context context)
            : base(context)
        {
        }

        internal void SetPresenters(List<SchedulerModelPresenter> presenters)
        {
            _presenters = presenters ?? NoPresenters;
            this.Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            foreach (var presenter in _presenters)
                presenter.Draw(canvas);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            float x = e.GetX();
            float y = e.GetY();

            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    _touchedPresenter = this.GetClickablePresenterAt(x, y);
                    return _touchedPresenter != null;

                case MotionEventActions.Up:
                    var presenter = _touchedPresenter;
                    _touchedPresenter = null;
                    if (presenter == null)
                        return false;

                    // The tap counts when it ends on the model it started on.
                    if (_presenters.Contains(presenter) && presenter.Contains(x, y))
                        presenter.Model.ActionMananager.ClickCell((int)(x - presenter.X), (int)(y - presenter.Y));
                    return true;

                case MotionEventActions.Cancel:
                    _touchedPresenter = null;
                    return true;

                default:
                    return _touchedPresenter != null;
            }
        }

        // The topmost model under the point that responds to clicks.
        private SchedulerModelPresenter GetClickablePresenterAt(float x, float y)
        {
            for (int i = _presenters.Count - 1; i >= 0; i--)
            {
                var presenter = _presenters[i];
                if (!presenter.Contains(x, y))
                    continue;

                var actionManager = presenter.Model.ActionMananager;
                if (actionManager != null && actionManager.IsClickActionDesired)
                    return presenter;
            }

            return null;
        }
    }
}
