/*
 * Contract for the platform view that scheduler code talks to. It carries notices of changes to
 * content size, scroll direction, month scroll mode, primary and secondary view modes, split
 * orientation and background, together with requests to measure text, scroll and invalidate the
 * whole layout. Most members take a ViewModeInternal so the implementation can tell whether the
 * month, agenda or day/week view is affected.
 */
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using Infragistics.Portable.Graphics;

namespace Infragistics.Scheduler.Core
{
    internal interface INativeSchedulerView
    {
        #region Methods

        #region OnContentSizeChanged

        void OnContentSizeChanged(ViewModeInternal viewModeInternal);
        #endregion //OnContentSizeChanged

        #region MeasureString

        /// <summary>
        /// Returns the size the text takes in the given font for the given element role;
        /// constrainingWidth defaults to 0 when callers omit it.
        /// </summary>
        Infragistics.Portable.Size MeasureString( string stringToMeasure, Infragistics.Portable.FontInfo font, SchedulerElementRole role, int constrainingWidth = 0 );
        #endregion //MeasureString

        #region ScrollViewTo

        /// <summary>
        /// The scroll target is given as whole-number x and y for the named view, and animated
        /// chooses whether the move is animated.
        /// </summary>
        void ScrollViewTo(ViewModeInternal viewModeInternal, int x, int y, bool animated);

        #endregion //ScrollViewTo
              
        #region OnScrollDirectionChanged

        /// <summary>
        /// The new direction arrives as the internal enum, which adds Both and None to the two
        /// values of the public SchedulerViewScrollDirection.
        /// </summary>
        void OnScrollDirectionChanged(ViewModeInternal viewModeInternal, ScrollDirectionInternal newScrollDirection);

        #endregion //OnScrollDirectionChanged

        #region OnScrollModeChanged

        void OnScrollModeChanged(ViewModeInternal viewModeInternal, MonthViewScrollMode newScrollMode);

        #endregion //OnScrollModeChanged
        
        #region OnSecondaryViewModeAdded

        /// <summary>
        /// Called when a secondary view mode has been added to the <see cref="SchedulerViewSettings.SecondaryViewModes"/> collection.
        /// </summary>
        /// <param name="viewModeInternal"></param>
        void OnSecondaryViewModeAdded(ViewModeInternal viewModeInternal);

        #endregion //OnSecondaryViewModeAdded

        #region OnSecondaryViewModeRemoved

        /// <summary>
        /// Called when a secondary view mode is being removed the <see cref="SchedulerViewSettings.SecondaryViewModes"/> collection.
        /// </summary>
        /// <param name="viewModeInternal"></param>
        void OnSecondaryViewModeRemoved(ViewModeInternal viewModeInternal);

        #endregion //OnSecondaryViewModeRemoved

        #region OnPrimaryViewModeChanged

        void OnPrimaryViewModeChanged(ViewModeInternal viewModeInternal);

        #endregion //OnPrimaryViewModeChanged

        #region OnViewSplitOrientationChanged

        /// <summary>
        /// This member, MeasureString and InvalidateOverallLayout are the ones that take no
        /// ViewModeInternal argument.
        /// </summary>
        void OnViewSplitOrientationChanged();

        #endregion //OnViewSplitOrientationChanged

        #region OnBackgroundBrushChanged

        void OnBackgroundBrushChanged(ViewModeInternal viewModeInternal);

        #endregion //OnBackgroundBrushChanged

        #region InvalidateOverallLayout

        void InvalidateOverallLayout();

        #endregion //InvalidateOverallLayout
        #endregion Methods        
    }
}
