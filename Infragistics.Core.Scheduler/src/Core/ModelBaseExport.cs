/*
 * Holds the exported position, size, selection, alignment, role, brush and font settings of one
 * scheduler element and writes them out as a brace-wrapped text object of name : value pairs.
 * ScaleFromDevicePixels rewrites the geometry and font size in place through DeviceUtils, so
 * calling it before Serialize changes the numbers that get written. Serialize writes the common
 * fields, lets a derived class append its own through SerializeOverride, and then trims the
 * trailing separator. A derived class can also change the written type name through the Type
 * property.
 */
using System;
using System.Linq;
using System.Text;
using Infragistics.Portable.VisualData;
using Infragistics.Core;
using Infragistics.Portable;


namespace Infragistics.Scheduler.Core
{
    public class ModelBaseExport
    {
        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Each value is replaced in place, so a second call converts the already converted
            // numbers again; FontSize goes through the font conversion rather than the one used
            // for geometry.
            this.Height = DeviceUtils.FromPixelUnits(this.Height);
            this.Width = DeviceUtils.FromPixelUnits(this.Width);
            this.X = DeviceUtils.FromPixelUnits(this.X);
            this.Y = DeviceUtils.FromPixelUnits(this.Y);
            this.FontSize = DeviceUtils.FromFontPixelUnits(this.FontSize);
        }

        internal string Serialize()
        {
            var sb = new StringBuilder();
            sb.Append("{ ");
            // Every pair ends with ", " so a derived SerializeOverride can keep appending pairs in
            // the same form; the last separator is trimmed afterwards.
            sb.Append("type : \"" + Type + "\", ");
            sb.Append("x : " + X + ", ");
            sb.Append("y : " + Y + ", ");
            sb.Append("height : " + Height + ", ");
            sb.Append("width : " + Width + ", ");
            sb.Append("selectedStatus : " + SelectedStatus + ", ");
            // IsSelected is written as a single-quoted string, so a selected element yields
            // isSelected : 'True' rather than a bare boolean.
            sb.Append("isSelected : '" + IsSelected + "', ");
            sb.Append("virtualizationPercentage : " + VirtualizationPercentage + ", ");
            // BackgroundBrushData is serialized without a null check, unlike TextColor below, so
            // it has to be set before Serialize is called.
            sb.Append("backgroundBrushData : " + BackgroundBrushData.Serialize() + ", ");
            // Alignments and role are written as their underlying integer values, not their names.
            sb.Append("horizontalAlignment : " + (int)HorizontalAlignment + ", ");
            sb.Append("verticalAlignment : " + (int)VerticalAlignment + ", ");
            sb.Append("role : " + (int)Role + ", ");
            sb.Append("renderValue : \"" + RenderValue + "\", ");

            // The optional text color and font fields are written only when set: a null TextColor,
            // null or empty font strings and a NaN FontSize are left out entirely.
            if (TextColor != null)
            {
                sb.Append("textColor : " + TextColor.Serialize() + ", ");
            }

            if (!String.IsNullOrEmpty(FontStyle))
            {
                sb.Append("fontStyle : \"" + FontStyle + "\", ");
            }

            if (!String.IsNullOrEmpty(FontVariant))
            {
                sb.Append("fontVariant : \"" + FontVariant + "\", ");
            }

            if (!String.IsNullOrEmpty(FontWeight))
            {
                sb.Append("fontWeight : \"" + FontWeight + "\", ");
            }

            if (!String.IsNullOrEmpty(FontFamily))
            {
                sb.Append("fontFamily : \"" + FontFamily + "\", ");
            }

            if (!String.IsNullOrEmpty(FontStretch))
            {
                sb.Append("fontStretch : \"" + FontStretch + "\", ");
            }
            if (!Double.IsNaN(FontSize))
            {
                sb.Append("fontSize : " + FontSize + ", ");
            }

            // Runs after all base fields, so anything a derived class appends appears after the
            // font fields and before the closing brace.
            SerializeOverride(sb);

            var strValue = sb.ToString();
            
            // Drops the final ", " left by the last pair, so text ending in "fontSize : 12, " ends
            // in "fontSize : 12" before "} " is added; if an override leaves other text at the
            // end, nothing is trimmed.
            if (strValue.EndsWith(", "))
            {
                strValue = strValue.Substring(0, strValue.Length - 2);
            }

            strValue += "} ";

            return strValue;
        }

        protected virtual void SerializeOverride(StringBuilder sb)
        { 
            
        }

        #region Public Properties
        public BrushAppearanceData BackgroundBrushData { get; set; }
        public string FontStyle { get; set; }

        public string FontVariant { get; set; }

        public string FontWeight { get; set; }

        public double FontSize { get; set; }

        public string FontFamily { get; set; }

        public string FontStretch { get; set; }

        public double Height { get; set; }

        public ContentHorizontalAlignment HorizontalAlignment { get; set; }

        public bool IsSelected { get; set; }

        public string RenderValue { get; set; }

        public SchedulerElementRole Role { get; set; }

        public double SelectedStatus { get; set; }
        public BrushAppearanceData TextColor {get; set;}

        /// <summary>
        /// Written quoted as the type field; the base writes "Model" and derived exports can return
        /// their own name.
        /// </summary>
        protected virtual string Type { get { return "Model"; } }

        public ContentVerticalAlignment VerticalAlignment { get; set; }

        public double VirtualizationPercentage { get; set; }

        public double Width { get; set; }

        public double X { get; set; }

        public double Y { get; set; }
        #endregion //Public Properties
    }
}
