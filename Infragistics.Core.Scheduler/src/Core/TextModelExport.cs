/*
 * Carries a model's text and writes it as a double-quoted value after the base fields.
 */
using System;
using System.Linq;
using System.Text;

using Infragistics.Portable;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class TextModelExport : ModelBaseExport
    {
        #region Properties

        #region Type

        protected override string Type
        {
            get { return TextModel.TEXT_MODEL_KEY; }
        }

        #endregion

        #region Text

        public string Text { get; set; }

        #endregion

        #endregion

        #region SerializeOverride

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);

            // Backslashes are doubled first so the backslashes added for quotes and line breaks
            // are not doubled again: a"b becomes a\"b; a null Text leaves the quotes empty.
            sb.Append("text : \"" + this.Text?.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\", ");
        }

        #endregion
    }
}
