
namespace Infragistics.Scheduler.Core
{
	/// <summary>
	/// Pairs a model type with the key ModelFactories registers it under; subclasses build a model
	/// for a given path.
	/// </summary>
	internal abstract class ModelFactoryBase
	{
		internal ModelFactoryBase(ModelType modelType, string modelkey)
		{
			ModelType = modelType;
			ModelKey = modelkey;
		}

		internal abstract ModelBase CreateModel(ModelPath path);

		internal string ModelKey { get; private set; }

		internal ModelType ModelType { get; private set; }
	}
}
