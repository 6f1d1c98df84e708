
namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// If a consuming class implements this interface, it will be notified about the lifecycle of the model, the view in the Scheduler.
    /// </summary>
    internal interface IModelPresenter 
    {
        /// <summary>
        /// Updates the hierarchy in scheduler when the model is updated
        /// </summary>
        /// <param name="model">the model</param>
        void ModelUpdated(ModelBase model);

        INativeView NativeView { get; }
    }
}
