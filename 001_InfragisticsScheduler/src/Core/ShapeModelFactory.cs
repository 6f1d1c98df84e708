using Infragistics.Portable.Core.Controller;
using Infragistics.Portable;
using Infragistics.Portable.Core.Serialization;
using Infragistics.Portable.Serialization;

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
