namespace Infragistics.Layout
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using Infragistics.Portable;
    using Infragistics.Scheduler.Core;
    using Infragistics.Portable.Graphics.Media;
    using Infragistics.Portable.Components.UI;

    #pragma warning disable 675

    /// <summary>
    /// Known performant API that can calculate a bunch of row/column heights/widths values given an availableExtent.
    /// </summary>
    internal class GridLayout
    {
        #region Members
        private ObservableCollection<GridLayoutRowDefinition> _rowDefinitions;
        private ObservableCollection<GridLayoutColumnDefinition> _columnDefinitions;
        private ObservableCollection<GridLayoutRowDefinition> _defaultRowDefinitions;
        private ObservableCollection<GridLayoutColumnDefinition> _defaultColumnDefinitions;

        private ObservableCollection<GridLayoutItem> _layoutItems;

        private Size _constraint;
        private bool _calculationsDirty, _inCalculateItemRects;
        private int _totalRows, _totalCols;
        private double[] _colWidths, _rowHeights;
        private Point[,] _cellOrigins;
        #endregion //Members

        #region Constructor
        internal GridLayout(Size constraint)
        {
            this.Constraint = constraint;
            this._defaultRowDefinitions = new ObservableCollection<GridLayoutRowDefinition>();
            this._defaultRowDefinitions.Add(new GridLayoutRowDefinition(new GridLength(1, GridUnitType.Star)));

            this._defaultColumnDefinitions = new ObservableCollection<GridLayoutColumnDefinition>();
            this._defaultColumnDefinitions.Add(new GridLayoutColumnDefinition(new GridLength(1, GridUnitType.Star)));
        }
        #endregion Constructor

        #region Properties

        #region ColumnDefinitions
        /// <summary>
        /// Gets the collection of column definitions to be used for the items layout in the control being hosted on. Defaults to a (1,Star) column.
        /// </summary>
        internal ObservableCollection<GridLayoutColumnDefinition> ColumnDefinitions
        {
            get
            {
                if (this._columnDefinitions == null)
                {
                    this._columnDefinitions = new ObservableCollection<GridLayoutColumnDefinition>();
                    this._columnDefinitions.CollectionChanged += this.OnRowColDefinitionsChanged;
                }

                return this._columnDefinitions;
            }
        }
        #endregion //ColumnDefinitions

        #region Constraint
        /// <summary>
        /// Gets or sets the extent to be constrained within. This is the equivelant if a WPF LayoutSlot. Changing this size will dirty the internal cached calculations..
        /// </summary>
        internal Size Constraint
        {
            get { return this._constraint; }
            set
            {
                if (value != this._constraint)
                {
                    this._constraint = value;
                    this.DirtyCalculations(true);
                }
            }
        }
        #endregion // Constraint

        #region IsLayoutDirty
        /// <summary>
        /// Gets a value indicating whether the internal cached calculations are dirty and need to be recalculated.
        /// </summary>
        internal bool IsLayoutDirty
        {
            get { return this._calculationsDirty; }
        }
        #endregion //IsLayoutDirty

        #region LayoutItems
        /// <summary>
        /// Gets a collection that holds the GridLayoutItems for defining the arrangement to be used for items in the host control.
        /// </summary>
        internal ObservableCollection<GridLayoutItem> LayoutItems
        {
            get
            {
                if (this._layoutItems == null)
                {
                    this._layoutItems = new ObservableCollection<GridLayoutItem>();
                    this._layoutItems.CollectionChanged += this.OnLayoutItemsChanged;
                }

                return this._layoutItems;
            }
        }
        #endregion //LayoutItems

        #region ProcessLayoutUpdatedHandler
        internal Action ProcessLayoutUpdatedHandler { get; set; }
        #endregion //ProcessLayoutUpdatedHandler

        #region ResolvedColDefs
        /// <summary>
        /// Gets the resolved collection of column definitions to be used in the layout. If the ColumnDefinitions collection has values it's used otherwise a default column definition collection is used.
        /// </summary>
        internal ObservableCollection<GridLayoutColumnDefinition> ColumnDefinitionsResolved
        {
            get
            {
                if (this.ColumnDefinitions.Count < 1)
                {
                    return this._defaultColumnDefinitions;
                }
                else
                {
                    return this.ColumnDefinitions;
                }
            }
        }
        #endregion //ResolvedColDefs

        #region RowDefinitions
        /// <summary>
        /// Gets the collection of row definitions to be used for the items layout in the control being hosted on. Defaults to a (1,Star) row.
        /// </summary>
        internal ObservableCollection<GridLayoutRowDefinition> RowDefinitions
        {
            get
            {
                if (this._rowDefinitions == null)
                {
                    this._rowDefinitions = new ObservableCollection<GridLayoutRowDefinition>();
                    this._rowDefinitions.CollectionChanged += this.OnRowColDefinitionsChanged;
                }

                return this._rowDefinitions;
            }
        }
        #endregion //RowDefinitions

        #region ResolvedRowDefs
        /// <summary>
        /// Gets the resolved collection of row definitions to be used in the layout. If the RowDefinitions collection has values it's used otherwise a default row definition collection is used.
        /// </summary>
        internal ObservableCollection<GridLayoutRowDefinition> RowDefinitionsResolved
        {
            get
            {
                if (this.RowDefinitions.Count < 1)
                {
                    return this._defaultRowDefinitions;
                }
                else
                {
                    return this.RowDefinitions;
                }
            }
        }
        #endregion //ResolvedRowDefs

        #region ShowGridLines
        /// <summary>
        /// Gets or sets a value indicating whether the host control remanifestation should display grid lines for the defined/resolved column/rows. Used mainly for debugging but can support app debugging.
        /// </summary>
        internal bool ShowGridLines { get; set; }
        #endregion //ShowGridLines

        #endregion //Properties		

        #region Methods

        /// <summary>
        /// Gets the resolved GridLayoutItem result from the given host panel control and the given item that reside in the host panel.
        /// </summary>
        /// <param name="item">The item that is associated to a given GridLayoutItem.</param>
        /// <returns>Returns the resolved GridLayoutItem result or null if the item is not found.</returns>
        internal GridLayoutItem GetGridLayoutItemFromItem(object item)
        {
            if (item == null)
            {
                return null;
            }

            foreach (GridLayoutItem layoutItem in this.LayoutItems)
            {
                if (layoutItem.Item == item)
                {
                    return layoutItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the Rect from the given row and column in the resolved column and row definitions.
        /// </summary>
        /// <param name="row">The resolved row to get the Rect for.</param>
        /// <param name="col">The resolved column to get the Rect for.</param>
        /// <returns>The resolved Rect for the given row and column.</returns>
        internal Rect GetCellRect(int row, int col)
        {
            return new Rect(this._cellOrigins[row, col], new Size(this._colWidths[col], this._rowHeights[row]));
        }

        /// <summary>
        /// Gets an IEnumerable sequence of Rects for all resolved rows and columns.
        /// </summary>
        /// <returns>The IEnumarable sequence of resolved Rects for each row and column combination.</returns>
        internal IEnumerable<Rect> GetCellRects()
        {
            for (int row = 0; row < this._totalRows; row++)
            {
                for (int col = 0; col < this._totalCols; col++)
                {
                    yield return this.GetCellRect(row, col);
                }
            }
        }

        /// <summary>
        /// Gets an IEnumerable sequence of Rects for all resolved columns on a per row basis.
        /// </summary>
        /// <param name="row">The row to gather the resolved Rects for.</param>
        /// <returns>The IEnumarable sequence of resolved Rects for the given row.</returns>
        internal IEnumerable<Rect> GetCellRectsInRow(int row)
        {
            for (int col = 0; col < this._totalCols; col++)
            {
                yield return this.GetCellRect(row, col);
            }
        }

        /// <summary>
        /// Gets an IEnumerable sequence of Rects for all resolved rows on a per column basis.
        /// </summary>
        /// <param name="col">The column to gather the resolved Rects for.</param>
        /// <returns>The IEnumarable sequence of resolved Rects for the given column.</returns>
        internal IEnumerable<Rect> GetCellRectsInColumn(int col)
        {
            for (int row = 0; row < this._totalRows; row++)
            {
                yield return this.GetCellRect(row, col);
            }
        }

        /// <summary>
        /// Gets the combined Rect for given cell row and column and span counts.
        /// </summary>
        /// <param name="row">The row index in the layout for the cell Rect.</param>
        /// <param name="col">The column index in the layout for the cell Rect.</param>
        /// <param name="rowSpan">The row span for the cell.</param>
        /// <param name="colSpan">The column span for the cell.</param>
        /// <returns>The Rect for the given cell indices.</returns>
        internal Rect GetCombinedRect(int row, int col, int rowSpan, int colSpan)
        {
            Rect firstRect = GetCellRect(row, col);

            double left = firstRect.Left;
            double top = firstRect.Top;
            double width = 0;
            double height = 0;
            for (int rowIndex = row; rowIndex < row + rowSpan; rowIndex++)
            {
                height += GetCellRect(rowIndex, col).Height;
            }

            for (int colIndex = col; colIndex < col + colSpan; colIndex++)
            {
                width += GetCellRect(row, colIndex).Width;
            }

            return new Rect(left, top, width, height);
        }

        /// <summary>
        /// Forces a recalculation of the layout item rects for the GridLayoutItems associated to the given GridLayout or null.
        /// </summary>
        /// <param name="layout">A valid GridLayout to recalculate the layout rects for items or null.</param>
        internal static void RecalculateGridLayoutItemRectsIfNecessary(GridLayout layout, bool force = false)
        {
            if (layout != null)
            {
                layout.RecalculateGridLayoutItemRectsIfNecessary(force);
            }
        }

        /// <summary>
        /// Forces a recalculation of the layout item rects for the GridLayoutItems associated with the current GridLayout.
        /// </summary>
        internal void RecalculateGridLayoutItemRectsIfNecessary(bool force = false)
        {
            if (force)
            {
                this.DirtyCalculations(true);
            }

            this.CalculateItemRects();

            if (this.ProcessLayoutUpdatedHandler != null)
            {
                this.ProcessLayoutUpdatedHandler();
            }
        }

        /// <summary>
        /// Factory method that creates a GridLayout that has rows/cols with Auto column/row definitions.
        /// </summary>
        /// <param name="constraint">The size constraint to be used for the layout.</param>
        /// <param name="totalRows">The total number of rowheights/rowdefs to create the layout with.</param>
        /// <param name="totalCols">The total number of colwidths/coldefs to create the layout with.</param>
        /// <returns>The constructed GridLayout based on the auto sized column/rows.</returns>
        internal static GridLayout CreateAutoGrid(Size constraint, int totalRows, int totalCols)
        {
            GridLayout gridLayout = new GridLayout(constraint);

            for (int rowIndex = 0; rowIndex < totalRows; rowIndex++)
            {
                gridLayout.RowDefinitions.Add(new GridLayoutRowDefinition(GridLength.Auto));
            }

            for (int colIndex = 0; colIndex < totalCols; colIndex++)
            {
                gridLayout.ColumnDefinitions.Add(new GridLayoutColumnDefinition(GridLength.Auto));
            }

            return gridLayout;
        }

        /// <summary>
        /// Factory method that creates a GridLayout that has rows/cols with Star column/row definitions.
        /// </summary>
        /// <param name="constraint">The size constraint to be used for the layout.</param>
        /// <param name="totalRows">The total number of rowheights/rowdefs to create the layout with.</param>
        /// <param name="totalCols">The total number of colwidths/coldefs to create the layout with.</param>
        /// <returns>The constructed GridLayout based on the star sized column/rows.</returns>
        internal static GridLayout CreateStarGrid(Size constraint, int totalRows, int totalCols)
        {
            GridLayout gridLayout = new GridLayout(constraint);

            for (int rowIndex = 0; rowIndex < totalRows; rowIndex++)
            {
                gridLayout.RowDefinitions.Add(new GridLayoutRowDefinition(GridLength.Star));
            }

            for (int colIndex = 0; colIndex < totalCols; colIndex++)
            {
                gridLayout.ColumnDefinitions.Add(new GridLayoutColumnDefinition(GridLength.Star));
            }

            return gridLayout;
        }

        /// <summary>
        /// Factory method that creates a GridLayout that has empty rows/cols.
        /// </summary>
        /// <param name="constraint">The size constraint to be used for the layout.</param>
        /// <returns>The constructed GridLayout.</returns>
        internal static GridLayout Create(Size constraint)
        {
            return new GridLayout(constraint);
        }

        /// <summary>
        /// Adds row definitions to the row defsFluent method that allows for attatching a GridLayoutDefinitions to a GridLayout similar to SL Grids syntax style.
        /// </summary>
        /// <param name="rowDefs">The row definitions to add.</param>
        /// <returns>The resulting GridLayout with the defined row definitions attached.</returns>
        internal GridLayout WithRows(params GridLayoutRowDefinition[] rowDefs)
        {
            if (this.RowDefinitions.Count > 0)
                return this;
            foreach (var rowDef in rowDefs)
            {
                this.RowDefinitions.Add(rowDef);
            }
            return this;
        }

        /// <summary>
        /// Adds row definitions to the row defsFluent method that allows for attatching the GridLengths to a GridLayout similar to SL Grids syntax style.
        /// </summary>
        /// <param name="rowHeights">The row heights to add as rowdefs.</param>
        /// <returns>The resulting GridLayout with the defined row heights converted to row definitions attached.</returns>
        internal GridLayout WithRows(params GridLength[] rowHeights)
        {
            if (this.RowDefinitions.Count > 0)
                return this;
            foreach (var rowHeight in rowHeights)
            {
                this.RowDefinitions.Add(new GridLayoutRowDefinition(rowHeight));
            }
            return this;
        }

        /// <summary>
        /// Adds minheights to the row definitions to support a per row definition minheight that has to have the same length as rows provided.
        /// </summary>
        /// <param name="rowMinHeights">The row minheights to add as minheights for the appropriate row definitions.</param>
        /// <returns>The resulting GridLayout with the defined row minheight defs attached.</returns>
        internal GridLayout WithRowMinHeights(params double[] rowMinHeights)
        {
            if (rowMinHeights.Length != RowDefinitions.Count)
                return this;
            RowDefinitions.WithHelper((item, index) =>
            {
                item.MinHeight = rowMinHeights[index];
            });

            return this;
        }

        /// <summary>
        /// Adds maxheights to the row definitions to support a per row definition maxheight that have to have the same length as rows provided.
        /// </summary>
        /// <param name="rowMaxHeights">The row maxheights to add.</param>
        /// <returns>The resulting GridLayout with the defined row maxheight defs attached.</returns>
        internal GridLayout WithRowMaxHeights(params double[] rowMaxHeights)
        {
            if (rowMaxHeights.Length != RowDefinitions.Count)
                return this;
            RowDefinitions.WithHelper((item, index) =>
            {
                item.MaxHeight = rowMaxHeights[index];
            });

            return this;
        }

        /// <summary>
        /// Adds column definitions to the column defsFluent method that allows for attatching a GridLayoutDefinitions to a GridLayout similar to SL Grids syntax style.
        /// </summary>
        /// <param name="colDefs">The column definitions to add.</param>
        /// <returns>The resulting GridLayout with column definitions attached.</returns>
        internal GridLayout WithColumns(params GridLayoutColumnDefinition[] colDefs)
        {
            if (this.ColumnDefinitions.Count > 0)
                return this;
            foreach (var colDef in colDefs)
            {
                this.ColumnDefinitions.Add(colDef);
            }
            return this;
        }

        /// <summary>
        /// Adds column definitions to the column defsFluent method that allows for attatching the GridLengths to a GridLayout similar to SL Grids syntax style.
        /// </summary>
        /// <param name="colWidths">The column widths to add as colDefs.</param>
        /// <returns>The resulting GridLayout with column definitions attached.</returns>
        internal GridLayout WithColumns(params GridLength[] colWidths)
        {
            if (this.ColumnDefinitions.Count > 0)
                return this;
            foreach (var colWidth in colWidths)
            {
                this.ColumnDefinitions.Add(new GridLayoutColumnDefinition(colWidth));
            }
            return this;
        }

        /// <summary>
        /// Adds minwidths to the column definitions to support a per column definition minwidth that have to have the same length as columns provided.
        /// </summary>
        /// <param name="colMinWidths">The column minwidths to add as minwidths for the appropriate column definitions.</param>
        /// <returns>The resulting GridLayout with the defined column minwidth defs attached.</returns>
        internal GridLayout WithColumnMinWidths(params double[] colMinWidths)
        {
            if (colMinWidths.Length != ColumnDefinitions.Count)
                return this;
            ColumnDefinitions.WithHelper((item, index) => { item.MinWidth = colMinWidths[index]; });
            return this;
        }

        /// <summary>
        /// Adds maxwidths to the column definitions to support a per column definition maxwidth that have to have the same length as columns provided.
        /// </summary>
        /// <param name="colMaxWidths">The column maxwidths to add as maxwidths for the appropriate column definitions.</param>
        /// <returns>The resulting GridLayout with the defined column maxwidth defs attached.</returns>
        internal GridLayout WithColumnMaxWidths(params double[] colMaxWidths)
        {
            if (colMaxWidths.Length != ColumnDefinitions.Count)
                return this;
            ColumnDefinitions.WithHelper((item, index) => { item.MaxWidth = colMaxWidths[index]; });
            return this;
        }
        #endregion //Methods				

        #region Private methods

        /// <summary>
        /// This method populates the array of given extents given the available extent to consume. 
        /// <para>
        /// At this point the MinWidth/MinHeight is kind of implicit but for now we will also try to ensure that the
        /// min size is stored in height/Width so if the user sets a Star => 0-10, we will
        /// round that value up to 10 for the min value. This wont scale properly but for now its OK.
        /// </para>
        /// <para>We ignore absolutes/auto in this method because they are already resolved.</para>
        /// </summary>
        /// <param name="availableExtent">The amount of extent remaining in the controls available rectangle. Will be Height for Rows or Width for Columns</param>
        /// <param name="totalRowsOrCols">The total rows or cols that are being consumed / stored in the extents.</param>
        /// <param name="extents">The interim array of Rows or Cols being stored. This method is expecting that absolutes/autos have already been allocated.</param>
        /// <param name="rowColDefinitions">The IGridLayoutDefinitions / Rows or Cols being resolved.</param>
        private void ApplyAvailableExtentToStarRowsCols(double availableExtent, int totalRowsOrCols, ref double[] extents,
            IGridLayoutDefinition[] rowColDefinitions)
        {
            bool[] filterStarsOrMinSizeAutoByIndex = new bool[extents.Length];

            // Determine the stars and mark star slots.
            for (int index = 0; index < totalRowsOrCols; index++)
            {
                IGridLayoutDefinition rc = rowColDefinitions[index];
                bool isStarOrValueExpectingStar = (rc.Length.IsStar || (rc.Length.IsAuto && double.IsNaN(extents[index])));
                filterStarsOrMinSizeAutoByIndex[index] = isStarOrValueExpectingStar;
            }

            // create a delegate that will resolve out behavior if value type is star
            Func<IGridLayoutDefinition, double> getStarOrOneFlexValue = o =>
            {
                // we are assuming this could be star auto or fixed, the later two ignored any way
                return o.Length.IsStar
                    ? o.Length.Value
                    : 1;
            };

            // Populate the min heights if they exist. Even star gets min, this will distort star min heights and wont grow them.
            for (int index = 0; index < totalRowsOrCols; index++)
            {
                IGridLayoutDefinition rc = rowColDefinitions[index];
                bool isApplicableExtent = filterStarsOrMinSizeAutoByIndex[index];
                if (isApplicableExtent)
                {
                    if (double.IsNaN(extents[index]))
                    {
                        extents[index] = 0;
                    }

                    if (availableExtent >= 0)
                    {
                        // if starextvalue is less than Min take the Min.
                        double availableAddition = 0;
                        if (rc.HasMinExtent)
                        {
                            availableAddition = Math.Min(availableExtent, rc.MinExtent);
                            extents[index] += availableAddition;
                            availableExtent = Math.Max(0, availableExtent - availableAddition);
                        }
                    }
                }
            }

            // even if a sum of min heights-widths takes us over the availableextent, it will be null at this point and ok, there will be no star extents.
            if (availableExtent <= 0)
                return;

            // Get the sum of the stars.
            // the odd bit is cause of star 0 and star half.
            double totalStarValue = 0;
            for (int index = 0; index < totalRowsOrCols; index++)
            {
                if (filterStarsOrMinSizeAutoByIndex[index])
                {
                    totalStarValue += getStarOrOneFlexValue(rowColDefinitions[index]);
                }
            }

            // The value of a star unit is recalculated every time a star row/col that has a min and/or max height
            // is laid out, so that the remaining star rows/cols share the extent that a row/col at its max leaves over.
            double availableRowColStarHeightOrWidth = availableExtent / totalStarValue;
            double onePercentCorrection = 0;
            double originalTotalStarValue = totalStarValue;
            while (availableExtent > 0 && totalStarValue > 0)
            {
                totalStarValue = Math.Max(0, originalTotalStarValue - onePercentCorrection);
                availableRowColStarHeightOrWidth = availableExtent / totalStarValue;

                for (int index = 0; index < totalRowsOrCols; index++)
                {
                    IGridLayoutDefinition rc = rowColDefinitions[index];
                    bool isStarOrValueExpectingStar = filterStarsOrMinSizeAutoByIndex[index];

                    // If it's a star or it has a min/max passed in don't resolve to nil
                    // go through all stars - even though this is star within star approach we need to track available heights of each star.
                    if (isStarOrValueExpectingStar)
                    {
                        double increment = getStarOrOneFlexValue(rc);
                        double star = increment * availableRowColStarHeightOrWidth;
						double availableAddition = 0;

                        // this covers max width/height
                        double extentAtPointInTime = extents[index];
                        if (rc.HasMaxExtent && extentAtPointInTime < rc.MaxExtent)
                        {
                            availableAddition = Math.Min(star, rc.MaxExtent);

                            // if we hit the max here and subtract it from the total star count we then have an open extent available to redistribute for the rest of the star extents.
                            // the delta basically (<total> * .01) + <star percent> to base the extent derivations on.
                            // just set the onePercent based on the star increment to account for the amount times 100 a row/col has to adjust by.
                            bool doublesAreClose = ((extentAtPointInTime + availableAddition).DoublesAreClose( rc.MaxExtent));
                            if (doublesAreClose)
                            {
                                onePercentCorrection += increment;
                            }
                        }
                        else
                        {
                            availableAddition = star;
                        }

                        // calculate the new extent
                        extents[index] = extents[index] + availableAddition;
                        availableExtent = Math.Max(0, availableExtent - availableAddition);

                        // calculate new star extent, this is just an approx, since its a dispersion loop
                        totalStarValue = Math.Max(0, totalStarValue - getStarOrOneFlexValue(rc));
                        availableRowColStarHeightOrWidth = totalStarValue > 0
                            ? availableExtent / totalStarValue
                            : 0;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the GridLength Value to the double value and adjusts the available extent if applicable. Either width and availableWidth or height and availableHeight is expected in input.
        /// </summary>
        /// <param name="extentToApply">The resolved GridLength to be applied to the double value.</param>
        /// <param name="extentToUpdate">The value to be applied as absolute (if absolute) or null otherwise.</param>
        /// <param name="availableExtent">The available extent to use to determine applicability of the given value. Gets updated with the resulting remainder of the extent to update.</param>
        private void ApplyExtentToRowColAndUpdateAvailableExtent(GridLength extentToApply, ref double extentToUpdate, ref double availableExtent)
        {
            if (extentToApply.IsAbsolute)
            {
                if (availableExtent < 1)
                {
                    extentToUpdate = 0;
                    return;
                }
                else if (availableExtent - extentToApply.Value < 0)
                {
                    extentToUpdate = availableExtent;
                    availableExtent = 0;
                    return;
                }
                else
                {
                    extentToUpdate = extentToApply.Value;
                    availableExtent = availableExtent - extentToApply.Value;
                    return;
                }
            }

            // assume that if this value is not filled that autos or star is present anyways and better preprocess it than not
            extentToUpdate = double.NaN;
        }

        /// <summary>
        /// Applies the min or max if applicable on the row defintions or column definitions on each respective heights and widths
        /// </summary>
        /// <param name="rowDefs">The row definitions </param>
        /// <param name="colDefs">The column defintions.</param>
        /// <param name="rowHeights">The row hights to check.</param>
        /// <param name="colWidths">The column widths to check.</param>
        private void ApplyMinMaxRowColWidthHeight(List<GridLayoutRowDefinition> rowDefs, List<GridLayoutColumnDefinition> colDefs, double[] rowHeights, double[] colWidths)
        {
            for (int index = 0; index < rowDefs.Count; index++)
            {
                GridLayoutRowDefinition rowDef = rowDefs[index];

                // might need to adjust order,.
                if (rowDef.HasMinHeight)
                {
                    rowHeights[index] = System.Math.Max(rowDef.MinHeight, rowHeights[index]);
                }

                if (rowDef.HasMaxHeight)
                {
                    rowHeights[index] = System.Math.Min(rowDef.MaxHeight, rowHeights[index]);
                }
            }

            for (int index = 0; index < colDefs.Count; index++)
            {
                GridLayoutColumnDefinition colDef = colDefs[index];

                // might need to adjust order,.
                if (colDef.HasMinWidth)
                {
                    colWidths[index] = System.Math.Max(colDef.MinWidth, colWidths[index]);
                }

                if (colDef.HasMaxWidth)
                {
                    colWidths[index] = System.Math.Min(colDef.MaxWidth, colWidths[index]);
                }
            }
        }

        /// <summary>
        /// Check to see if recalculation is ok if given and only if necessary, calculate rects for grid layout items.
        /// </summary>
        private void CalculateItemRects()
        {
            if (!this._calculationsDirty || this._inCalculateItemRects)
                return;

            this._inCalculateItemRects = true;

            List<GridLayoutRowDefinition> rowDefs = this.RowDefinitionsResolved.ToList();
            List<GridLayoutColumnDefinition> colDefs = this.ColumnDefinitionsResolved.ToList();

            this._totalRows = rowDefs.Count;
            this._totalCols = colDefs.Count;

            this._colWidths = new double[this._totalCols];
            this._rowHeights = new double[this._totalRows];

            double availableWidth = this.Constraint.Width;
            double availableHeight = this.Constraint.Height;

            // ensure max rows and cols are less than the number of column widths or row heights.
            this.NormalizeLayoutItemValues(this._totalRows, this._totalCols);

            // first seed the static value GridLengths like Auto/Pixel
            for (int index = 0; index < this._totalRows; index++)
            {
                this.ApplyExtentToRowColAndUpdateAvailableExtent(rowDefs[index].Height,
                ref this._rowHeights[index], ref availableHeight);
            }
            for (int index = 0; index < this._totalCols; index++)
            {
                this.ApplyExtentToRowColAndUpdateAvailableExtent(colDefs[index].Width,
                    ref this._colWidths[index], ref availableWidth);
            }

            foreach (var item in this.LayoutItems)
            {
                if (item.HasDesiredWidth(availableWidth))
                {
                    // ensure that we normalize the col/rows first in case were off ie: 1,1 when they only defined 1,0. This sort of happens at random
                    // because the eval loop doesn't clamp GridColumnSpan/GridRowSpan values.
                    int col = item.GridColumnNormalized;
                    // only do width for span 1 items
                    if (colDefs[col].Width.IsAuto && item.GridColumnSpanNormalized == 1)
                    {
                        this.ProcessRowColForAuto(col, item.GetDesiredWidthResolved(availableWidth),
                            ref this._colWidths, ref availableWidth);
                    }
                }

                if (item.HasDesiredHeight(availableHeight))
                {
                    int row = item.GridRowNormalized;

                    // only do height for span 1 items
                    if (rowDefs[row].Height.IsAuto && item.GridRowSpanNormalized == 1)
                    {
                        this.ProcessRowColForAuto(row, item.GetDesiredHeightResolved(availableHeight),
                            ref this._rowHeights, ref availableHeight);
                    }
                }
            }

            this.ApplyAvailableExtentToStarRowsCols(availableWidth, this._totalCols, ref this._colWidths, colDefs.ToArray());
            this.ApplyAvailableExtentToStarRowsCols(availableHeight, this._totalRows, ref this._rowHeights, rowDefs.ToArray());

            this.EnsureConstraintExtentUsedExactly(this.Constraint.Width, this._totalCols, ref this._colWidths);
            this.EnsureConstraintExtentUsedExactly(this.Constraint.Height, this._totalRows, ref this._rowHeights);

            // now we allocate per spots in the arrays because we might be twaking heights/widths in this method.
            this.ApplyMinMaxRowColWidthHeight(rowDefs, colDefs, this._rowHeights, this._colWidths);
            this._cellOrigins  = this.GetCellOrigins(this._rowHeights, this._colWidths);
            

            // now set the layout rects.
            foreach (var item in this.LayoutItems)
            {
                int itemRow = item.GridRowNormalized;
                int itemCol = item.GridColumnNormalized;

                // calc width and height of span
                double itemWidth = this.GetSpanExtent(itemCol, item.GridColumnSpanNormalized, false, this._rowHeights, this._colWidths);
                double itemHeight = this.GetSpanExtent(itemRow, item.GridRowSpanNormalized, true, this._rowHeights, this._colWidths);

                Point cellOrigin = this._cellOrigins[itemRow, itemCol];
                double x = cellOrigin.X;
                double y = cellOrigin.Y;

                // margins are just like padding basically.
                Thickness margin = item.Margin;
                Rect resultRect = Rect.Empty;
                if (!margin.ThicknessIsZero())
                {
                    if (!margin.ThicknessLeftIsZero())
                    {
                        x += margin.Left;
                        itemWidth = Math.Max(0, itemWidth - margin.Left);
                    }

                    if (!margin.ThicknessTopIsZero())
                    {
                        y += margin.Top;
                        itemHeight = Math.Max(0, itemHeight - margin.Top);
                    }

                    if (!margin.ThicknessRightIsZero())
                    {
                        itemWidth = Math.Max(0, itemWidth - margin.Right);
                    }

                    if (!margin.ThicknessBottomIsZero())
                    {
                        itemHeight = Math.Max(0, itemHeight - margin.Bottom);
                    }
                }

                if (item.HasDesiredWidth(itemWidth))
                {
                    double resolvedWidth = itemWidth;
                    itemWidth = Math.Min(itemWidth, item.GetDesiredWidthResolved(itemWidth));

                    // just respect stretch as center cause were not dealing with resizing within same rect.
                    switch (item.HorizontalAlignment == HorizontalAlignment.Stretch
                        ? HorizontalAlignment.Center
                        : item.HorizontalAlignment)
                    {
                        case HorizontalAlignment.Left:
                            // do nothing here.
                            break;
                        case HorizontalAlignment.Right:
                            x += resolvedWidth - itemWidth;
                            break;
                        case HorizontalAlignment.Center:
                            x += (resolvedWidth - itemWidth) / 2;
                            break;
                    }
                }

                if (item.HasDesiredHeight(itemHeight))
                {
                    double resolvedHeight = itemHeight;
                    itemHeight = Math.Min(itemHeight, item.GetDesiredHeightResolved(itemHeight));

                    // just respect stretch as center cause were not dealing with resizing within same rect.
                    switch (item.VerticalAlignment == VerticalAlignment.Stretch
                    ? VerticalAlignment.Center
                    : item.VerticalAlignment)
                    {
                        case VerticalAlignment.Top:
                            // do nothing here.
                            break;
                        case VerticalAlignment.Bottom:
                            y += resolvedHeight - itemHeight;
                            break;
                        case VerticalAlignment.Center:
                            y += (resolvedHeight - itemHeight) / 2;
                            break;
                    }
                }

                resultRect = new Rect(x, y, itemWidth, itemHeight);
                item.LayoutRect = resultRect;
            }

            this.DirtyCalculations(false);
            this._inCalculateItemRects = false;
        }

        /// <summary>
        /// Sets the _calculationsDirty dirty bit to dirty to signify that cached calculations may be off and need to be recalculated.
        /// </summary>
        /// <param name="dirty">Whether the cached calculations are dirty or not.</param>
        private void DirtyCalculations(bool dirty)
        {
            this._calculationsDirty = dirty;
        }

        /// <summary>
        /// Method that adjusts the resolved row heights/col widths so that they add up to the given availableWidth/availableheight. May not be particularly performant with also
        /// evaluating the entire row/col extent and adjusting the results accordingly.
        /// </summary>
        /// <param name="constraintExtent">The available extent.</param>
        /// <param name="totalRowsOrCols">The total row or cols in the extent.</param>
        /// <param name="extents">The row or col heights/widths that need to be checked to see if they allocate to available extent. Either rowheight or colwidth.</param>
        private void EnsureConstraintExtentUsedExactly(double constraintExtent, double totalRowsOrCols, ref double[] extents)
        {
            double currRowColDouble = 0;
            for (int index = 0; index < totalRowsOrCols; index++)
            {
                currRowColDouble += extents[index];
            }

            bool closeEnough = currRowColDouble.DoublesAreClose(constraintExtent);
			
            // let's not develop long tail results for now and move on.
        }

        /// <summary>
        /// Gets the total extent ie: width or height of the item give a rowSpan or a ColSpan and whether its a row or not.
        /// </summary>
        /// <param name="rowCol">The row or column to have its span calculated</param>
        /// <param name="rowColSpan">The row or col span as a count of the rows/cols that need to be consumed starting at row/col.</param>
        /// <param name="isRow">Whether this is a row being calculated.</param>
        /// <param name="rowHeights">The per row heights.</param>
        /// <param name="colWidths">The per column widths.</param>
        /// <returns>The resolved height or width.</returns>
        private double GetSpanExtent(int rowCol, int rowColSpan, bool isRow, double[] rowHeights, double[] colWidths)
        {
            double[] rowColExtents = isRow
                ? rowHeights
                : colWidths;

            if (rowColSpan == 1)
                return rowColExtents[rowCol];

            double result = 0;

            for (int index = rowCol; index < (rowCol + rowColSpan); index++)
            {
                result += rowColExtents[index];
            }

            return result;
        }

        /// <summary>
        /// Determines the per row/col cell origins given the row heights and col widths.
        /// </summary>
        /// <param name="rowHeights">The per row heights.</param>
        /// <param name="colWidths">The per col widths.</param>
        /// <returns>The cellorigins for X,Y given a row and column index.</returns>
        private Point[,] GetCellOrigins(double[] rowHeights, double[] colWidths)
        {
            double x = 0;
            double y = 0;
            Point[,] result = new Point[rowHeights.Length,  colWidths.Length];
            for (int row = 0; row < rowHeights.Length; row++)
            {
                x = 0;

                for (int col = 0; col < colWidths.Length; col++)
                {
                    result[row, col] = new Point(x, y);
                    x += colWidths[col];
                }

                y += rowHeights[row];
            }
            return result;
        }

        /// <summary>
        /// Ensures that all the grid items do not fall outside the bounds of the total rows and total columns of the layout.
        /// </summary>
        /// <param name="totalRows">The total number of rows that the item rows and row spans must fall within.</param>
        /// <param name="totalColumns">The total number of columns that the item columns and column spans must fall within.</param>
        private void NormalizeLayoutItemValues(int totalRows, int totalColumns)
        {
            // we pre-int the normalize total rows/cols because we dont want to incorrectly assume that the default row is 0 and column is one for instance if nonpositives.
            foreach (var item in this.LayoutItems)
            {
                // at least ensure cols/rows fall at or below row/col bounds
                item.Normalize(totalRows, totalColumns);
            }
        }

        /// <summary>
        /// Event handler for <see cref="RowDefinitions"/> or <see cref="ColumnDefinitions"/> items changed in how we want to process dirtyout the layout and hook up the GridLayoutDefinitions.
        /// </summary>
        /// <param name="sender">The ObservableCollection sending the event.</param>
        /// <param name="e">The NotifyCollectionChanged event info args.</param>
        private void OnRowColDefinitionsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.DirtyCalculations(true);

            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is INotifyPropertyChanged)
                    {
                        ((INotifyPropertyChanged)item).PropertyChanged += this.OnRowColDefinitionPropertyChanged;
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var item in e.OldItems)
                {
                    if (item is INotifyPropertyChanged)
                    {
                        ((INotifyPropertyChanged)item).PropertyChanged -= this.OnRowColDefinitionPropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for <see cref="LayoutItems"/> items changed in how we want to process dirtyout the layout and hook up the GridLayout on the items.
        /// </summary>
        /// <param name="sender">The ObservableCollection sending the event.</param>
        /// <param name="e">The NotifyCollectionChanged event info args.</param>
        private void OnLayoutItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.DirtyCalculations(true);

            if (e.Action == NotifyCollectionChangedAction.Add ||
                e.Action == NotifyCollectionChangedAction.Move ||
                e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var item in e.NewItems)
                {
                    var layoutItem = item as GridLayoutItem;
                    if (layoutItem != null)
                    {
                        layoutItem.SetGridLayout(this);
                    }
                }
            }
        }

        /// <summary>
        /// Event handler for either <see cref="GridLayoutColumnDefinition"/> or <see cref="GridLayoutRowDefinition"/> sending property change events. Mainly need to know
        ///  that we need to dirty layout and recalc
        /// </summary>
        /// <param name="sender">An IGridLayoutDefinition, ie GridLayoutRowDefinition or GridLayoutColumnDefinition sending the event.</param>
        /// <param name="e">The property changed args.</param>
        private void OnRowColDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.DirtyCalculations(true);
        }

        /// <summary>
        /// Processes auto extents by storing the extents and adjusting the availableExtent. Will store either from the desired height requested or from the 
        /// stored value except if this auto expands greater than the desired then it is expanded accordingly. Auto = width to content or Desired size of children.
        /// </summary>
        /// <param name="rowCol">The row or col extent being updated.</param>
        /// <param name="desiredExtent">The desired extent apply for this row or col. for AUTO this is the sum of children resolved ActualHeights.</param>
        /// <param name="extents">The array of extents being stored to ensure they dont take up more than the availableHeight/availableWidth.</param>
        /// <param name="availableExtent">The remaining extent in the rect being used to the update the initial extents on.</param>
        private void ProcessRowColForAuto(int rowCol, double desiredExtent, ref double[] extents, ref double availableExtent)
        {
            double currentExtent = extents[rowCol];
            double availableAddition = 0;
            if (double.IsNaN(currentExtent))
            {
                extents[rowCol] = availableAddition = desiredExtent;
            }
            else
            {
                // for AUTO Rows/Columns always choose max.
                double rowColHeightDelta = desiredExtent - currentExtent;
                if (rowColHeightDelta > 0)
                {
                    extents[rowCol] += rowColHeightDelta;
                    availableAddition = rowColHeightDelta;
                }
            }

            availableExtent = Math.Max(0, availableExtent - availableAddition);
        }
        #endregion Private methods
    }

    #region GridLayoutColumnDefinition
    // The GridLayoutRowDefinition/GridLayoutColumnDefinition and IGridLayoutDefinition all exist to make working with rows/cols more homogenous in the resolution logic.
    internal class GridLayoutColumnDefinition
        : PropertyChangeNotifier, IGridLayoutDefinition
    {
        #region Members
        private GridLength _width;
        private double _maxWidth;
        private double _minWidth;
        #endregion //Members

        #region Constructor
        internal GridLayoutColumnDefinition(GridLength width)
            : this(width, double.NaN, double.NaN)
        {
        }

        internal GridLayoutColumnDefinition(GridLength width, double maxWidth, double minWidth)
        {
            this._width = width;

            this._maxWidth = maxWidth;
            if (this.HasMaxWidth)
                this._maxWidth = Math.Max(1, maxWidth);

            this._minWidth = minWidth;
            if (this.HasMinWidth)
                this._minWidth = Math.Max(1, minWidth);
        }
        #endregion Constructor

        #region Properties

        #region Width
        /// <summary>
        /// Gets or sets the width value of the column. This is used for per row item layout. Invalidates the layout if changed.
        /// </summary>
        internal GridLength Width
        {
            get { return this._width; }
            set
            {
                this.SetField(ref this._width, value, "Width");
            }
        }
        #endregion //Width

        #region MaxWidth
        /// <summary>
        /// Gets or sets the max width value of the column. This is used for per row item layout. Invalidates the layout if changed.
        /// </summary>
        internal double MaxWidth
        {
            get { return this._maxWidth; }
            set
            {
                this.SetField(ref this._maxWidth, value, "MaxWidth");
            }
        }
        #endregion //MaxWidth

        #region MinWidth
        /// <summary>
        /// Gets or sets the min width value of the column. This is used for per row item layout. Invalidates the layout if changed.
        /// </summary>
        internal double MinWidth
        {
            get { return this._minWidth; }
            set
            {
                this.SetField(ref this._minWidth, value, "MinWidth");
            }
        }
        #endregion //MinWidth

        #region HasMinWidth
        /// <summary>
        /// Gets a value indicating whether this column definition has the min width set.
        /// </summary>
        internal bool HasMinWidth
        {
            get
            {
                return !double.IsNaN(this.MinWidth);
            }
        }
        #endregion //HasMinWidth

        #region HasMaxWidth
        /// <summary>
        /// Gets a value indicating whether this column definition has the max width set.
        /// </summary>
        internal bool HasMaxWidth
        {
            get
            {
                return !double.IsNaN(this.MaxWidth);
            }
        }
        #endregion //HasMaxWidth

        #region Auto
        /// <summary>
        /// Static instance of a auto leyout column definition.
        /// </summary>
        internal static GridLayoutColumnDefinition Auto
        {
            get
            {
                return new GridLayoutColumnDefinition(new GridLength(1, GridUnitType.Auto), double.NaN, double.NaN);
            }
        }
        #endregion //Auto

        #region Star
        /// <summary>
        /// Static instance of a star layout column definition.
        /// </summary>
        internal static GridLayoutColumnDefinition Star
        {
            get
            {
                return new GridLayoutColumnDefinition(new GridLength(1, GridUnitType.Star), double.NaN, double.NaN);
            }
        }
        #endregion //Star

        #region IGridLayoutDefinition members
        /// <summary>
        /// Gets the GridLength used for this row or column definiton.
        /// </summary>
        public GridLength Length
        {
            get { return this.Width; }
        }

        /// <summary>
        /// Gets the min extent used for this row or column.
        /// </summary>
        public double MinExtent
        {
            get { return this.MinWidth; }
        }

        /// <summary>
        /// Gets the max extent used for this row or column.
        /// </summary>
        public double MaxExtent
        {
            get { return this.MaxWidth; }
        }

        /// <summary>
        /// Gets a value indicating whether the column or row has a min value set.
        /// </summary>
        public bool HasMinExtent
        {
            get { return this.HasMinWidth; }
        }

        /// <summary>
        /// Gets a value indicating whether the column or row has a max value set.
        /// </summary>
        public bool HasMaxExtent
        {
            get { return this.HasMaxWidth; }
        }
        #endregion //IGridLayoutDefinition members

        #endregion //Properties
    }
    #endregion GridLayoutColumnDefinition
}
