/*
 * Keeps a scheduler view's laid-out models in ten named layers, each a dictionary from ModelPath
 * to ModelBase, plus a hidden layer that maps a path to a list of models. The constructor fixes
 * the layer order through UpdateLayerOrder. That order drives GetAllModels and is mirrored when
 * Export copies scroll-area values, date bounds and every layer into a VisualModelExport that the
 * derived class creates. The class also caches scaled fonts per key and turns dates into scroll
 * offsets through a lazily built MonthInfo. It exposes virtual change hooks and refresh-required
 * tests that derived view models can override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Scheduler.Data;
using System.Collections;
using Infragistics.Portable;
using Infragistics.Core;
using Infragistics.Scheduler.DataSource;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// A named layer of models keyed by ModelPath; the Name is handed to SchedulerLayerExport on
    /// export, so export layers carry the same names.
    /// </summary>
    internal class SchedulerLayer : FastIterationDictionary<ModelPath, ModelBase>
    {
        internal SchedulerLayer(string name)
        {
            this.Name = name;
        }

        internal string Name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Derived classes supply the public view mode and the concrete export object; this base owns
    /// the layers, scroll-area geometry and caches shared by every view.
    /// </summary>
    internal abstract class VisualModel
    {
        #region Member Variables

        /// <summary>
        /// Ordered list built by UpdateLayerOrder, with content layers first and header layers
        /// last; GetAllModels walks it in this order, or in reverse when asked.
        /// </summary>
        private List<SchedulerLayer> _schedulerLayers;
        private SchedulerLayer _subContentLayer;
        private SchedulerLayer _contentLayer;
        private SchedulerLayer _superContentLayer;
        private SchedulerLayer _decoratorLayer;
        private SchedulerLayer _fixedLayer;
        private SchedulerLayer _subHeaderLayer;
        private SchedulerLayer _headerLayer;
        private SchedulerLayer _headerDecoratorLayer;
        private SchedulerLayer _superHeaderLayer;
        private SchedulerLayer _fixedHeaderLayer;
        private MonthInfo _monthInfo;
        private DateTime _currentDate;
        private double _overallAvailableWidth;
        private double _overallAvailableHeight;
        /// <summary>
        /// Count of pending requests to skip layout optimizations; the setter keeps it at zero or
        /// above.
        /// </summary>
        private int _bypassLayoutOptimizationsRefCount;

        // Cache some frequently used resources.
        private Dictionary<string, CachedFontInfo> _cachedScaledFontInfos;

        /// <summary>
        /// Models kept out of the ten layers; several models can share one path, hence the list
        /// value. GetAllModels does not visit it, while GetHiddenModels does.
        /// </summary>
        private FastIterationDictionary<ModelPath, List<ModelBase>> _hiddenLayer;

        /// <summary>
        /// Keys for GetCachedScaledFontInfo; each key holds one cached entry, so a new text or size
        /// under the same key replaces the previous inputs and result.
        /// </summary>
        internal const string WEEK_NUMBER_FONT_CACHE_KEY = "week";
        internal const string DAY_NUMBER_FONT_CACHE_KEY = "day";

        #endregion // Member Variables

        #region Constructor
        internal VisualModel(Scheduler scheduler)
        {
            // Cache the scheduler
            this.Scheduler = scheduler;

            // Starts as Rect.Empty; the ScrollAreaActualVisible* getters read this rect, so they
            // reflect Rect.Empty's edges until it is assigned.
            this.ScrollAreaActualVisibleRegion = Rect.Empty;

            // Cache some frequently used resources.
            _cachedScaledFontInfos = new Dictionary<string, CachedFontInfo>(4);

            // Touches every lazy layer getter, so all ten layers exist once construction ends and
            // SchedulerLayers is non-null from then on.
            this.UpdateLayerOrder();
        } 
        #endregion Constructor

        #region Properties

        // added support to optimize a refresh layout if we know
        // that nothing changed
        internal bool BypassLayoutOptimizationsOnNextLayoutPass
        {
            get {
                // True while at least one request is outstanding; after two increments and one
                // decrement the count is 1 and this still returns true.
                return this.BypassLayoutOptimizationsRefCount > 0;
            }
        }

        internal abstract SchedulerViewMode ViewModePublic { get; }

        internal int BypassLayoutOptimizationsRefCount
        {
            get { return _bypassLayoutOptimizationsRefCount; }
            set
            {
                // Clamps at zero, so decrementing from 0 leaves 0 instead of -1 and one extra
                // release cannot cancel out a later request.
                _bypassLayoutOptimizationsRefCount = Math.Max(0, value);
            }
        }

        internal SchedulerLayer ContentLayer
        {
            get
            {
                // Created on first use; the constructor's UpdateLayerOrder call reaches this and
                // every other layer getter, so the same instance is returned from then on.
                if (_contentLayer == null)
                    _contentLayer = new SchedulerLayer("ContentLayer");
                return _contentLayer;
            }
        }

        internal SchedulerLayer DecoratorLayer
        {
            get
            {
                if (_decoratorLayer == null)
                    _decoratorLayer = new SchedulerLayer("DecoratorLayer");
                return _decoratorLayer;
            }
        }

        internal SchedulerLayer FixedHeaderLayer
        {
            get
            {
                if (_fixedHeaderLayer == null)
                    _fixedHeaderLayer = new SchedulerLayer("FixedHeaderLayer");
                return _fixedHeaderLayer;
            }
        }

        internal SchedulerLayer FixedLayer
        {
            get
            {
                if (_fixedLayer == null)
                    _fixedLayer = new SchedulerLayer("FixedLayer");
                return _fixedLayer;
            }
        }

        internal SchedulerLayer HeaderLayer
        {
            get
            {
                if (_headerLayer == null)
                    _headerLayer = new SchedulerLayer("HeaderLayer");
                return _headerLayer;
            }
        }

        internal SchedulerLayer HeaderDecoratorLayer
        {
            get
            {
                if (_headerDecoratorLayer == null)
                    _headerDecoratorLayer = new SchedulerLayer("HeaderDecoratorLayer");
                return _headerDecoratorLayer;
            }
        }

        internal FastIterationDictionary<ModelPath, List<ModelBase>> HiddenLayer
        {
            get
            {
                // Created on first access; unlike the ten layers it is not touched by the
                // constructor, so GetHiddenModels may create it empty.
                if (_hiddenLayer == null)
                    _hiddenLayer = new FastIterationDictionary<ModelPath, List<ModelBase>>();

                return _hiddenLayer;
            }
        }
        internal DateTime MaximumDate { get; set; }

        internal DateTime MinimumDate { get; set; }

        internal MonthInfo MonthInfo
        {
            get
            {
                // Built lazily for a one-day range on the local current date; the scroll-offset
                // methods below depend on it.
                if (_monthInfo == null)
                {
                    DateTime today = DateTime.Now.Date;
                    _monthInfo = new MonthInfo(this.Scheduler, new DateTimeRange(today, today));
                }

                return _monthInfo;
            }
        }


        internal double OverallAvailableWidth
        {
            get
            {
                return _overallAvailableWidth;
            }
            set
            {
                _overallAvailableWidth = value;
            }
        }

        internal double OverallAvailableHeight
        {
            get
            {
                return _overallAvailableHeight;
            }
            set
            {
                _overallAvailableHeight = value;
            }
        }

        /// <summary>
        /// The associated scheduler
        /// </summary>
        internal Scheduler Scheduler { get; private set; }

        /// <summary>
        /// The list built by UpdateLayerOrder; that method is private and only the constructor
        /// calls it, so this is the same instance for the object's lifetime.
        /// </summary>
        internal List<SchedulerLayer> SchedulerLayers { get { return _schedulerLayers; } }

        internal double ScrollAreaActualVisibleBottom
        {
            // The int cast truncates toward zero although the property returns double, so a bottom
            // of 120.7 reads as 120 and -3.4 reads as -3; the other edge and size getters below do
            // the same.
            get { return (int)this.ScrollAreaActualVisibleRegion.Bottom; }
        }

        internal double ScrollAreaActualVisibleHeight
        {
            get { return (int)this.ScrollAreaActualVisibleRegion.Height; }
        }

        internal double ScrollAreaActualVisibleLeft
        {
            get { return (int)this.ScrollAreaActualVisibleRegion.Left; }
        }

        internal Rect ScrollAreaActualVisibleRegion
        {
            get;
            set;
        }

        internal double ScrollAreaActualVisibleRight
        {
            get { return (int)this.ScrollAreaActualVisibleRegion.Right; }
        }

        internal double ScrollAreaActualVisibleTop
        {
            get { return (int)this.ScrollAreaActualVisibleRegion.Top; }
        }

        internal double ScrollAreaActualVisibleWidth
        {
            get { return (int)this.ScrollAreaActualVisibleRegion.Width; }
        }

        internal double ScrollAreaAvailableWidth
        {
            get
            {
                // Looked up on every read through ViewModeInfo, so it follows the scheduler's
                // current scroll-area rect rather than a stored value.
                return this.ViewModeInfo.ScrollAreaRect.Width;
            }
        }

        internal double ScrollAreaAvailableHeight
        {
            get
            {
                return this.ViewModeInfo.ScrollAreaRect.Height;
            }
        }

        internal int ScrollAreaContentHeight { get; set; }

        internal int ScrollAreaContentWidth { get; set; }

        internal SchedulerLayer SubContentLayer
        {
            get
            {
                if (_subContentLayer == null)
                    _subContentLayer = new SchedulerLayer("SubContentLayer");
                return _subContentLayer;
            }
        }

        internal SchedulerLayer SubHeaderLayer
        {
            get
            {
                if (_subHeaderLayer == null)
                    _subHeaderLayer = new SchedulerLayer("SubHeaderLayer");
                return _subHeaderLayer;
            }
        }

        internal SchedulerLayer SuperContentLayer
        {
            get
            {
                if (_superContentLayer == null)
                    _superContentLayer = new SchedulerLayer("SuperContentLayer");
                return _superContentLayer;
            }
        }

        internal SchedulerLayer SuperHeaderLayer
        {
            get
            {
                if (_superHeaderLayer == null)
                    _superHeaderLayer = new SchedulerLayer("SuperHeaderLayer");
                return _superHeaderLayer;
            }
        }

        internal ViewModeInternal ViewModeInternal
        {
            get
            {
                // Maps the derived class's public mode to the internal mode, which ViewModeInfo
                // then uses as the key for the scheduler's ViewModeManager lookup.
                return SchedulerViewModeManager.ViewModeInternalFromViewModePublic(this.ViewModePublic);
            }
        }

        internal SchedulerViewModeInfo ViewModeInfo
        {
            get
            {
                return this.Scheduler.ViewModeManager.GetViewModeInfo(this.ViewModeInternal);
            }
        } 
        #endregion Properties

        #region Methods

        #region Export
        internal abstract VisualModelExport CreateExportOverride(VisualModel visualModel);

        internal void ClearCachedScaledFontInfo()
        {
            _cachedScaledFontInfos.Clear();
        }
        internal VisualModelExport Export()
        {
            // The derived class creates the concrete export first; its constructor has already
            // built ten empty layer exports, which the assignments below replace.
            VisualModelExport newExportModel = this.CreateExportOverride(this);

            // Copy base class properties that are shared for all visual models
            newExportModel.ScrollAreaActualVisibleRegion = new RectData(
                            this.ScrollAreaActualVisibleRegion.X,
                            this.ScrollAreaActualVisibleRegion.Y,
                            this.ScrollAreaActualVisibleRegion.Width,
                            this.ScrollAreaActualVisibleRegion.Height);
            // The visible edges, height and width are copied after the getters' int truncation,
            // while the region above keeps the untruncated rect values.
            newExportModel.ScrollAreaContentWidth = this.ScrollAreaContentWidth;
            newExportModel.ScrollAreaContentHeight = this.ScrollAreaContentHeight;
            newExportModel.ScrollAreaActualVisibleTop = this.ScrollAreaActualVisibleTop;
            newExportModel.ScrollAreaActualVisibleLeft = this.ScrollAreaActualVisibleLeft;
            newExportModel.ScrollAreaActualVisibleRight = this.ScrollAreaActualVisibleRight;
            newExportModel.ScrollAreaActualVisibleBottom = this.ScrollAreaActualVisibleBottom;
            newExportModel.ScrollAreaActualVisibleHeight = this.ScrollAreaActualVisibleHeight;
            newExportModel.ScrollAreaActualVisibleWidth = this.ScrollAreaActualVisibleWidth;
            newExportModel.MinimumDate = this.MinimumDate;
            newExportModel.MaximumDate = this.MaximumDate;

            // Each layer becomes a new export built from its current models, with the layer's name
            // carried over.
            newExportModel.SubContentLayerExport = this.CreateSchedulerLayerExport(this.SubContentLayer);
            newExportModel.ContentLayerExport = this.CreateSchedulerLayerExport(this.ContentLayer);
            newExportModel.SuperContentLayerExport = this.CreateSchedulerLayerExport(this.SuperContentLayer);
            newExportModel.DecoratorLayerExport = this.CreateSchedulerLayerExport(this.DecoratorLayer);
            newExportModel.FixedLayerExport = this.CreateSchedulerLayerExport(this.FixedLayer);
            newExportModel.SubHeaderLayerExport = this.CreateSchedulerLayerExport(this.SubHeaderLayer);
            newExportModel.HeaderLayerExport = this.CreateSchedulerLayerExport(this.HeaderLayer);
            newExportModel.HeaderDecoratorLayerExport = this.CreateSchedulerLayerExport(this.HeaderDecoratorLayer);
            newExportModel.SuperHeaderLayerExport = this.CreateSchedulerLayerExport(this.SuperHeaderLayer);
            newExportModel.FixedHeaderLayerExport = this.CreateSchedulerLayerExport(this.FixedHeaderLayer);

            // The layer order could change based on model
            newExportModel.UpdateLayerOrder();

            // By this point LayerExports has been rebuilt from the new layer exports; the list
            // made in the export's constructor still held the replaced empty ones, and
            // ScaleFromDevicePixels would otherwise have scaled those.
            return newExportModel;
        }
        #endregion Export

        #region IEnumerable<ModelBase> GetAllModels(bool backwards = false)
        /// <summary>
        /// Used internally to enumerate all the models in the visual model
        /// </summary>
        /// <returns>An enumerable of all the models</returns>
        internal IEnumerable<ModelBase> GetAllModels(bool backwards = false)
        {
            // Walks SchedulerLayers in order; backwards reverses only the layer order, while
            // models inside each layer are still visited front to back.
            var schedulerLayers = this.SchedulerLayers;
            int layerCount = schedulerLayers.Count;

            // For the ten layers, forward runs i from 0 and stops at 10; backwards starts at 9,
            // steps by -1 and stops at -1, so the fixed header layer comes first and the
            // sub-content layer last.
            int start = backwards ? layerCount - 1 : 0;
            int end = backwards ? -1 : layerCount;
            int stepper = backwards ? -1 : 1;

            for (int i = start; i != end; i += stepper)
            {
                var layer = schedulerLayers[i];

                // The method is a lazy iterator, so nothing runs until enumeration, and each
                // layer's count is read only when the loop reaches that layer.
                int valueCount = layer.ValueList.Count;

                for (int j = 0; j < valueCount; j++)
                {
                    // RemovedList is indexed in step with ValueList; flagged slots are skipped,
                    // and so are null models.
                    if (layer.RemovedList[j])
                        continue;

                    var modelBase = layer.ValueList[j];

                    if (modelBase != null)
                        yield return modelBase;
                }
            }
        }
        #endregion //GetAllModels

        #region GetCachedScaledFontInfo
        // Cache some frequently used resources.
        internal FontInfo GetCachedScaledFontInfo(
            string cacheKey,
            FontInfo desiredFont,
            double availableWidth,
            double availableHeight,
            double maxFontSize,
            string text,
            Scheduler scheduler,
            SchedulerElementRole role)
        {
            // Returns the stored result only when the key exists, a result is stored, and every
            // input matches; otherwise it records the new inputs and recomputes with the scheduler
            // argument's GetLargestFontThatFits, not this.Scheduler.
            CachedFontInfo cachedInfo;

            if (_cachedScaledFontInfos.TryGetValue(cacheKey, out cachedInfo))
            {
                // Widths, heights and max size are compared with exact double equality, so 100 and
                // 100.0001 count as different and trigger a recompute; the text comparison is
                // ordinal string equality.
                if (Utilities.FontInfosAreEqual(desiredFont, cachedInfo.CalculatedBasedOnDesiredFontInfo) &&
                    cachedInfo.CalculatedFontInfo != null &&
                    availableWidth == cachedInfo.CalculatedBasedOnAvailableWidth &&
                    availableHeight == cachedInfo.CalculatedBasedOnAvailableHeight &&
                    maxFontSize == cachedInfo.CalculatedBasedOnMaxFontSize &&
                    text == cachedInfo.CalculatedBasedOnText)
                {
                    return cachedInfo.CalculatedFontInfo;
                }

                // On a miss the existing entry is reused and its inputs are overwritten, so each
                // key keeps a single entry and the old result is replaced.
                cachedInfo.CalculatedBasedOnDesiredFontInfo = Utilities.FontInfoFromFontInfo(desiredFont, false);
                cachedInfo.CalculatedBasedOnAvailableWidth = availableWidth;
                cachedInfo.CalculatedBasedOnAvailableHeight = availableHeight;
                cachedInfo.CalculatedBasedOnMaxFontSize = maxFontSize;
                cachedInfo.CalculatedBasedOnText = text;
            }
            else
            {
                // create a new info and add it to the cache
                cachedInfo = new CachedFontInfo()
                {
                    CalculatedBasedOnDesiredFontInfo = Utilities.FontInfoFromFontInfo(desiredFont, false),
                    CalculatedBasedOnAvailableWidth = availableWidth,
                    CalculatedBasedOnAvailableHeight = availableHeight,
                    CalculatedBasedOnMaxFontSize = maxFontSize,
                    CalculatedBasedOnText = text
                };

                // Add would throw on a duplicate key, but this branch runs only when TryGetValue
                // found no entry.
                _cachedScaledFontInfos.Add(cacheKey, cachedInfo);
            }

            // Cache the new font size
            return cachedInfo.CalculatedFontInfo =
                scheduler.GetLargestFontThatFits(text,
                    desiredFont,
                    availableWidth,
                    availableHeight,
                    maxFontSize,
                    role);
        }
        #endregion //GetCachedScaledFontInfo

        #region GetHiddenModels
        /// <summary>
        /// Used internally to enumerate all the hidden models in the visual model
        /// </summary>
        /// <returns>An enumerable of all the hidden models</returns>
        internal IEnumerable<ModelBase> GetHiddenModels()
        {
            // Walks the hidden layer's keys in list order, skips keys flagged as removed, and
            // yields each non-null model in every remaining key's list.
            var hiddenLayer = this.HiddenLayer;
            var hiddenKeys = this.HiddenLayer.KeyList;
            int hiddenCount = hiddenKeys.Count;
            var hiddenRemoved = this.HiddenLayer.RemovedList;

            for (int i = 0; i < hiddenCount; i++)
            {
                if (hiddenRemoved[i])
                    continue;

                var models = hiddenLayer[hiddenKeys[i]];

                for (int j = 0; j < models.Count; j++)
                {
                    var modelBase = models[j];

                    if (modelBase != null)
                        yield return modelBase;
                }
            }
        }
        #endregion //GetHiddenModels

        #region GetIsRefreshLayoutRequiredForAppointmentPropertyChanged
        /// <summary>
        /// The base answers true for appointment and resource changes and false for days-of-week
        /// changes; derived views override these to say when a layout refresh is needed.
        /// </summary>
        internal virtual bool GetIsRefreshLayoutRequiredForAppointmentPropertyChanged(AppointmentPropertyChangedEventArgs e)
        {
            // derived classes may override
            return true;
        }
        #endregion //GetIsRefreshLayoutRequiredForAppointmentPropertyChanged

        #region GetIsRefreshLayoutRequiredForAppointmentsChanged
        internal virtual bool GetIsRefreshLayoutRequiredForAppointmentsChanged(AppointmentsChangedEventArgs e)
        {
            // derived classes may override
            return true;
        }
        #endregion //GetIsRefreshLayoutRequiredForAppointmentsChanged

        #region GetIsRefreshLayoutRequiredforDaysOfWeekSettingsChanged
        internal virtual bool GetIsRefreshLayoutRequiredForDaysOfWeekSettingsChanged()
        {
            // derived classes may override
            return false;
        }
        #endregion //GetIsRefreshLayoutRequiredforDaysOfWeekSettingsChanged

        #region GetIsRefreshLayoutRequiredforDaysOfWeekSettingsPropertyChanged
        internal virtual bool GetIsRefreshLayoutRequiredForDaysOfWeekSettingsPropertyChanged(DayOfWeek dayOfWeek, string propertyName)
        {
            // derived classes may override
            return false;
        }
        #endregion //GetIsRefreshLayoutRequiredforDaysOfWeekSettingsChanged

        #region GetIsRefreshLayoutRequiredforResourcePropertyChanged
        internal virtual bool GetIsRefreshLayoutRequiredForResourcePropertyChanged(ResourcePropertyChangedEventArgs e)
        {
            // derived classes may override
            return true;
        }
        #endregion //GetIsRefreshLayoutRequiredforResourcePropertyChanged

        #region GetIsRefreshLayoutRequiredforResourcesChanged
        internal virtual bool GetIsRefreshLayoutRequiredForResourcesChanged(ResourcesChangedEventArgs e)
        {
            // derived classes may override
            return true;
        }
        #endregion //GetIsRefreshLayoutRequiredforResourcesChanged

        #region GetScrollOffsetOfDate
        internal Point GetScrollOffsetOfDate(SchedulerViewScrollDirection scrollDirection, DateTime date)
        {
            // Starts from the offset of the month holding the date, then adds the date's distance
            // within the month along the scroll axis.
            int scrollOffset = this.MonthInfo.GetMonthMetrics(date).ScrollOffset;

            // Vertical adds the month-name area, the day-of-week header and the whole weeks before
            // the date: offset 1000, name area 40, header 20, week height 100 and week index 2
            // give 1000+40+20+200 = 1260, returned as Point(0, 1260).
            if (scrollDirection == SchedulerViewScrollDirection.Vertical)
            {
                scrollOffset += this.MonthInfo.MonthNameAreaHeight;
                scrollOffset += this.MonthInfo.DayOfWeekHeaderHeight;
                scrollOffset += this.MonthInfo.WeekHeight * this.MonthInfo.GetIndexOfWeekInMonthForDate(date);

                return new Point(0d, scrollOffset);
            }
            else
            {
                // Horizontal adds the week-number column and the day-of-week index times the day
                // width cut to int: offset 500, column 30, index 3 and width 80.6 give 500+30+3*80
                // = 770.
                scrollOffset += this.MonthInfo.WeekNumberWidth;
                scrollOffset += this.MonthInfo.GetDayOfWeekIndex(date.DayOfWeek) * (int)this.MonthInfo.DaySize.Width;

                return new Point(scrollOffset, 0d);
            }
        }
        #endregion GetScrollOffsetOfDate

        #region GetScrollOffsetOfMonthContainingDate
        internal Point GetScrollOffsetOfMonthContainingDate(SchedulerViewScrollDirection scrollDirection, DateTime date)
        {
            // Returns only the month's start offset, placed on the axis that matches the scroll
            // direction, with 0 for the other coordinate.
            MonthMetrics monthMetrics = this.MonthInfo.GetMonthMetrics(date);

            if (scrollDirection == SchedulerViewScrollDirection.Vertical)
                return new Point(0d, monthMetrics.ScrollOffset);
            else
            {
                return new Point(monthMetrics.ScrollOffset, 0d);
            }
        }
        #endregion GetScrollOffsetOfMonthContainingDate

        #region Methods

        #region OnAppointmentPropertyChanged
        /// <summary>
        /// Empty change hooks; derived view models override the ones they need.
        /// </summary>
        internal virtual void OnAppointmentPropertyChanged(AppointmentPropertyChangedEventArgs e)
        {
        }
        #endregion //OnAppointmentPropertyChanged

        #region OnAppointmentsChanged
        internal virtual void OnAppointmentsChanged(AppointmentsChangedEventArgs e)
        {
        }
        #endregion //OnAppointmentsChanged

        #region OnDataChanged
        internal virtual void OnDataChanged()
        {
        }
        #endregion //OnDataChanged

        #region OnDataSourceChanged
        internal virtual void OnDataSourceChanged(ScheduleDataSource dataSource)
        {
        }
        #endregion //OnDataSourceChanged

        #region OnDaysOfWeekSettingsChanged
        internal virtual void OnDaysOfWeekSettingsChanged()
        {
        }
        #endregion //OnDaysOfWeekSettingsChanged

        #region OnDaysOfWeekSettingsPropertyChanged
        internal virtual void OnDaysOfWeekSettingsPropertyChanged(DayOfWeek dayOfWeek, string propertyName)
        {
        }
        #endregion //OnDaysOfWeekSettingsPropertyChanged

        #region OnResourcePropertyChanged
        internal virtual void OnResourcePropertyChanged(ResourcePropertyChangedEventArgs e)
        {
        }
        #endregion //OnResourcePropertyChanged

        #region OnResourcesChanged
        internal virtual void OnResourcesChanged(ResourcesChangedEventArgs e)
        {
        }
        #endregion //OnResourcesChanged

        #endregion // Methods

        #region Private Methods

        #region CreateSchedulerLayerExport
        private SchedulerLayerExport CreateSchedulerLayerExport(SchedulerLayer schedulerLayer)
        {
            // Builds an export layer with the same name and adds one model export per value, in
            // the order Values yields them, passing null to CreateModelExport.
            SchedulerLayerExport newSchedulerLayerExport = new SchedulerLayerExport(schedulerLayer.Name);

            foreach (var modelBase in schedulerLayer.Values)
            {
                var modelExport = modelBase.CreateModelExport(null);

                newSchedulerLayerExport.AddModelExport(modelExport);
            }

            return newSchedulerLayerExport;
        } 
        #endregion //CreateSchedulerLayerExport

        #region Method Reset
        private void Reset()
        {
            // Clears every layer in SchedulerLayers; the hidden layer is not in that list and
            // keeps its entries.
            foreach (SchedulerLayer layer in this.SchedulerLayers)
            {
                layer.Clear();
            } 
        }
        #endregion //Reset

        #region Method UpdateLayerOrder
        private void UpdateLayerOrder()
        {
            // The order set here is the order GetAllModels walks, and it matches the order
            // VisualModelExport.UpdateLayerOrder uses for its layer exports.
            _schedulerLayers = new List<SchedulerLayer>();

            _schedulerLayers.Add(this.SubContentLayer);
            _schedulerLayers.Add(this.ContentLayer);
            _schedulerLayers.Add(this.SuperContentLayer);
            _schedulerLayers.Add(this.DecoratorLayer);
            _schedulerLayers.Add(this.FixedLayer);

            _schedulerLayers.Add(this.SubHeaderLayer);
            _schedulerLayers.Add(this.HeaderLayer);
            _schedulerLayers.Add(this.HeaderDecoratorLayer);
            _schedulerLayers.Add(this.SuperHeaderLayer);
            _schedulerLayers.Add(this.FixedHeaderLayer);
        } 
        #endregion //UpdateLayerOrder

        #endregion //Private Methods

        #endregion //Methods
    }

    // Cache some frequently used resources
    internal class CachedFontInfo
    {
        /// <summary>
        /// Inputs the stored result was computed from; GetCachedScaledFontInfo compares them with
        /// new inputs to decide whether CalculatedFontInfo can be reused.
        /// </summary>
        internal double CalculatedBasedOnAvailableWidth;
        internal double CalculatedBasedOnAvailableHeight;
        internal double CalculatedBasedOnMaxFontSize;
        internal string CalculatedBasedOnText;
        internal FontInfo CalculatedBasedOnDesiredFontInfo;
        /// <summary>
        /// Result of the last computation; when it is null the cache check fails, which forces a
        /// recompute even if the inputs match.
        /// </summary>
        internal FontInfo CalculatedFontInfo;
    }
}
