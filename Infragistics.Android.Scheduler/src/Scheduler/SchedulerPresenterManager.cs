using Android.Graphics;
using Infragistics.Scheduler.Core;
using System;

namespace Infragistics.Controls.Scheduler
{
    /// <summary>
    /// Gives each model of the core's visual model the presenter that draws it. A model keeps its
    /// presenter (ModelBase.Presenter) for its whole life, also when the core recycles it for another
    /// path, so presenters are recycled together with their models.
    /// </summary>
    internal class SchedulerPresenterManager
    {
        private readonly Infragistics.Scheduler.Core.Scheduler _scheduler;

        internal SchedulerPresenterManager(Infragistics.Scheduler.Core.Scheduler scheduler)
        {
            _scheduler = scheduler;
        }

        /// <summary>
        /// The presenter of the model, created on first use, shown in the given native view.
        /// </summary>
        internal SchedulerModelPresenter GetPresenter(ModelBase model, INativeView nativeView)
        {
            var presenter = model.Presenter as SchedulerModelPresenter;
            if (presenter == null)
            {
                presenter = CreatePresenter(model);
                model.Presenter = presenter;
            }

            presenter.NativeView = nativeView;
            return presenter;
        }

        private static SchedulerModelPresenter CreatePresenter(ModelBase model)
        {
            // Text models include the headers (day of week, month name, week number, agenda day);
            // time slots and day cells draw their background only.
            if (model is TextModel)
                return new TextModelPresenter();
            if (model is ShapeModel)
                return new ShapeModelPresenter();
            return new SchedulerModelPresenter();
        }
    }

    /// <summary>
    /// Draws one model: its background over its rect, clipped to the rect when the model asks for it.
    /// ModelUpdated takes what is drawn from the model, so a drawing shows the model as it was at its
    /// last update.
    /// </summary>
    internal class SchedulerModelPresenter : IModelPresenter
    {
        protected readonly Paint _backgroundPaint = new Paint();
        private bool _clipContents;

        internal ModelBase Model { get; private set; }

        internal int X { get; private set; }
        internal int Y { get; private set; }
        internal int Width { get; private set; }
        internal int Height { get; private set; }

        public INativeView NativeView { get; internal set; }

        public void ModelUpdated(ModelBase model)
        {
            this.Model = model;
            this.X = model.X;
            this.Y = model.Y;
            this.Width = model.Width;
            this.Height = model.Height;
            _clipContents = model.ClipContents;
            _backgroundPaint.Color = AndroidAPIConverter.GetDroidColor(model.Background);
            this.ModelUpdatedOverride(model);
            model.CleanDirtyFlags();
        }

        protected virtual void ModelUpdatedOverride(ModelBase model)
        {
        }

        internal bool Contains(float x, float y)
        {
            return x >= this.X && x < this.X + this.Width && y >= this.Y && y < this.Y + this.Height;
        }

        internal void Draw(Canvas canvas)
        {
            if (this.Width <= 0 || this.Height <= 0)
                return;

            canvas.Save();
            if (_clipContents)
                canvas.ClipRect(this.X, this.Y, this.X + this.Width, this.Y + this.Height);
            this.DrawOverride(canvas);
            canvas.Restore();
        }

        protected virtual void DrawOverride(Canvas canvas)
        {
            DrawBackground(canvas);
        }

        protected void DrawBackground(Canvas canvas)
        {
            if (_backgroundPaint.Color.A != 0)
                canvas.DrawRect(this.X, this.Y, this.X + this.Width, this.Y + this.Height, _backgroundPaint);
        }
    }

    /// <summary>
    /// A rectangle or an ellipse filled with the shape's fill; the fill is the whole shape, so the
    /// model's background (white unless set, and no shape sets it) is not drawn.
    /// </summary>
    internal class ShapeModelPresenter : SchedulerModelPresenter
    {
        private readonly Paint _fillPaint = new Paint();
        private ShapeType _shapeType;

        protected override void ModelUpdatedOverride(ModelBase model)
        {
            var shape = (ShapeModel)model;
            _shapeType = shape.ShapeType;
            _fillPaint.Color = AndroidAPIConverter.GetDroidColor(shape.Fill);
            _fillPaint.AntiAlias = true;
        }

        protected override void DrawOverride(Canvas canvas)
        {
            if (_fillPaint.Color.A == 0)
                return;

            if (_shapeType == ShapeType.Ellipse)
                canvas.DrawCircle(this.X + this.Width / 2f, this.Y + this.Height / 2f, Math.Min(this.Width, this.Height) / 2f, _fillPaint);
            else
                canvas.DrawRect(this.X, this.Y, this.X + this.Width, this.Y + this.Height, _fillPaint);
        }
    }

    /// <summary>
    /// A text over its background, inside the model's padding, aligned as the model says, on one line
    /// cut with an ellipsis or, for a wrapping model, on up to MaxLines lines.
    /// </summary>
    internal class TextModelPresenter : SchedulerModelPresenter
    {
        private const string Ellipsis = "\u2026";

        private readonly Paint _textPaint = new Paint();
        private string _text;
        private int _paddingLeft, _paddingTop, _paddingRight, _paddingBottom;
        private ContentHorizontalAlignment _horizontalAlignment;
        private ContentVerticalAlignment _verticalAlignment;
        private LineBreakStyle _lineBreakStyle;
        private int _maxLines;

        protected override void ModelUpdatedOverride(ModelBase model)
        {
            var text = (TextModel)model;
            _text = text.Text;
            _paddingLeft = text.PaddingLeft;
            _paddingTop = text.PaddingTop;
            _paddingRight = text.PaddingRight;
            _paddingBottom = text.PaddingBottom;
            _horizontalAlignment = text.HorizontalAlignment;
            _verticalAlignment = text.VerticalAlignment;
            _lineBreakStyle = text.LineBreakStyle;
            _maxLines = Math.Max(1, text.MaxLines);

            var fontInfo = text.FontInfo;
            _textPaint.Color = AndroidAPIConverter.GetDroidColor(text.TextBrush);
            _textPaint.AntiAlias = true;
            _textPaint.TextSize = (float)AndroidAPIConverter.GetFontSize(fontInfo, _textPaint.TextSize);
            string family = AndroidAPIConverter.GetFontFamily(fontInfo, null);
            var style = AndroidAPIConverter.GetFontStyle(fontInfo, TypefaceStyle.Normal);
            _textPaint.SetTypeface(family == null ? Typeface.DefaultFromStyle(style) : Typeface.Create(family, style));
        }

        protected override void DrawOverride(Canvas canvas)
        {
            base.DrawOverride(canvas);

            if (string.IsNullOrEmpty(_text) || _textPaint.Color.A == 0)
                return;

            float left = this.X + _paddingLeft;
            float top = this.Y + _paddingTop;
            float width = this.Width - _paddingLeft - _paddingRight;
            float height = this.Height - _paddingTop - _paddingBottom;
            if (width <= 0 || height <= 0)
                return;

            var lines = _lineBreakStyle == LineBreakStyle.Wrap
                ? WrapLines(_text, width, _maxLines)
                : new[] { FitLine(_text, width, _lineBreakStyle == LineBreakStyle.TailClipWithEllipsis) };

            float lineHeight = _textPaint.FontSpacing;
            float blockHeight = lineHeight * lines.Length;
            float blockTop;
            switch (_verticalAlignment)
            {
                case ContentVerticalAlignment.Center:
                    blockTop = top + (height - blockHeight) / 2;
                    break;
                case ContentVerticalAlignment.Bottom:
                case ContentVerticalAlignment.Auto:
                    blockTop = top + height - blockHeight;
                    break;
                default:
                    blockTop = top;
                    break;
            }

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                float lineWidth = _textPaint.MeasureText(line);
                float x;
                switch (_horizontalAlignment)
                {
                    case ContentHorizontalAlignment.Center:
                        x = left + (width - lineWidth) / 2;
                        break;
                    case ContentHorizontalAlignment.Right:
                    case ContentHorizontalAlignment.Auto:
                        x = left + width - lineWidth;
                        break;
                    default:
                        x = left;
                        break;
                }

                float baseline = blockTop + i * lineHeight - _textPaint.Ascent();
                canvas.DrawText(line, x, baseline, _textPaint);
            }
        }

        // The text, or as much of its start as fits followed by an ellipsis.
        private string FitLine(string text, float width, bool ellipsis)
        {
            if (!ellipsis || _textPaint.MeasureText(text) <= width)
                return text;

            int length = text.Length;
            while (length > 0 && _textPaint.MeasureText(text.Substring(0, length) + Ellipsis) > width)
                length--;
            return text.Substring(0, length) + Ellipsis;
        }

        // Breaks the text at spaces into lines that fit the width; the last allowed line takes the
        // rest, cut with an ellipsis when it does not fit.
        private string[] WrapLines(string text, float width, int maxLines)
        {
            var lines = new System.Collections.Generic.List<string>();
            string[] words = text.Split(' ');
            string current = null;
            int i = 0;
            for (; i < words.Length && lines.Count < maxLines - 1; i++)
            {
                string candidate = current == null ? words[i] : current + " " + words[i];
                if (current != null && _textPaint.MeasureText(candidate) > width)
                {
                    lines.Add(current);
                    current = words[i];
                }
                else
                {
                    current = candidate;
                }
            }

            string rest = current;
            for (; i < words.Length; i++)
                rest = rest == null ? words[i] : rest + " " + words[i];
            if (rest != null)
                lines.Add(FitLine(rest, width, true));

            return lines.ToArray();
        }
    }
}
