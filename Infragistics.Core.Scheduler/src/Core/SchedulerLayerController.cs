/*
 * Keeps visual models in the visual model's layers, each under its ModelPath, and reuses released
 * models through a RecyclingManager. EnsureModelReady returns the model already at a path, moving
 * it to the desired layer if needed. Otherwise it dequeues a matching recycled model and resets
 * it, or has the scheduler create one, then adds it to the desired layer. RemoveModel moves a
 * model into the HiddenLayer list for its path and enqueues it, so a later EnsureModelReady with
 * the same role, key and reuse value can take it back.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Core {
	internal class SchedulerLayerController {
		RecyclingManager _recyclingManager;
		internal SchedulerLayerController() {
			_recyclingManager = new RecyclingManager();
		}
		public ModelBase EnsureModelReady( ModelPath path, Scheduler scheduler, VisualModel visualModel, SchedulerLayer desiredLayer, string modelKey, object modelReuseValue ) {
			SchedulerLayer currentLayer = null;
			ModelBase model = GetModel( path, visualModel, out currentLayer );
			if ( model == null ) {
				// Recycled models are matched on the path's role, the model key and the reuse
				// value.
				model = _recyclingManager.Dequeue( path.Role, modelKey, modelReuseValue ) as ModelBase;
				if ( model == null ) {
					model = scheduler.CreateModel( modelKey, path );
				} else {
					model.Reset();
				}
				// We don't know that an old model is not still in the Hidden Layer, so make sure.

				if ( visualModel.HiddenLayer.ContainsKey( path ) ) {
					visualModel.HiddenLayer[ path ].Remove( model );
					if ( visualModel.HiddenLayer[ path ].Count == 0 ) {						
						visualModel.HiddenLayer.Remove( path );
					}
				}

				desiredLayer.Add( path, model );
				model.CurrentLayer = desiredLayer;
				model.Path = path;
				model.ModelType = path.ModelType;
			}
			else {
				// An existing model changes layers only if it is in a different one. ModelType is
				// refreshed in both branches, since the path may carry a new type.
				MoveToLayer( path, visualModel, desiredLayer, currentLayer );
				model.ModelType = path.ModelType;
			}
			return model;
		}
		SchedulerLayer GetLayer( ModelPath path, VisualModel visualModel ) {
			foreach ( SchedulerLayer l in visualModel.SchedulerLayers ) {
				if ( l.ContainsKey( path ) ) {
					return l;
				}
			}
			return null;
		}
		public ModelBase GetModel( ModelPath path, VisualModel visualModel ) {
			SchedulerLayer dummy = null;
			return GetModel( path, visualModel, out dummy );
		}
		/// <summary>
		/// Returns the first layer in SchedulerLayers order that holds the path. MoveToLayer
		/// removes a model before adding it elsewhere, so a path moved by it sits in one layer.
		/// </summary>
		public ModelBase GetModel( ModelPath path, VisualModel visualModel, out SchedulerLayer layer ) {
			foreach ( SchedulerLayer l in visualModel.SchedulerLayers ) {
				if ( l.ContainsKey( path ) ) {
					layer = l;
					return l[ path ];
				}
			}
			layer = null;
			return null;
		}
		void MoveToLayer( ModelPath path, VisualModel visualModel, SchedulerLayer desiredLayer, SchedulerLayer currentLayer ) {
			if ( currentLayer == null || currentLayer == desiredLayer ) {
				return;
			}
			ModelBase model = currentLayer[ path ];
			currentLayer.Remove( path );
			desiredLayer.Add( path, model );
			model.CurrentLayer = desiredLayer;
		}
		/// <summary>
		/// HiddenLayer maps a path to a list, so several removed models can be kept under the same
		/// path.
		/// </summary>
		void MoveToHiddenLayer( ModelPath path, VisualModel visualModel, SchedulerLayer currentLayer ) {
			ModelBase model = currentLayer[ path ];
			currentLayer.Remove( path );
			List<ModelBase> list;
			if ( visualModel.HiddenLayer.ContainsKey( path ) ) {
				list = visualModel.HiddenLayer[ path ];
			} else {
				list = new List<ModelBase>();
				visualModel.HiddenLayer.Add( path, list );
			}
			list.Add( model );
		}
		/// <summary>
		/// Offsets are added before rounding up. Example: left 10.2, LeftOffset 2,
		/// LeftPercentOffset 0.5 and width 40 give 10.2 + 2 + 20 = 32.2, so X is 33.
		/// </summary>
		public void PositionModel( ModelBase model, VisualModel visualModel, double left, double top, double width, double height ) {			
			model.X = (int)Math.Ceiling( left + model.LeftOffset + model.LeftPercentOffset * width );
			model.Y = (int)Math.Ceiling( top + model.TopOffset + model.TopPercentOffset * height );
			model.Width = (int)Math.Ceiling( width );
			model.Height = (int)Math.Ceiling( height );
		}
		/// <summary>
		/// Does nothing if no layer holds the path.
		/// </summary>
		public void RemoveModel( ModelPath path, VisualModel visualModel ) {
			SchedulerLayer currentLayer;
			ModelBase model = GetModel( path, visualModel, out currentLayer );
			if ( model == null ) {
				return;
			}
			MoveToHiddenLayer( path, visualModel, currentLayer );
			_recyclingManager.Enqueue( model );
		}
	}
}
