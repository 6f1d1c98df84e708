/*
 * Carries a shape's kind and fill in plain form and writes them as key-value text after the base
 * fields, each pair followed by a comma and a space.
 */
using System;
using System.Linq;
using System.Text;

using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class ShapeModelExport : ModelBaseExport
    {
        #region Properties

        #region Fill

        public BrushAppearanceData Fill { get; set; }

        #endregion

        #region Type

        protected override string Type
        {
            get { return ShapeModel.SHAPE_MODEL_KEY; }
        }

        #endregion

        #region ShapeType

        public ShapeType ShapeType { get; set; }

        #endregion

        #endregion

        #region SerializeOverride

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);

            // The enum member name is written in double quotes; the fill pair is left out entirely
            // when Fill is null.
            sb.Append("shapeType : \"" + this.ShapeType.ToString() + "\", ");

            if (this.Fill != null)
                sb.Append("fill : " + this.Fill.Serialize() + ", ");
        }

        #endregion
    }
}
