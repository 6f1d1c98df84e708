/*
 * Holds a drawn shape as a ModelBase under the "shape" key: its kind, fill and stroke brushes, and
 * a list of line segments. Each setter stores the value and raises OnPropertyChanged only when it
 * differs, and PropertyChangedOverride then marks the content dirty. GetPropertyValue answers
 * ShapeType itself and hands other names to the base, while SetPropertyValue passes every name to
 * the base and then also handles ShapeType. CreateModelExport copies the kind and a converted fill
 * into a ShapeModelExport.
 */
using System.Collections.Generic;
using System.Linq;

using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.VisualData;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal class ShapeModel : ModelBase
    {
        internal const string SHAPE_MODEL_KEY = "shape";
        internal const ModelType SHAPE_MODEL_TYPE = ModelType.Shape;

        #region Constructor

        internal ShapeModel()
            : base(ModelType.Shape, SHAPE_MODEL_KEY)
        {

        }

        #endregion

        #region Base Class Overrides

        #region CreateModelExport

        /// <summary>
        /// A ShapeModelExport is created only when none is passed in, so a subclass can supply its
        /// own derived export; the base fills the common fields first, and the cast then requires a
        /// ShapeModelExport or throws InvalidCastException.
        /// </summary>
        protected internal override ModelBaseExport CreateModelExport(ModelBaseExport export)
        {
            if (export == null)
                export = new ShapeModelExport();

            export = base.CreateModelExport(export);
            ShapeModelExport e = (ShapeModelExport)export;
            e.ShapeType = this.ShapeType;
            e.Fill = AppearanceHelper.FromBrushExtended(this.Fill);

            return export;
        }

        #endregion

        #region GetPropertyValue

        internal override object GetPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                case ShapeModel.ShapeTypePropertyName:
                    return this.ShapeType;
            }

            return base.GetPropertyValue(propertyName);
        }

        #endregion

        #region PropertyChangedOverride

        /// <summary>
        /// Both branches of the switch set IsContentDirty, so a change under any name, including
        /// base-class names, leaves the content dirty after the base has handled it.
        /// </summary>
        protected override void PropertyChangedOverride(string propertyName, object oldValue, object newValue)
        {
            base.PropertyChangedOverride(propertyName, oldValue, newValue);

            switch (propertyName)
            {
                case ShapeModel.FillPropertyName:
                case ShapeModel.ShapeTypePropertyName:
                case ShapeModel.LinesPropertyName:
                    this.IsContentDirty = true;
                    break;
                default:
                    this.IsContentDirty = true;
                    break;
            }
        }

        #endregion

        #region SetPropertyValue

        /// <summary>
        /// The base always sees the value first; for ShapeType the value must be a boxed ShapeType,
        /// as any other type makes the cast throw.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);

            switch (propertyName)
            {
                case ShapeModel.ShapeTypePropertyName:
                    this.ShapeType = (ShapeType)value;
                    break;
            }
        }

        #endregion

        #endregion

        #region Properties

        #region Fill

        public const string FillPropertyName = "Fill";
        private Brush _fill;
        public Brush Fill
        {
            get
            {
                return _fill;
            }
            set
            {
                var old = _fill;
                _fill = value;
                if (_fill != old)
                    this.OnPropertyChanged(FillPropertyName, old, _fill);
            }
        }

        #endregion

        #region Lines

        public const string LinesPropertyName = "Lines";
        private List<ShapeModelLineSegment> _lines;
        /// <summary>
        /// Read-only view of the segment list, created empty on first read so callers never get
        /// null; AddLines is the method here that changes it and raises the notification.
        /// </summary>
        public IEnumerable<ShapeModelLineSegment> Lines
        {
            get
            {
                if (_lines == null)
                {
                    _lines = new List<ShapeModelLineSegment>();
                }

                return _lines;
            }
        }

        #endregion

        #region ShapeType

        public const string ShapeTypePropertyName = "ShapeType";
        private ShapeType _shapeType;
        public ShapeType ShapeType
        {
            get
            {
                return _shapeType;
            }
            set
            {
                ShapeType old = _shapeType;
                _shapeType = value;
                if (_shapeType != old)
                    this.OnPropertyChanged(ShapeTypePropertyName, old, _shapeType);
            }
        }

        #endregion

        #region Stroke

        public const string StrokePropertyName = "Stroke";
        private Brush _stroke;
        public Brush Stroke
        {
            get
            {
                return _stroke;
            }
            set
            {
                Brush old = _stroke;
                _stroke = value;
                if (_stroke != old)
                    this.OnPropertyChanged(StrokePropertyName, old, _stroke);
            }
        }

        #endregion

        #endregion

        #region Methods

        #region AddLines

        /// <summary>
        /// Appends the segments, or replaces the list when addToExisting is false, and raises a
        /// Lines change only when the contents differ. Segments compare by reference, as
        /// ShapeModelLineSegment does not override Equals: replacing two segments with the same two
        /// instances raises nothing, while an empty list with addToExisting false on three segments
        /// raises a change from three to zero. A null list makes AddRange throw
        /// ArgumentNullException, after any Clear has run.
        /// </summary>
        internal void AddLines(IList<ShapeModelLineSegment> lines, bool addToExisting = true)
        {
            if(_lines == null)
                _lines = new List<ShapeModelLineSegment>();

            // Snapshot taken before the in-place change so the event can carry the previous
            // contents.
            var old = _lines.ToArray();
            if (!addToExisting)
                _lines.Clear();
            _lines.AddRange(lines);
            var result = _lines.ToArray();

            if (!result.SequenceEqual(old))
                this.OnPropertyChanged(LinesPropertyName, old, result);
        }
        #endregion

        #endregion
    }
}
