/*
 * Builds and places the navigation header models for a scheduler layout pass. The public method
 * lays a small star grid over the navigation header area and fills it with five models: a
 * background, a bottom border, a date label and two navigation button labels. The private and
 * internal Prepare methods obtain each model from the VisibilityEngine and set its role, area,
 * brushes and text. The public method then resolves the grid once and hands each item's rectangle
 * to the VisibilityEngine. Models come from PrepareModel before the grid is resolved, and they are
 * positioned only after it.
 */
using Infragistics.Layout;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    internal static class ModelHelpers
    {
		internal static void CreateAndPositionModelsForNavigationHeader(Scheduler scheduler, VisibilityEngine visibilityEngine, LayoutPassData layoutPassData, string dateText, SchedulerElementRole dateTextRole, FontInfo dateTextFontInfo, FontInfo buttonTextFontInfo, Brush dateTextBrush, VisualModel visualModel, SpatialEngine spatialEngine)
		{
			// A collapsed header returns before any model is prepared or positioned, so this pass
			// creates no navigation header models.
			if (Visibility.Collapsed == scheduler.NavigationHeaderVisibility)
			{
				return;
			}

			// Only the width and height of this rectangle reach the grid, so the item rects
			// computed below are measured inside the grid rather than in the header's position on
			// screen.
			Rect navigationHeaderRect = scheduler.ViewModeManager.GetViewModeInfo(spatialEngine.ViewModePublic).GetRectForArea(ContainingArea.NavigationHeader);

			// Rows are top padding, content and bottom padding; columns are left padding, previous
			// button, date text, next button and right padding.
			int gridRows = 3;
			int gridCols = 5;

			int gridCol_Margin = 0;
			int gridCol_NavButtonLeft = 1;
			int gridCol_DateText = 2;
			// Derived from gridCols: with 5 columns the next button sits in column 3 and the right
			// padding in column 4, so the date text column stays between the buttons.
			int gridCol_NavButtonRight = gridCols - 2;
			int gridCol_Margin2 = gridCols - 1;

			// Columns and rows whose size is not set below keep the sizing CreateStarGrid gave
			// them. That leaves row 1 and the date column to take the space the pixel rows and
			// columns do not use. For example, a 400-wide header with 10 of padding on each side
			// and 40-wide buttons leaves 300 for the date text.
			GridLayout navHeaderLayoutGrid = GridLayout.CreateStarGrid(new Size(navigationHeaderRect.Width, navigationHeaderRect.Height), gridRows, gridCols);

			// Set up the grid: padding rows top and bottom, padding columns left and right,
			// navigation button columns beside the date text column
			navHeaderLayoutGrid.RowDefinitions[0].Height = new GridLength(spatialEngine.NavigationHeaderPadding.Top, GridUnitType.Pixel);
			navHeaderLayoutGrid.RowDefinitions[2].Height = new GridLength(spatialEngine.NavigationHeaderPadding.Bottom, GridUnitType.Pixel);

			// Only the two padding columns and the two button columns get fixed pixel widths.
			navHeaderLayoutGrid.ColumnDefinitions[gridCol_Margin].Width        = new GridLength(spatialEngine.NavigationHeaderPadding.Left,                           GridUnitType.Pixel);
			navHeaderLayoutGrid.ColumnDefinitions[gridCol_NavButtonLeft].Width = new GridLength(spatialEngine.NavigationHeaderNavigationButtonWidth, GridUnitType.Pixel);
			navHeaderLayoutGrid.ColumnDefinitions[gridCol_NavButtonRight].Width = new GridLength(spatialEngine.NavigationHeaderNavigationButtonWidth, GridUnitType.Pixel);
			navHeaderLayoutGrid.ColumnDefinitions[gridCol_Margin2].Width       = new GridLength(spatialEngine.NavigationHeaderPadding.Right,                          GridUnitType.Pixel);

			// Create the presentation models
			//
			// Background
			//
			ShapeModel navigationHeaderBackground = PrepareShapeModelForNavigationHeader(scheduler, visibilityEngine, visualModel, layoutPassData.NavigationHeaderBackgroundLayer);
			// The background covers all 3 rows and 5 columns, inset by NavigationHeaderMargin, so
			// the padding cells are painted too. It goes into the background layer, while the
			// border and the three labels share the text layer.
			navHeaderLayoutGrid.LayoutItems.Add(GridLayoutItem.CreateForItem(navigationHeaderBackground).InGridLocation(0, 0, gridRows, gridCols).WithMargins(spatialEngine.NavigationHeaderMargin));

			//
			// Bottom border
			//
			ShapeModel navigationHeaderBorder = PrepareShapeModelForNavigationHeaderBorder(scheduler, visibilityEngine, visualModel, layoutPassData.NavigationHeaderTextLayer);
			// The border spans the last row (gridRows - 1 = 2) across every column but is only one
			// pixel unit tall and aligned to the bottom. It therefore draws a line along the lower
			// edge of the bottom padding row instead of filling that row.
			navHeaderLayoutGrid.LayoutItems.Add(GridLayoutItem.CreateForItem(navigationHeaderBorder).InGridLocation(gridRows - 1, 0, 1, gridCols).WithHeight(Utilities.ToPixelUnits(1)).WithVerticalAlignment(VerticalAlignment.Bottom).WithHorizontalAlignment(HorizontalAlignment.Stretch));

			//
			// Date label
			//
			TextModel navigationHeaderDateLabel = PrepareTextModelForNavigationHeaderDateText(scheduler, visibilityEngine, dateText, dateTextRole, dateTextFontInfo, dateTextBrush, visualModel, layoutPassData.NavigationHeaderTextLayer);
			// All three labels sit in the middle row, one cell each, so their height is what
			// remains after the top and bottom padding.
			navHeaderLayoutGrid.LayoutItems.Add(GridLayoutItem.CreateForItem(navigationHeaderDateLabel).InGridLocation(1, gridCol_DateText, 1, 1));

			//
			// Navigate left label
			//
			TextModel navigateLeftLabel = PrepareTextModelForNavigationHeaderNavigationButton(scheduler, visibilityEngine, NavigationHeaderButtonType.NavigatePrevious, buttonTextFontInfo, dateTextBrush, visualModel, layoutPassData.NavigationHeaderTextLayer, spatialEngine);
			navHeaderLayoutGrid.LayoutItems.Add(GridLayoutItem.CreateForItem(navigateLeftLabel).InGridLocation(1, gridCol_NavButtonLeft, 1, 1));

			//
			// Navigate right label
			//
			TextModel navigateRightLabel = PrepareTextModelForNavigationHeaderNavigationButton(scheduler, visibilityEngine, NavigationHeaderButtonType.NavigateNext,     buttonTextFontInfo, dateTextBrush, visualModel, layoutPassData.NavigationHeaderTextLayer, spatialEngine);
			navHeaderLayoutGrid.LayoutItems.Add(GridLayoutItem.CreateForItem(navigateRightLabel).InGridLocation(1, gridCol_NavButtonRight, 1, 1));

			// Calculate the layout rect of each item
			navHeaderLayoutGrid.RecalculateGridLayoutItemRectsIfNecessary(true);

			// Use the calculated sizes to position the models using the VisibilityEngine
			foreach (GridLayoutItem navHeaderItem in navHeaderLayoutGrid.LayoutItems)
			{
				// Position the models
				ModelBase model = navHeaderItem.Item as ModelBase;

				// Take the calculated size stored in the GridLayoutItem and give the VisibilityEngine a left, top, width, height
				Rect itemLayoutRect = navHeaderItem.LayoutRect;
				// The item rects are only valid after the recalculation above. Models are
				// positioned in the order they were added: background, border, date, previous,
				// next.
				visibilityEngine.PositionModel(model, scheduler, visualModel, itemLayoutRect.Left, itemLayoutRect.Top, itemLayoutRect.Width, itemLayoutRect.Height);
			}
		}

		/// <summary>
		/// The role is always NavigationHeader and the reuse value is null, so every call asks
		/// PrepareModel for the same path, template key "shape" and reuse value.
		/// </summary>
		private static ShapeModel PrepareShapeModelForNavigationHeader(Scheduler scheduler, VisibilityEngine visibilityEngine, VisualModel visualModel, SchedulerLayer desiredLayer)
		{
			SchedulerElementRole elementRole = SchedulerElementRole.NavigationHeader;
			object reuseValue = null;

			ModelPath path = new ModelPath(ModelType.Header, elementRole);
			// The result of the "as" cast is used without a check, so PrepareModel must return a
			// ShapeModel for the "shape" key.
			ShapeModel shapeModel = visibilityEngine.PrepareModel(scheduler, visualModel, path, desiredLayer, "shape", reuseValue) as ShapeModel;
			{
				shapeModel.ShapeType = ShapeType.Rectangle;
				shapeModel.ContainingArea = ContainingArea.NavigationHeader;
				shapeModel.Fill = SchedulerDefaultThemeInfo.GetNavigationHeaderBackgroundBrushResolved(scheduler);
				shapeModel.Role = elementRole;
				shapeModel.ReuseValue = reuseValue;
			}

			return shapeModel;
		}

		/// <summary>
		/// Same shape setup as the background, but filled with the navigation header border brush
		/// and tagged with the NavigationHeaderBorder role.
		/// </summary>
		internal static ShapeModel PrepareShapeModelForNavigationHeaderBorder(Scheduler scheduler, VisibilityEngine visibilityEngine, VisualModel visualModel, SchedulerLayer desiredLayer)
		{
			SchedulerElementRole elementRole = SchedulerElementRole.NavigationHeaderBorder;
			object reuseValue = null;

			ModelPath path = new ModelPath(ModelType.Header, elementRole);
			ShapeModel shapeModel = visibilityEngine.PrepareModel(scheduler, visualModel, path, desiredLayer, "shape", reuseValue) as ShapeModel;
			{
				shapeModel.ContainingArea = ContainingArea.NavigationHeader;
				shapeModel.ShapeType = ShapeType.Rectangle;
				shapeModel.Fill = SchedulerDefaultThemeInfo.GetNavigationHeaderBorderBrushResolved(scheduler);
				shapeModel.Role = elementRole;
				shapeModel.ReuseValue = reuseValue;
			}

			return shapeModel;
		}

		internal static TextModel PrepareTextModelForNavigationHeaderNavigationButton(Scheduler scheduler, VisibilityEngine visibilityEngine, NavigationHeaderButtonType buttonType, FontInfo buttonTextFontInfo, Brush dateTextBrush, VisualModel visualModel, SchedulerLayer desiredLayer, SpatialEngine spatialEngine)
		{
			// Any value other than NavigatePrevious picks the next-button role, and the same test
			// also picks the button text below.
			SchedulerElementRole elementRole = (buttonType == NavigationHeaderButtonType.NavigatePrevious ? SchedulerElementRole.NavigationHeaderNavigatePreviousButton : SchedulerElementRole.NavigationHeaderNavigateNextButton);
			object reuseValue = null;

			ModelPath path = new ModelPath(ModelType.Text, elementRole);
			TextModel textModel = visibilityEngine.PrepareModel(scheduler, visualModel, path, desiredLayer, "text", reuseValue) as TextModel;
			{
				// The button captions come from the SpatialEngine, not from the caller, while the
				// font and text brush are passed in.
				textModel.Text = (buttonType == NavigationHeaderButtonType.NavigatePrevious ? spatialEngine.NavigationHeaderNavigationButtonPreviousText : spatialEngine.NavigationHeaderNavigationButtonNextText);
				textModel.FontInfo = buttonTextFontInfo;
				// The button labels get an almost-transparent background, whereas the date label
				// below gets the fully transparent brush.
				textModel.Background = SchedulerDefaultThemeInfo._brush_AlmostTransparent;
				textModel.TextBrush = dateTextBrush;
				textModel.ContainingArea = ContainingArea.NavigationHeader;
				textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis; // Ensure text is not too tall for containing area
				textModel.VerticalAlignment = ContentVerticalAlignment.Center;
				textModel.Role = elementRole;
				textModel.ReuseValue = reuseValue;
			}

			return textModel;
		}

		internal static TextModel PrepareTextModelForNavigationHeaderDateText(Scheduler scheduler, VisibilityEngine visibilityEngine, string dateText, SchedulerElementRole dateTextRole, FontInfo dateTextFontInfo, Brush dateTextBrush, VisualModel visualModel, SchedulerLayer desiredLayer)
		{
			// The role comes from the caller, so the model path, and with it the model
			// PrepareModel returns, depends on the date role the caller passes.
			SchedulerElementRole elementRole = dateTextRole;
			object reuseValue = null;

			ModelPath path = new ModelPath(ModelType.Text, elementRole);
			TextModel textModel = visibilityEngine.PrepareModel(scheduler, visualModel, path, desiredLayer, "text", reuseValue) as TextModel;
			{
				textModel.Text = dateText;
				textModel.FontInfo = dateTextFontInfo;
				textModel.Background = Brushes.Instance.Transparent;
				textModel.TextBrush = dateTextBrush;
				textModel.ContainingArea = ContainingArea.NavigationHeader;
				// Centering in both directions keeps the date text in the middle of its star
				// column while that column widens or narrows with the header.
				textModel.HorizontalAlignment = ContentHorizontalAlignment.Center;
				textModel.VerticalAlignment = ContentVerticalAlignment.Center;
				textModel.LineBreakStyle = LineBreakStyle.TailClipWithEllipsis; // Ensure text is not too tall for containing area
				textModel.Role = elementRole;
				textModel.ReuseValue = reuseValue;
			}

			return textModel;
		}
    }
}
