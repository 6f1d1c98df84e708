/*
 * Keeps a pool of models that are no longer in view, keyed by role and model key, so that layout
 * can take one back instead of building a new one. Enqueue marks a model Recycled and appends it
 * to the list for its key. Dequeue takes out a model whose reuse value matches, or the most
 * recently added one when no reuse value is asked for.
 */
using System;
using System.Collections.Generic;


namespace Infragistics.Scheduler.Core
{
	internal class RecyclingManager
	{
		Dictionary<string, List<ModelBase>> _modelCache;

		internal RecyclingManager()
		{
			_modelCache = new Dictionary<string, List<ModelBase>>();
		}

		/// <summary>
		/// The first request for a key creates its empty list and returns null. With a reuse value,
		/// only a model whose value is equal can come back, otherwise null. Without one, the last
		/// model enqueued is taken. The model is removed from the pool before it is returned.
		/// </summary>
		internal ModelBase Dequeue(SchedulerElementRole modelRole, string modelKey, object modelReuseValue)
		{
			string cacheKey = MakeKey(modelRole, modelKey);

			if (!_modelCache.ContainsKey(cacheKey))
			{
				_modelCache.Add(cacheKey, new List<ModelBase>());
				return null;
			}

			List<ModelBase> list = _modelCache[cacheKey];
			int count = list.Count;

			if (count > 0)
			{
				ModelBase model = null;

				if (modelReuseValue != null)
				{
					for (int i = 0; i < count; i++)
					{
						ModelBase tempModel = list[i];

						if (AreReuseValuesEqual(tempModel.ReuseValue, modelReuseValue))
						{
							model = tempModel;
							break;
						}
					}

					if (model == null)
						return null;
				}
				else
				{
					model = list[count - 1];
				}

				list.Remove(model);

				if (model.State == ModelStates.Inview)
					model.State = ModelStates.Recycled;

				return model;
			}

			return null;
		}

		internal void Enqueue(ModelBase model)
		{
			model.State = ModelStates.Recycled;
			string key = MakeKey(model.Role, model.ModelKey);

			if (!_modelCache.ContainsKey(key))
				_modelCache.Add(key, new List<ModelBase>());

			_modelCache[key].Add(model);
		}

		private string MakeKey(SchedulerElementRole role, string modelKey)
		{
			// The numeric role followed by the model key: role 3 with key "Day" gives "3Day".
			return ((int)role).ToString() + modelKey;
		}

		private bool AreReuseValuesEqual(object value1, object value2)
		{
			Type valueType1 = value1.GetType();
			Type valueType2 = value2.GetType();

			if (valueType1 != valueType2)
				return false;

			// Only int, double and DateTime values can match, and values of any other type never
			// match, even when equal. DateTime compares the date only, so 9:00 and 17:00 on the
			// same day match.
			if (valueType1 == typeof(int))
				return ((int)value1 == (int)value2);
			else if (valueType1 == typeof(double))
				return ((double)value1 == (double)value2);
			else if (valueType1 == typeof(DateTime))
				return ((DateTime)value1).Date == ((DateTime)value2).Date;
			else
				return false;
		}
	}
}
