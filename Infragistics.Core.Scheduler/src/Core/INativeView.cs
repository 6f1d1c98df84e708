namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// The platform view that an <see cref="IModelPresenter"/> shows its model in.
    /// </summary>
    internal interface INativeView
    {
    }
}
