/*
 * Stands in for a native scheduler view that does nothing: one lazily created instance is shared,
 * every notification or scroll call returns at once, and text measurement always reports a zero
 * size.
 */
using Infragistics.Portable;

namespace Infragistics.Scheduler.Core
{
    internal class NativeSchedulerViewDummy : INativeSchedulerView
    {
        /// <summary>
        /// Holds the shared instance; it stays null until Instance is first read.
        /// </summary>
        private static NativeSchedulerViewDummy s_instance;

        internal static NativeSchedulerViewDummy Instance
        {
            get
            {
                // The first read creates the object and later reads return that same one.
                if (s_instance == null)
                {
                    s_instance = new NativeSchedulerViewDummy();
                }

                return s_instance;
            }
        }

        void INativeSchedulerView.InvalidateOverallLayout()
        {
        }

        Size INativeSchedulerView.MeasureString(string stringToMeasure, FontInfo font, SchedulerElementRole role, int constrainingWidth)
        {
            // The result is zero by zero whatever the string, font, role or constraining width.
            return new Size(0, 0);
        }

        void INativeSchedulerView.OnBackgroundBrushChanged(ViewModeInternal viewModeInternal)
        {
        }

        /// <summary>
        /// Unlike the other members this one is public, so it can be called on the class directly;
        /// it also does nothing.
        /// </summary>
        public void OnContentSizeChanged(ViewModeInternal viewModeInternal)
        {
        }

        void INativeSchedulerView.OnPrimaryViewModeChanged(ViewModeInternal viewModeInternal)
        {
        }

        void INativeSchedulerView.OnScrollDirectionChanged(ViewModeInternal viewModeInternal, ScrollDirectionInternal newScrollDirection)
        {
        }

        void INativeSchedulerView.OnScrollModeChanged(ViewModeInternal viewModeInternal, MonthViewScrollMode newScrollMode)
        {
        }

        void INativeSchedulerView.OnSecondaryViewModeAdded(ViewModeInternal viewModeInternal)
        {
        }

        void INativeSchedulerView.OnSecondaryViewModeRemoved(ViewModeInternal viewModeInternal)
        {
        }

        void INativeSchedulerView.OnViewSplitOrientationChanged()
        {
        }

        /// <summary>
        /// The target offsets and the animation flag are ignored.
        /// </summary>
        void INativeSchedulerView.ScrollViewTo(ViewModeInternal viewModeInternal, int x, int y, bool animated)
        {
        }
    }
}
