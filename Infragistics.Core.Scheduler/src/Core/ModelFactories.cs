/*
 * A registry that maps each model key to the factory that builds models for that key. Looking up a
 * key either creates a model for a path or reports the factory's model type; CreateModel returns
 * null for a null, empty or unregistered key.
 */
using System.Collections.Generic;


using System;

namespace Infragistics.Scheduler.Core
{
	internal class ModelFactories
	{
		Dictionary<string, ModelFactoryBase> _factories;

		internal ModelFactories()
		{
			_factories = new Dictionary<string, ModelFactoryBase>(10);
		}

		internal ModelBase CreateModel(string modelKey, ModelPath path)
		{
			if (String.IsNullOrEmpty(modelKey))
				return null;

			if (!_factories.ContainsKey(modelKey))
				return null;

			return _factories[modelKey].CreateModel(path);
		}

		internal ModelType? ModelTypeFromModelKey(string modelKey)
		{
			ModelFactoryBase modelFactoryBase;

			if (_factories.TryGetValue(modelKey, out modelFactoryBase))
				return modelFactoryBase.ModelType;
			else
				return null;
		}

		/// <summary>
		/// Returns false for an empty key, or for a duplicate key when replaceExisting is false.
		/// With replaceExisting set, the old factory is removed before the new one is added, so
		/// each key keeps a single factory.
		/// </summary>
		internal bool RegisterModelFactory(ModelFactoryBase modelFactory, bool replaceExisting = false)
		{
			if (String.IsNullOrEmpty(modelFactory.ModelKey))
				return false;

			if (_factories.ContainsKey(modelFactory.ModelKey))
			{
				if (replaceExisting)
					_factories.Remove(modelFactory.ModelKey);
				else
					return false;
			}

			_factories.Add(modelFactory.ModelKey, modelFactory);
			return true;
		}
	}
}
