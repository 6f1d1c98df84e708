/*
 * Passes the Shape model type and "shape" key to the base and returns a new, empty ShapeModel for
 * every request, without using the path it is given.
 */
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    internal class ShapeModelFactory : ModelFactoryBase
    {
        #region Constructor

        internal ShapeModelFactory()
            : base(ModelType.Shape, ShapeModel.SHAPE_MODEL_KEY)
        {
        }

        #endregion

        #region Methods

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new ShapeModel();
        }

        #endregion
    }

}
