using Infragistics.Portable.Core.Controller;
using Infragistics.Portable;
using Infragistics.Portable.Core.Serialization;
using Infragistics.Portable.Serialization;

namespace Infragistics.Scheduler.Core
{
    internal class TextModelFactory : ModelFactoryBase
    {
        #region Constructor

        internal TextModelFactory()
            : base(ModelType.Text, TextModel.TEXT_MODEL_KEY)
        {
        }

        #endregion

        #region Methods

        internal override ModelBase CreateModel(ModelPath path)
        {
            return new TextModel();
        }

        #endregion
    }
}
