/*
 * Carries an exported snapshot of a visual model: scroll-area geometry, date bounds and ten named
 * layer exports, plus the DIP scaling ratio read at construction. The constructor creates empty
 * layer exports and lists them through UpdateLayerOrder. Any code that replaces a layer must call
 * UpdateLayerOrder again, because ScaleFromDevicePixels converts only the layers held in
 * LayerExports. Serialize writes the scalar fields, lets a derived class add its own through
 * SerializeOverride, and then writes every layer in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Core;
using Infragistics.Portable.VisualData;
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    public abstract class VisualModelExport
    {
        #region Constructor
        /// <summary>
        /// Layers start empty with the same names VisualModel gives its layers, so the export has
        /// all ten layers even before any models are copied in.
        /// </summary>
        public VisualModelExport()
        {
            this.SubContentLayerExport = new SchedulerLayerExport("SubContentLayer");
            this.ContentLayerExport = new SchedulerLayerExport("ContentLayer");
            this.SuperContentLayerExport = new SchedulerLayerExport("SuperContentLayer");
            this.DecoratorLayerExport = new SchedulerLayerExport("DecoratorLayer");
            this.FixedLayerExport = new SchedulerLayerExport("FixedLayer");

            this.SubHeaderLayerExport = new SchedulerLayerExport("SubHeaderLayer");
            this.HeaderLayerExport = new SchedulerLayerExport("HeaderLayer");
            this.HeaderDecoratorLayerExport = new SchedulerLayerExport("HeaderDecoratorLayer");
            this.SuperHeaderLayerExport = new SchedulerLayerExport("SuperHeaderLayer");
            this.FixedHeaderLayerExport = new SchedulerLayerExport("FixedHeaderLayer");

            // Captured once at construction; this class does not read the ratio again.
            this.DipScalingRatio = DeviceUtils.GetDIPScalingRatio();

            this.UpdateLayerOrder();
        } 
        #endregion //Constructor

        #region Properties
        public SchedulerLayerExport ContentLayerExport
        {
            get;
            set;
        }

        public SchedulerLayerExport DecoratorLayerExport
        {
            get;
            internal set;
        }

        public double DipScalingRatio
        {
            get;
            set;
        }

        public SchedulerLayerExport FixedHeaderLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport FixedLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport HeaderLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport HeaderDecoratorLayerExport
        {
            get;
            internal set;
        }

        /// <summary>
        /// Filled by UpdateLayerOrder with the ten layer exports, in the same order as
        /// VisualModel.SchedulerLayers.
        /// </summary>
        public List<SchedulerLayerExport> LayerExports
        {
            get;
            internal set;
        }

        public DateTime MinimumDate { get; set; }

        public DateTime MaximumDate { get; set; }

        public double ScrollAreaActualVisibleHeight
        {
            get;
            set;
        }

        public double ScrollAreaActualVisibleLeft
        {
            get;
            set;
        }

        public RectData ScrollAreaActualVisibleRegion
        {
            get;
            set;
        }

        public double ScrollAreaActualVisibleRight
        {
            get;
            set;
        }

        public double ScrollAreaActualVisibleTop
        {
            get;
            set;
        }

        public double ScrollAreaActualVisibleBottom
        {
            get;
            set;
        }

        public double ScrollAreaActualVisibleWidth
        {
            get;
            set;
        }
        public double ScrollAreaContentHeight
        {
            get;
            set;
        }

        public double ScrollAreaContentWidth
        {
            get;
            set;
        }

        public SchedulerLayerExport SubContentLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport SubHeaderLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport SuperContentLayerExport
        {
            get;
            internal set;
        }

        public SchedulerLayerExport SuperHeaderLayerExport
        {
            get;
            internal set;
        }

        #endregion //Properties

        #region Methods
        /// <summary>
        /// Scalar fields come first, then any derived fields, then the layers; each layer export
        /// serializes its own models.
        /// </summary>
        internal string Serialize()
        {
            var sb = new StringBuilder();

            sb.Append("{");
            sb.Append("scrollAreaActualVisibleTop : " + this.ScrollAreaActualVisibleTop.ToString() + ", ");
            sb.Append("scrollAreaActualVisibleLeft : " + this.ScrollAreaActualVisibleLeft.ToString() + ", ");
            sb.Append("scrollAreaActualVisibleBottom : " + this.ScrollAreaActualVisibleBottom.ToString() + ", ");
            sb.Append("scrollAreaActualVisibleRight : " + this.ScrollAreaActualVisibleRight.ToString() + ", ");
            sb.Append("scrollAreaActualVisibleHeight : " + this.ScrollAreaActualVisibleHeight.ToString() + ", ");
            sb.Append("scrollAreaActualVisibleWidth : " + this.ScrollAreaActualVisibleWidth.ToString() + ", ");
            sb.Append("scrollAreaContentWidth : " + this.ScrollAreaContentWidth.ToString() + ", ");
            sb.Append("scrollAreaContentHeight : " + this.ScrollAreaContentHeight.ToString() + ", ");
            // Dates are written single-quoted as month-day-year with two-digit month and day and a
            // four-digit year; the time of day is dropped.
            sb.Append("minimumDate : '" + this.MinimumDate.ToString("MM-dd-yyyy") + "', ");
            sb.Append("maximumDate : '" + this.MaximumDate.ToString("MM-dd-yyyy") + "', ");

            // The region is written as a nested object with left, top, width and height, not right
            // and bottom.
            sb.Append("scrollAreaActualVisibleRegion: { left: " + 
                this.ScrollAreaActualVisibleRegion.Left + ", top: " + this.ScrollAreaActualVisibleRegion.Top + ", width: " + this.ScrollAreaActualVisibleRegion.Width + ", " +
                "height: " + this.ScrollAreaActualVisibleRegion.Height + "}, ");

            // Derived fields land between the region and the layers, so they come before all layer
            // data.
            this.SerializeOverride(sb);

            sb.Append("subContentLayerExport : " + this.SubContentLayerExport.Serialize() + ", ");
            sb.Append("contentLayerExport : " + this.ContentLayerExport.Serialize() + ", ");
            sb.Append("superContentLayerExport : " + this.SuperContentLayerExport.Serialize() + ", ");
            sb.Append("decoratorLayerExport : " + this.DecoratorLayerExport.Serialize() + ", ");
            sb.Append("fixedLayerExport : " + this.FixedLayerExport.Serialize() + ", ");
            sb.Append("subHeaderLayerExport : " + this.SubHeaderLayerExport.Serialize() + ", ");
            sb.Append("headerLayerExport : " + this.HeaderLayerExport.Serialize() + ", ");
            sb.Append("headerDecoratorLayerExport : " + this.HeaderDecoratorLayerExport.Serialize() + ", ");
            sb.Append("superHeaderLayerExport : " + this.SuperHeaderLayerExport.Serialize() + ", ");
            sb.Append("fixedHeaderLayerExport : " + this.FixedHeaderLayerExport.Serialize() + ", ");
            sb.Append("}");

            return sb.ToString();
        }

        protected virtual void SerializeOverride(StringBuilder sb)
        { 
            
        }

        /// <summary>
        /// Converts the content size and the visible region in place, then each layer held in
        /// LayerExports.
        /// </summary>
        protected internal virtual void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            this.ScrollAreaContentHeight = DeviceUtils.FromPixelUnits(this.ScrollAreaContentHeight);
            this.ScrollAreaContentWidth = DeviceUtils.FromPixelUnits(this.ScrollAreaContentWidth);

            // scale the scroll region edges and rebuild it from left, top, width, height
            var sregionLeft = DeviceUtils.FromPixelUnits(this.ScrollAreaActualVisibleRegion.Left);
            var sregionTop = DeviceUtils.FromPixelUnits(this.ScrollAreaActualVisibleRegion.Top);
            // Right and bottom are converted as edges and the size is rebuilt from their
            // difference, so the new region's right edge equals the converted right edge: left 10
            // and width 20 convert edges 10 and 30, and the new width is the converted 30 minus
            // the converted 10.
            var sregionRight = DeviceUtils.FromPixelUnits(this.ScrollAreaActualVisibleRegion.Left + this.ScrollAreaActualVisibleRegion.Width);
            var sregionBottom = DeviceUtils.FromPixelUnits(this.ScrollAreaActualVisibleRegion.Top + this.ScrollAreaActualVisibleRegion.Height);

            this.ScrollAreaActualVisibleRegion = new RectData(
                sregionLeft,
                sregionTop,
                sregionRight - sregionLeft,
                sregionBottom - sregionTop
                );

            // Only layers in this list are scaled, so it must match the current layer properties;
            // VisualModel.Export rebuilds it after replacing the layers.
            foreach (var layerExport in this.LayerExports)
            { 
                layerExport.ScaleFromDevicePixels(visualDataPixelScalingOptions);
            }
        }

        /// <summary>
        /// Replaces LayerExports with a fresh list of the current ten layer properties; call it
        /// after assigning any layer export so that scaling reaches the new objects.
        /// </summary>
        internal void UpdateLayerOrder()
        {
            this.LayerExports = new List<SchedulerLayerExport>();

            this.LayerExports.Add(this.SubContentLayerExport);
            this.LayerExports.Add(this.ContentLayerExport);
            this.LayerExports.Add(this.SuperContentLayerExport);
            this.LayerExports.Add(this.DecoratorLayerExport);
            this.LayerExports.Add(this.FixedLayerExport);
 
            this.LayerExports.Add(this.SubHeaderLayerExport);
            this.LayerExports.Add(this.HeaderLayerExport);
            this.LayerExports.Add(this.HeaderDecoratorLayerExport);
            this.LayerExports.Add(this.SuperHeaderLayerExport);
            this.LayerExports.Add(this.FixedHeaderLayerExport);
        } 
        #endregion //Methods
    }
}
