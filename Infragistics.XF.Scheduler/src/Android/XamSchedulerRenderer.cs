/*
 * Shows a Xamarin.Forms XamScheduler on Android by hosting a native SchedulerView and linking the
 * two through a mediator. On each element change, the native view is made once, the mediator is
 * detached from the old element and attached to the new one, being built on first need. Dispose
 * detaches the mediator, and the background colour goes on the native view.
 */
namespace Infragistics.XamarinForms.Controls.Scheduler
{
    using Android.Views;
    using Android.Widget;
    using Infragistics;
    using Infragistics.Controls.Scheduler;
    using Infragistics.XamarinForms.Controls;
    using Xamarin.Forms;
    using Xamarin.Forms.Platform.Android;

    internal class XamSchedulerRenderer : ViewRenderer<XamScheduler, SchedulerView>, IControlRenderer
    {
        #region Scheduler

        #region Members

        private XamSchedulerMediator<XamScheduler, SchedulerView> _mediator;

        #endregion //Members		

        #region Constructor

        /// <summary>
        /// A static constructor runs once, before the first renderer is created, so the
        /// registration happens before any control exists.
        /// </summary>
        static XamSchedulerRenderer()
        {
            CTLXfRendererExternalObjectRegistration.Init();
        }

        #endregion //Constructor 

        #region Properties

        object IControlRenderer.Control
        {
            get { return Control; }
        }

        #endregion //Properties

        #region Methods

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Clearing the element unhooks the mediator from the Forms element being torn down.
            if (this._mediator != null)
                this._mediator.XamarinFormElement = null;
        }

        private void OnControlCreated()
        {
            this.UpdateBackgroundColor();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<XamScheduler> e)
        {
            base.OnElementChanged(e);

            // The native view is created only on the first call, and later element swaps reuse it.
            if (this.Control == null)
            {
                var control = new SchedulerView(this.Context);
                SetNativeControl(control);
                OnControlCreated();
            }

            if (e.OldElement != null)
            {
                if (this._mediator != null)
                {
                    this._mediator.XamarinFormElement = null;
                }
            }

            if (e.NewElement != null)
            {

                if (this._mediator == null)
                {
                    // Built from Control, so it must come after SetNativeControl.
                    this._mediator = new XamSchedulerMediator<XamScheduler, SchedulerView>(Control);
                }

                this._mediator.XamarinFormElement = e.NewElement;
            }
        }

        protected override void UpdateBackgroundColor()
        {
            
            // The renderer stays transparent, so only the native view shows a colour. With
            // Color.Default the native view keeps its own background.
            this.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

            if (this.Control != null && this.Element.BackgroundColor != Xamarin.Forms.Color.Default)
            {
                this.Control.SetBackgroundColor(this.Element.BackgroundColor.ToAndroid());
            }
        }

        #endregion //Overrides

        #endregion //Methods

        #endregion //Scheduler 
    }
}
