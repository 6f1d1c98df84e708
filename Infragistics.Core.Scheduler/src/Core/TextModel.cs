/*
 * Holds a single string as a ModelBase under the "text" key and serves as the base for models that
 * only change the type and key, such as the day-of-week header. The Text setter raises
 * OnPropertyChanged only when the string changes by value, and GetPropertyValue, SetPropertyValue
 * and CreateModelExport expose that same value by name and in the export.
 */
using System;

using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal class TextModel : ModelBase
    {
        internal const string TEXT_MODEL_KEY = "text";
        internal const ModelType TEXT_MODEL_TYPE = ModelType.Text;

        internal TextModel()
            : base(ModelType.Text, TEXT_MODEL_KEY)
        {

        }
        /// <summary>
        /// Lets a subclass choose its own model type and key while keeping the Text property and
        /// its handling.
        /// </summary>
        internal TextModel(ModelType modelType, string modelKey)
            : base(modelType, modelKey)
        {
        }

        #region Properties

        #region Text

        internal const string TextPropertyName = "Text";
        private string _text = String.Empty;
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                string old = _text;
                _text = value;
                if (_text != old)
                    this.OnPropertyChanged(TextPropertyName, old, _text);
            }
        }

        #endregion

        #endregion

        #region Base Class Overrides

        #region CreateModelExport

        /// <summary>
        /// Creates a TextModelExport only when none is passed, so a subclass's export, which must
        /// derive from TextModelExport for the cast to succeed, also gets Text filled in here.
        /// </summary>
        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            if (export == null)
                export = new TextModelExport();

            export = base.CreateModelExport(export);
            TextModelExport e = (TextModelExport)export;
            e.Text = this.Text;

            return export;
        }

        #endregion

        #region GetPropertyValue

        internal override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case TextModel.TextPropertyName:
                    return this.Text;
            }

            return base.GetPropertyValue(propertyName);
        }

        #endregion

        /// <summary>
        /// Every name reaches the base first; for Text a non-string value makes the cast throw,
        /// while null is accepted and stored.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);

            switch (propertyName)
            {
                case TextModel.TextPropertyName:
                    this.Text = (string)value;
                    break;
            }
        }

        #endregion
    }
}
