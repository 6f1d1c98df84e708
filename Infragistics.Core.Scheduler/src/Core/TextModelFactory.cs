/*
 * Passes the Text model type and "text" key to the base and returns a new TextModel with empty
 * text for every request, without using the path.
 */
using Infragistics.Portable;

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
