using System;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI.Controls;

namespace Infragistics.Layout
{
	// Represents an item within a grid.
	internal class GridLayoutItem
	{
		#region Members

		private GridLayout			_gridLayout;
		private object				_item;
		private int					_gridRow;
		private int					_gridRowSpan;
		private int					_gridColumn;
		private int					_gridColumnSpan;
		private Thickness			_margin;
		private HorizontalAlignment	_horizontalAlignment;
		private VerticalAlignment	_verticalAlignment;
		private double				_height;
		private double				_width;

		private Func<GridLayoutItem, double, double>	_desiredWidthHandler;
		private Func<GridLayoutItem, double, double>	_desiredHeightHandler;

		#endregion //Members

		#region Constructor

		internal GridLayoutItem( Object item, int gridRow = 0, int gridColumn = 0, int rowSpan = 1, int columnSpan = 1 )
			: this( item, gridRow, gridColumn, rowSpan, columnSpan, double.NaN, double.NaN ) { }

		internal GridLayoutItem( Object item, int gridRow, int gridColumn, int rowSpan, int columnSpan, double width, double height,
			Func<GridLayoutItem, double, double> desiredWidthHandler = null,
			Func<GridLayoutItem, double, double> desiredHeightHandler = null,
			HorizontalAlignment horizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment verticalAlignment = VerticalAlignment.Stretch )
		{
			this.Item = item;
			this.GridRow = gridRow;
			this.GridColumn = gridColumn;
			this.GridRowSpan = rowSpan;
			this.GridColumnSpan = columnSpan;
			this.Margin = GridLayoutUtilities.EmptyThickness;
			this.Width = width;
			this.Height = height;

			this.DesiredWidthHandler = desiredWidthHandler;
			this.DesiredHeightHandler = desiredHeightHandler;

			this.HorizontalAlignment = horizontalAlignment;
			this.VerticalAlignment = verticalAlignment;
		}

		#endregion //Constructor

		#region Internal Methods

		#region InGridLocation

		// Sets the grid location of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem InGridLocation( int gridRow, int gridColumn, int gridRowSpan, int gridColumnSpan )
		{
			this.GridRow = gridRow;
			this.GridColumn = gridColumn;
			this.GridRowSpan = gridRowSpan;
			this.GridColumnSpan = gridColumnSpan;
			return this;
		}

		#endregion //InGridLocation
		
		#region CreateForItem

		internal static GridLayoutItem CreateForItem( Object item )
		{
			return new GridLayoutItem( item, 0, 0, 1, 1 );
		}

		#endregion //CreateForItem

		#region WithLeftMargin

		// Sets the left margin of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithLeftMargin( double leftMargin )
		{
			Thickness margin = this.Margin;
			this.Margin = new Thickness( leftMargin, margin.Top, margin.Right, margin.Bottom );
			return this;
		}

		#endregion //WithLeftMargin

		#region WithTopMargin

		// Sets the top margin of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithTopMargin( double topMargin )
		{
			var margin = this.Margin;
			this.Margin = new Thickness( margin.Left, topMargin, margin.Right, margin.Bottom );
			return this;
		}

		#endregion //WithTopMargin

		#region WithRightMargin

		// Sets the right margin of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithRightMargin( double rightMargin )
		{
			var margin = this.Margin;
			this.Margin = new Thickness( margin.Left, margin.Top, rightMargin, margin.Bottom );
			return this;
		}

		#endregion //WithRightMargin

		#region WithBottomMargin

		// Sets the bottom margin of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithBottomMargin( double bottomMargin )
		{
			var margin = this.Margin;
			this.Margin = new Thickness( margin.Left, margin.Top, margin.Right, bottomMargin );
			return this;
		}

		#endregion //WithBottomMargin
		
		#region WithMargins (x4)

		// All margins of the gridLayoutItem are set to the passed-in value (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithMargins( double uniformMargin )
		{
			this.Margin = new Thickness( uniformMargin );
			return this;
		}

		// The left and right margins of the gridLayoutItem are set to the first value, the top and bottom margins to the second (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithMargins( double margin1, double margin2)
		{
			this.Margin = new Thickness( margin1, margin2, margin1, margin2 );
			return this;
		}

		// The margins of the gridLayoutItem are set to the specified values, for Left, Top, Right and Bottom respectively (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithMargins( double leftMargin, double topMargin, double rightMargin, double bottomMargin )
		{
			this.Margin = new Thickness( leftMargin, topMargin, rightMargin, bottomMargin );
			return this;
		}

		// The margins of the gridLayoutItem are set to the specified thickness (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithMargins( Thickness margin )
		{
			this.Margin = margin;
			return this;
		}

		#endregion //WithMargins (x4)

		#region WithHeight

		// The height of the gridLayoutItem is set to the specified value (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithHeight( double height )
		{
			this.Height = height;
			return this;
		}

		#endregion //WithHeight

		#region WithWidth

		// The width of the gridLayoutItem is set to the specified value (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithWidth( double width )
		{
			this.Width = width;
			return this;
		}

		#endregion //WithWidth

		#region WithSize

		// Sets the size of the gridLayoutItem (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithSize( double width, double height )
		{
			this.Width = width;
			this.Height = height;
			return this;
		}

		#endregion //WithSize

		#region WithVerticalAlignment

		// The vertical alignment of the gridLayoutItem is set to the specified value (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithVerticalAlignment( VerticalAlignment verticalAlignment )
		{
			this.VerticalAlignment = verticalAlignment;
			return this;
		}

		#endregion //WithVerticalAlignment

		#region WithHorizontalAlignment

		// The horizontal alignment of the gridLayoutItem is set to the specified value (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithHorizontalAlignment( HorizontalAlignment horizontalAlignment )
		{
			this.HorizontalAlignment = horizontalAlignment;
			return this;
		}

		#endregion //WithHorizontalAlignment

		#region WithAlignment

		// The alignment of the gridLayoutItem is set to the specified values, for both horizontal and vertical (not just location--meant to be in the fluent API).
		internal GridLayoutItem WithAlignment( HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment )
		{
			this.HorizontalAlignment = horizontalAlignment;
			this.VerticalAlignment = verticalAlignment;
			return this;
		}

		#endregion //WithAlignment

		#region WithDesiredWidthHandler

		internal GridLayoutItem WithDesiredWidthHandler( Func<GridLayoutItem, double, double> desiredWidthHandler )
		{
			this.DesiredWidthHandler = desiredWidthHandler;
			return this;
		}

		#endregion //WithDesiredWidthHandler

		#region WithDesiredHeightHandler

		internal GridLayoutItem WithDesiredHeightHandler( Func<GridLayoutItem, double, double> desiredHeightHandler )
		{
			this.DesiredHeightHandler = desiredHeightHandler;
			return this;
		}

		#endregion //WithDesiredHeightHandler

		#region WithDesiredSizeHandlers

		internal GridLayoutItem WithDesiredSizeHandlers( Func<GridLayoutItem, double, double> desiredWidthHandler, Func<GridLayoutItem, double, double> desiredHeightHandler )
		{
			this.DesiredWidthHandler = desiredWidthHandler;
			this.DesiredHeightHandler = desiredHeightHandler;
			return this;
		}

		#endregion //WithDesiredSizeHandlers

		#region Normalize

		// Normalized the column and row and span values.
		internal void Normalize( int totalRows, int totalColumns )
		{
			this.GridRowNormalized = Math.Min( Math.Max( 0, this.GridRow ), totalRows - 1 );
			this.GridColumnNormalized = Math.Min( Math.Max( 0, this.GridColumn ), totalColumns - 1 );
			this.GridRowSpanNormalized = Math.Min( Math.Max( 1, this.GridRowSpan ), totalRows - this.GridRowNormalized );
			this.GridColumnSpanNormalized = Math.Min( Math.Max( 1, this.GridColumnSpan ), totalColumns - this.GridColumnNormalized );

			if ( double.IsNaN( this.Height ) == false )
				this.Height = Math.Max( 0.0, this.Height );

			if ( double.IsNaN( this.Width ) == false )
				this.Width = Math.Max( 0.0, this.Width );
		}

		#endregion //Normalize

		#region SetGridLayout

		// Sets the reference of this gridLayoutItem's parent gridLayout.
		internal void SetGridLayout( GridLayout gridLayout )
		{
			_gridLayout = gridLayout;
		}

		#endregion //SetGridLayout
		
		#region GetDesiredHeightResolved

		internal double GetDesiredHeightResolved( double availableHeight )
		{
			if ( this.DesiredHeightHandler != null )
			{
				double height = this.DesiredHeightHandler( this, availableHeight );
				if ( double.IsNaN( height ) == false )
					return height;
			}

			if ( double.IsNaN( this.Height ) == false )
				return this.Height;

			return availableHeight;
		}

		#endregion //GetDesiredHeightResolved
		
		#region GetDesiredWidthResolved

		internal double GetDesiredWidthResolved( double availableWidth )
		{
			if ( this.DesiredWidthHandler != null )
			{
				double width = this.DesiredWidthHandler( this, availableWidth );
				if ( double.IsNaN( width ) == false )
					return width;
			}

			if ( double.IsNaN( this.Width ) == false )
				return this.Width;

			return availableWidth;
		}

		#endregion //GetDesiredWidthResolved

		#region HasDesiredHeight

		internal bool HasDesiredHeight( double availableHeight )
		{
			if ( this.DesiredHeightHandler != null && 
				 double.IsNaN( this.DesiredHeightHandler( this, availableHeight ) ) == false )
			{
				return true;
			}

			return double.IsNaN( this.Height ) == false;
		}

		#endregion //HasDesiredHeight

		#region HasDesiredWidth

		internal bool HasDesiredWidth( double availableWidth )
		{
			if ( this.DesiredWidthHandler != null && 
				 double.IsNaN( this.DesiredWidthHandler( this, availableWidth) ) == false )
			{
				return true;
			}

			return double.IsNaN( this.Width ) == false;
		}

		#endregion //HasDesiredWidth
		
		#endregion //Internal Methods
		
		#region Private Methods

		// Sets the layoutRect of the gridLayoutItem.
		private void SetLayoutRect( Rect layoutRect )
		{
			this.LayoutRect = layoutRect;
		}

		#endregion //Private Methods
		
		#region Internal Properties

		#region DesiredHeightHandler

		internal Func<GridLayoutItem, double, double> DesiredHeightHandler
		{
			get { return _desiredHeightHandler; }
			set
			{
				_desiredHeightHandler = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //DesiredHeightHandler

		#region DesiredWidthHandler

		internal Func<GridLayoutItem, double, double> DesiredWidthHandler
		{
			get { return _desiredWidthHandler; }
			set
			{
				_desiredWidthHandler = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //DesiredWidthHandler
		
		#region GridRow

		// The row of the grid.
		internal int GridRow
		{
			get
			{
				return _gridRow;
			}
			set
			{
				_gridRow = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //GridRow

		#region GridRowSpan

		// The row span of the grid.
		internal int GridRowSpan
		{
			get
			{
				return _gridRowSpan;
			}
			set
			{
				_gridRowSpan = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //GridRowSpan

		#region GridColumn

		// The column of the grid.
		internal int GridColumn
		{
			get
			{
				return _gridColumn;
			}
			set
			{
				_gridColumn = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //GridColumn

		#region GridColumnSpan

		// The column span of the grid.
		internal int GridColumnSpan
		{
			get
			{
				return _gridColumnSpan;
			}
			set
			{
				_gridColumnSpan = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //GridColumnSpan

		#region Height

		// The height of the gridLayoutItem.
		internal double Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //Height

		#region HorizontalAlignment

		// The horzontal alignment of the gridLayoutItem.
		internal HorizontalAlignment HorizontalAlignment 
		{
			get
			{
				return _horizontalAlignment;
			}
			set
			{
				_horizontalAlignment = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, false );
			}
		}

		#endregion //HorizontalAlignment

		#region Item

		// The object contained within the gridLayoutItem (I.E TextBlock, Path, etc.)
		internal Object Item 
		{
			get
			{
				return _item;
			}
			set
			{
				_item = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, false );
			}
		}

		#endregion //Item

		#region Margin

		// The margins of the gridLayoutItem.
		internal Thickness Margin
		{
			get
			{
				return _margin;
			}
			set
			{
				_margin = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //Margin

		#region VerticalAlignment

		// The vertical alignment of the gridLayoutItem.
		internal VerticalAlignment VerticalAlignment
		{
			get
			{
				return _verticalAlignment;
			}
			set
			{
				_verticalAlignment = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //VerticalAlignment

		#region Width

		// The width of the gridLayoutItem.
		internal double Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;

				GridLayout.RecalculateGridLayoutItemRectsIfNecessary( _gridLayout, true );
			}
		}

		#endregion //Width

		#region GridRowNormalized

		// The normalized row of the grid.
		internal int GridRowNormalized
		{
			get;
			private set;
		}

		#endregion //GridRowNormalized

		#region GridRowSpanNormalized

		// The normalized row span of the grid.
		internal int GridRowSpanNormalized
		{
			get;
			private set;
		}

		#endregion //GridRowSpanNormalized

		#region GridColumnNormalized

		// The normalized column of the grid.
		internal int GridColumnNormalized
		{
			get;
			private set;
		}

		#endregion //GridColumnNormalized

		#region GridColumnSpanNormalized

		// The normalized column span of the grid.
		internal int GridColumnSpanNormalized
		{
			get;
			private set;
		}

		#endregion //GridColumnSpanNormalized

		#region LayoutRect

		// The layout rectangle which dictates where the gridLayoutItem is rendered.
		internal Rect LayoutRect 
		{
			get;
			set;
		}

		#endregion //LayoutRect

		#region GridLayout
		// A reference to the gridLayout containing the gridLayoutItem.
		internal GridLayout GridLayout
		{
			get
			{
				return _gridLayout;
			}
		}
		#endregion //GridLayout

		#endregion //Internal Properties
	}
}
