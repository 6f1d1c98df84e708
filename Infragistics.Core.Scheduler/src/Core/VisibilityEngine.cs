/*
 * Base class for per-view engines that decide what is visible. Calculate checks the visible
 * region, gets fresh per-pass data from the subclass, and sets its bounds and scroll offsets
 * according to the view mode's scroll direction. It then runs the subclass's CalculateOverride
 * between the scheduler's range-changed and calculation-complete notifications. Helpers let
 * subclasses prepare and place models through a lazily created layer controller, and look up
 * appointments in the pass's per-day dictionary.
 */
using Infragistics.Portable;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable.Components;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.Core
{
    internal abstract class VisibilityEngine
    {
        internal VisibilityEngine( Scheduler scheduler )
        {
            this.Scheduler = scheduler;
        }

        #region Core Logic

        SchedulerLayerController _schedulerLayerController;
        /// <summary>
        /// Created on first access and reused afterwards, so models prepared on one pass stay
        /// tracked across passes.
        /// </summary>
        internal SchedulerLayerController SchedulerLayerController
        {
            get
            {
                if ( _schedulerLayerController == null )
                {
                    _schedulerLayerController = new SchedulerLayerController();
                }
                return _schedulerLayerController;
            }
        }

        /// <summary>
        /// Returns early, without notifications, when the region is empty or has a zero width or
        /// height, or when the view mode has no info. Only a completed pass decrements
        /// BypassLayoutOptimizationsRefCount.
        /// </summary>
        internal void Calculate( Scheduler scheduler, VisualModel visualModel, SpatialEngine spatialEngine, bool forceRefresh = false )
        {
            Rect visualModelActualRegion = visualModel.ScrollAreaActualVisibleRegion;

            if ( visualModelActualRegion.IsEmpty )
            {
                // Visual model has no size!
                return;
            }

            if ( visualModelActualRegion.Width == 0 || visualModelActualRegion.Height == 0 )
            {
                return;
            }

            // Fresh pass data is created each time, so appointments and offsets from the previous
            // pass do not carry over.
            this.LayoutPassData = this.CreateLayoutPassData( visualModel );

            this.LayoutPassData.Top = (int)visualModelActualRegion.Top;
            this.LayoutPassData.Bottom = (int)visualModelActualRegion.Bottom;
            this.LayoutPassData.Left = (int)visualModelActualRegion.Left;
            this.LayoutPassData.Right = (int)visualModelActualRegion.Right;

            var viewModeInfo = scheduler.ViewModeManager.GetViewModeInfo( this.ViewModePublic );

            if ( viewModeInfo == null )
            {
                // Invalid ViewMode, just bail
                return;
            }

            // Offsets are clamped at 0, and the axis that does not scroll is pinned to 0.
            if ( viewModeInfo.ScrollDirection == ScrollDirectionInternal.Both )
            {
                // Both
                this.LayoutPassData.RunningScrollOffsetX = (int)Math.Max( 0, visualModelActualRegion.Left );
                this.LayoutPassData.RunningScrollOffsetY = (int)Math.Max( 0, visualModelActualRegion.Top );
            }
            else if ( viewModeInfo.ScrollDirection == ScrollDirectionInternal.Vertical )
            {
                // Vertical
                this.LayoutPassData.RunningScrollOffsetX = 0;
                this.LayoutPassData.RunningScrollOffsetY = (int)Math.Max( 0, visualModelActualRegion.Top );
            }
            else
            {
                // Horizontal
                this.LayoutPassData.RunningScrollOffsetX = (int)Math.Max( 0, visualModelActualRegion.Left );
                this.LayoutPassData.RunningScrollOffsetY = 0;
            }

            scheduler.OnVisibleRangeChanged();

            this.CalculateOverride( visualModel, spatialEngine, this.LayoutPassData, forceRefresh );

            scheduler.OnVisibilityEngineCalculationComplete( this.ViewModePublic );
            visualModel.BypassLayoutOptimizationsRefCount--;
        }

        /// <summary>
        /// Defers the calculation: the arguments are captured now and Calculate runs whenever the
        /// returned action is invoked.
        /// </summary>
        internal Action CreateCalculateAction( Scheduler scheduler, VisualModel visualModel, SpatialEngine spatialEngine, bool forceRefresh = false )
        {
            return () => this.Calculate( scheduler, visualModel, spatialEngine, forceRefresh );
        }

        /// <summary>
        /// Walks day by day from the appointment's start date to the end of the agenda range,
        /// comparing entries by reference under each day's key. For example, an appointment
        /// starting on the 3rd, with a range ending on the 5th, checks the 3rd, 4th and 5th. It
        /// returns false at once when the start date falls after the range end.
        /// </summary>
        protected bool GetIsAppointmentInList( Appointment appointment, Scheduler scheduler )
        {
            bool containsAppointment = false;

            DateTime dayIterator = appointment.Start.Date;

            while( dayIterator <= scheduler.AgendaViewDateRangeResolved.End)
            {
                string key = Utilities.DictionaryKeyFromDate( dayIterator );
                List<Appointment> appointmentList;

                if ( this.LayoutPassData.Appointments.TryGetValue( key, out appointmentList ) )
                {
                    foreach ( var a in appointmentList )
                    {
                        if ( a == appointment )
                        {
                            containsAppointment = true;
                            break;
                        }
                    }
                }

                if ( containsAppointment == true )
                {
                    break;
                }

                dayIterator = dayIterator.AddDays( 1 );
            }

            return containsAppointment;
        }

        protected internal void PositionModel( ModelBase model, Scheduler scheduler, VisualModel visualModel, double left, double top, double width, double height )
        {
            this.SchedulerLayerController.PositionModel( model, visualModel, left, top, width, height);
        }

        protected internal ModelBase PrepareModel( Scheduler scheduler, VisualModel visualModel, ModelPath path, SchedulerLayer desiredLayer, string modelKey, object modelReuseValue )
        {
            return this.SchedulerLayerController.EnsureModelReady( path, scheduler, visualModel, desiredLayer, modelKey, modelReuseValue );
        }

        /// <summary>
        /// The dictionary is always cleared. Only a synchronous result refills it, so an
        /// asynchronous query leaves this pass with no appointments.
        /// </summary>
        protected void ProcessAppointmentQueryResult( AppointmentQueryResult queryResult, bool isAsync )
        {
            this.LayoutPassData.Appointments.Clear();
            if(!isAsync)
            {
                this.LayoutPassData.Appointments = Utilities.DayAppointmentDictionaryFromQueryResult( queryResult );
            }
        }

        #endregion Core Logic
        internal Scheduler Scheduler { get; private set; }
        protected LayoutPassData LayoutPassData { get; private set; }

        /// <summary>
        /// Maps the public view mode to the internal mode before looking up its info.
        /// </summary>
        internal SchedulerViewModeInfo ViewModeInfo
        {
            get { return this.Scheduler.ViewModeManager.GetViewModeInfo( this.ViewModeInternal ); }
        }

        internal ViewModeInternal ViewModeInternal
        {
            get { return SchedulerViewModeManager.ViewModeInternalFromViewModePublic( this.ViewModePublic ); }
        }

        internal abstract void CalculateOverride( VisualModel visualModel, SpatialEngine spatialEngine, LayoutPassData layoutCalculationParameters, bool forceRefresh );

        internal abstract LayoutPassData CreateLayoutPassData( VisualModel visualModel );

        internal abstract SchedulerViewMode ViewModePublic { get; }
    }
}
