/*
 * Holds a view's visible days and time slots and writes them as text for export. SerializeOverride
 * appends TotalVisibleDays and then, only when it is positive and VisibleDays is not empty, up to
 * seven dates followed by every visible time slot. These properties are set from outside, so they
 * must be filled before serializing.
 */
using System;
using System.Linq;
using System.Text;
using Infragistics.Portable;
using Infragistics.Scheduler.Data;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class VisualModelDWViewExport : VisualModelExport
    {
        internal VisualModelDWViewExport()
        { }

        protected internal override void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            base.ScaleFromDevicePixels(visualDataPixelScalingOptions);
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            // Serialize data specific to this visual model type
            // 
            sb.Append("totalVisibleDays : " + TotalVisibleDays + ", ");

            if (TotalVisibleDays > 0)
            {
                if (this.VisibleDays.Length > 0)
                {
                    sb.Append("visibleDays : ");

                    // At most seven dates are written: with ten visible days, only the first seven
                    // appear.
                    int maxDateExport = System.Math.Min(7, this.VisibleDays.Length);

                    for (int i = 0; i < maxDateExport; i++)
                        sb.Append(this.VisibleDays[i].ToString("MM-dd-yyy") + ", ");

                    sb.Append("visibleTimeSlots : ");

                    // Every time slot is written with no limit, but only inside the visible-days
                    // checks above.
                    maxDateExport = this.VisibleTimeSlots.Length;

                    for (int i = 0; i < maxDateExport; i++)
                    {
                        TimeRange tr = this.VisibleTimeSlots[i].TimeRange;
                        // Each slot is written as its start and end ticks joined by a hyphen.
                        sb.Append(tr.Start.Ticks.ToString() + "-" + tr.End.Ticks.ToString() + ", ");
                    }
                }
            }
        }

        public int TotalVisibleDays
        {
            get;
            set;
        }

        public int TotalVisibleTimeSlots
        {
            get;
            set;
        }

        public DateTime[] VisibleDays
        {
            get;
            set;
        }

        internal TimeSlot[] VisibleTimeSlots
        {
            get;
            set;
        }
    }
}
