/*
 * Holds the layout, appearance and selection state of one scheduler element and records which
 * parts of it have changed since the last clean. Each tracked property setter compares the old and
 * new values and, on a change, calls OnPropertyChanged. That method marks the name in a
 * per-instance dirty map, sorts it into position, size or content dirtiness, and asks the owning
 * Scheduler to refresh. Two static maps are built once on first use and shared by all instances;
 * they let callers read and write the mapped properties by name, and names without an entry fall
 * back to a per-instance dictionary of named values. CreateModelExport copies the current state
 * into an export object, while CleanDirtyFlags clears all tracking and Reset leaves the model
 * fully dirty.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.VisualData;
namespace Infragistics.Scheduler.Core
{
	internal abstract class ModelBase
	{
		/// <summary>
		/// The property setters run in this order, so each assignment that changes a field is
		/// recorded, and Reset then clears the per-name map and leaves content, position and size
		/// dirty. Owner is still null here, so no refresh is requested during construction. Reset
		/// calls a virtual method, so a derived ResetOverride runs before the derived constructor
		/// body and must not depend on anything that body sets.
		/// </summary>
		internal ModelBase( ModelType modelType, string modelKey )
		{
			this.State = ModelStates.New;
			this.ModelType = modelType;
			this.ModelKey = modelKey;
			this.Reset();

			// Background is assigned after Reset, so if this changes the field, its name is marked
			// dirty again in the per-name map.
			this.Background = Brushes.Instance.White;
			this.ContainingArea = ContainingArea.ScrollArea;
		}

		/// <summary>
		/// Sets all five tracking flags to false, including IsDataDirty and IsLayerDirty, and
		/// empties the per-name map, so IsDirty reports false for every name afterwards. Unlike
		/// Reset, it keeps the named values.
		/// </summary>
		internal void CleanDirtyFlags()
		{
			this.CleanDirtyFlagsOverride();
		}

		/// <summary>
		/// Overrides that track more flags should call this base version so that the five shared
		/// flags and the per-name map are still cleared.
		/// </summary>
		protected virtual void CleanDirtyFlagsOverride()
		{
			this.IsPositionDirty = false;
			this.IsSizeDirty = false;
			this.IsContentDirty = false;
			this.IsLayerDirty = false;
			this.IsDataDirty = false;
			this._dirtyFields.Clear();
		}

		/// <summary>
		/// Fills the given export object, or a new ModelBaseExport when null is passed, so a
		/// derived override can pass in a derived export and let this base copy the shared fields.
		/// Brushes are converted through AppearanceHelper.FromBrushExtended.
		/// </summary>
		protected internal virtual ModelBaseExport CreateModelExport( ModelBaseExport export )
		{
			if ( export == null )
				export = new ModelBaseExport();

			export.X = this.X;
			export.Y = this.Y;
			export.Height = this.Height;
			export.Width = this.Width;
			export.SelectedStatus = this.SelectedStatus;
			export.IsSelected = this.IsSelected;
			export.BackgroundBrushData = AppearanceHelper.FromBrushExtended( this.Background );
			export.TextColor = AppearanceHelper.FromBrushExtended( this.TextBrush );
			export.HorizontalAlignment = this.HorizontalAlignment;
			export.VerticalAlignment = this.VerticalAlignment;
			export.RenderValue = this.RenderValue;
			export.VirtualizationPercentage = this.VirtualizationPercentage;
			export.Role = this.Role;
			// Font fields are copied only when set: a null FontInfo copies no font data, a NaN
			// FontSize leaves the export's FontSize untouched, and weight, style and stretch are
			// written as their ToString text only when non-null.
			if ( this.FontInfo != null )
			{
				if ( this.FontInfo.FontFamily != null )
					export.FontFamily = this.FontInfo.FontFamily;
				if ( !double.IsNaN( this.FontInfo.FontSize ) )
					export.FontSize = this.FontInfo.FontSize;
				if ( this.FontInfo.FontWeight != null )
					export.FontWeight = this.FontInfo.FontWeight.ToString();
				if ( this.FontInfo.FontStyle != null )
					export.FontStyle = this.FontInfo.FontStyle.ToString();
				if ( this.FontInfo.FontStretch != null )
					export.FontStretch = this.FontInfo.FontStretch.ToString();
			}
			return export;
		}

		/// <summary>
		/// Builds the static name-to-setter table once; later calls only pay for the null check.
		/// Each lambda unboxes its argument with a direct cast, so the boxed value must already be
		/// the target type: a boxed long for X, or a boxed double for Height, throws
		/// InvalidCastException. The table holds 28 entries. IsSelected, SelectedStatus, State and
		/// ModelKey have no entry, so SetPropertyValue sends those names to the named-value store.
		/// A new property is reachable by name only after it is added here and in EnsureGetterMap.
		/// </summary>
		protected void EnsureSetterMap()
		{
			if ( ModelBase._setterMap == null )
			{
				ModelBase._setterMap = new Dictionary<string, Action<ModelBase, object>>();

				// The literal "X" and "Y" keys match XPropertyName, YPropertyName and the cases in
				// PropertyChangedOverride, so renaming one means changing all of them.
				ModelBase._setterMap.Add( "X", ( c, o ) => { c.X = (int)o; } );
				ModelBase._setterMap.Add( "Y", ( c, o ) => { c.Y = (int)o; } );
				ModelBase._setterMap.Add( ModelBase.ContentOpacityPropertyName, ( c, o ) => { c.ContentOpacity = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.ClipContentsPropertyName, ( c, o ) => { c.ClipContents = (bool)o;  } );
				ModelBase._setterMap.Add( ModelBase.OpacityPropertyName, ( c, o ) => { c.Opacity = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.LeftOffsetPropertyName, ( c, o ) => { c.LeftOffset = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.LeftPercentOffsetPropertyName, ( c, o ) => { c.LeftPercentOffset = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.TopOffsetPropertyName, ( c, o ) => { c.TopOffset = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.TopPercentOffsetPropertyName, ( c, o ) => { c.TopPercentOffset = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.HeightPropertyName, ( c, o ) => { c.Height = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.WidthPropertyName, ( c, o ) => { c.Width = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.ModelTypePropertyName, ( c, o ) => { c.ModelType = (ModelType)o;  } );
				ModelBase._setterMap.Add( ModelBase.RolePropertyName, ( c, o ) => { c.Role = (SchedulerElementRole)o;  } );
				ModelBase._setterMap.Add( ModelBase.LineBreakStylePropertyName, ( c, o ) => { c.LineBreakStyle = (LineBreakStyle)o;  } );
				ModelBase._setterMap.Add( ModelBase.MaxLinesPropertyName, ( c, o ) => { c.MaxLines = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.HorizontalAlignmentPropertyName, ( c, o ) => { c.HorizontalAlignment = (ContentHorizontalAlignment)o;  } );
				ModelBase._setterMap.Add( ModelBase.VerticalAlignmentPropertyName, ( c, o ) => { c.VerticalAlignment = (ContentVerticalAlignment)o;  } );
				ModelBase._setterMap.Add( ModelBase.BackgroundPropertyName, ( c, o ) => { c.Background = (Infragistics.Portable.Graphics.Media.Brush)o;  } );
				ModelBase._setterMap.Add( ModelBase.SelectedBackgroundPropertyName, ( c, o ) => { c.SelectedBackground = (Infragistics.Portable.Graphics.Media.Brush)o;  } );
				ModelBase._setterMap.Add( ModelBase.RenderValuePropertyName, ( c, o ) => { c.RenderValue = (string)o;  } );
				// OriginalValue is stored without a cast, so any object, including null, is
				// accepted.
				ModelBase._setterMap.Add( ModelBase.OriginalValuePropertyName, ( c, o ) => { c.OriginalValue = o;  } );
				ModelBase._setterMap.Add( ModelBase.TextBrushPropertyName, ( c, o ) => { c.TextBrush = (Infragistics.Portable.Graphics.Media.Brush)o;  } );
				ModelBase._setterMap.Add( ModelBase.FontInfoPropertyName, ( c, o ) => { c.FontInfo = (Infragistics.Portable.FontInfo)o;  } );
				ModelBase._setterMap.Add( ModelBase.VirtualizationPercentagePropertyName, ( c, o ) => { c.VirtualizationPercentage = (double)o;  } );
				ModelBase._setterMap.Add( ModelBase.PaddingLeftPropertyName, ( c, o ) => { c.PaddingLeft = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.PaddingTopPropertyName, ( c, o ) => { c.PaddingTop = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.PaddingRightPropertyName, ( c, o ) => { c.PaddingRight = (int)o;  } );
				ModelBase._setterMap.Add( ModelBase.PaddingBottomPropertyName, ( c, o ) => { c.PaddingBottom = (int)o;  } );
			}
		}

		/// <summary>
		/// Mirrors EnsureSetterMap for reads, with the same 28 names, each returning its property
		/// boxed as object. Value-type results are freshly boxed on every call, so two results must
		/// be compared with Equals rather than ==.
		/// </summary>
		protected void EnsureGetterMap()
		{
			if ( ModelBase._getterMap == null )
			{
				ModelBase._getterMap = new Dictionary<string, Func<ModelBase, object>>();

				ModelBase._getterMap.Add( "X", ( c ) => { return c.X; } );
				ModelBase._getterMap.Add( "Y", ( c ) => { return c.Y; } );
				ModelBase._getterMap.Add( ModelBase.ContentOpacityPropertyName, ( c ) => { return c.ContentOpacity;  } );
				ModelBase._getterMap.Add( ModelBase.ClipContentsPropertyName, ( c ) => { return c.ClipContents;  } );
				ModelBase._getterMap.Add( ModelBase.OpacityPropertyName, ( c ) => { return c.Opacity;  } );
				ModelBase._getterMap.Add( ModelBase.LeftOffsetPropertyName, ( c ) => { return c.LeftOffset;  } );
				ModelBase._getterMap.Add( ModelBase.LeftPercentOffsetPropertyName, ( c ) => { return c.LeftPercentOffset;  } );
				ModelBase._getterMap.Add( ModelBase.TopOffsetPropertyName, ( c ) => { return c.TopOffset;  } );
				ModelBase._getterMap.Add( ModelBase.TopPercentOffsetPropertyName, ( c ) => { return c.TopPercentOffset;  } );
				ModelBase._getterMap.Add( ModelBase.HeightPropertyName, ( c ) => { return c.Height;  } );
				ModelBase._getterMap.Add( ModelBase.WidthPropertyName, ( c ) => { return c.Width;  } );
				ModelBase._getterMap.Add( ModelBase.ModelTypePropertyName, ( c ) => { return c.ModelType;  } );
				ModelBase._getterMap.Add( ModelBase.RolePropertyName, ( c ) => { return c.Role;  } );
				ModelBase._getterMap.Add( ModelBase.LineBreakStylePropertyName, ( c ) => { return c.LineBreakStyle;  } );
				ModelBase._getterMap.Add( ModelBase.MaxLinesPropertyName, ( c ) => { return c.MaxLines;  } );
				ModelBase._getterMap.Add( ModelBase.HorizontalAlignmentPropertyName, ( c ) => { return c.HorizontalAlignment;  } );
				ModelBase._getterMap.Add( ModelBase.VerticalAlignmentPropertyName, ( c ) => { return c.VerticalAlignment;  } );
				ModelBase._getterMap.Add( ModelBase.BackgroundPropertyName, ( c ) => { return c.Background;  } );
				ModelBase._getterMap.Add( ModelBase.SelectedBackgroundPropertyName, ( c ) => { return c.SelectedBackground;  } );
				ModelBase._getterMap.Add( ModelBase.RenderValuePropertyName, ( c ) => { return c.RenderValue;  } );
				ModelBase._getterMap.Add( ModelBase.OriginalValuePropertyName, ( c ) => { return c.OriginalValue;  } );
				ModelBase._getterMap.Add( ModelBase.TextBrushPropertyName, ( c ) => { return c.TextBrush;  } );
				ModelBase._getterMap.Add( ModelBase.FontInfoPropertyName, ( c ) => { return c.FontInfo;  } );
				ModelBase._getterMap.Add( ModelBase.VirtualizationPercentagePropertyName, ( c ) => { return c.VirtualizationPercentage;  } );
				ModelBase._getterMap.Add( ModelBase.PaddingLeftPropertyName, ( c ) => { return c.PaddingLeft;  } );
				ModelBase._getterMap.Add( ModelBase.PaddingTopPropertyName, ( c ) => { return c.PaddingTop;  } );
				ModelBase._getterMap.Add( ModelBase.PaddingRightPropertyName, ( c ) => { return c.PaddingRight;  } );
				ModelBase._getterMap.Add( ModelBase.PaddingBottomPropertyName, ( c ) => { return c.PaddingBottom;  } );
			}
		}

		/// <summary>
		/// Returns null both when the name is missing and when it was stored with a null value;
		/// HasNamedValue tells the two apart.
		/// </summary>
		public object GetNamedValue( string valueName )
		{
			if ( this.NamedValues.ContainsKey( valueName ) )
				return this.NamedValues[ valueName ];
			return null;
		}

		/// <summary>
		/// Looks the name up in the getter table first, then among the named values, and returns
		/// null when neither has it. A named value stored directly under a mapped name such as
		/// "Width" is never returned here, because the table entry wins.
		/// </summary>
		internal virtual object GetPropertyValue( string propertyName )
		{
			this.EnsureGetterMap();
			if ( ModelBase._getterMap.ContainsKey( propertyName ) )
				return ModelBase._getterMap[ propertyName ].Invoke( this );
				else if ( this.HasNamedValue( propertyName ) )
					return this.GetNamedValue( propertyName );

				else return null;
		}

		/// <summary>
		/// Also true for entries that were stored with a null value.
		/// </summary>
		public bool HasNamedValue( string valueName )
		{
			return this.NamedValues.ContainsKey( valueName );
		}

		/// <summary>
		/// Calls StartsWith on the key, so a null key throws NullReferenceException rather than
		/// returning false.
		/// </summary>
		internal static bool IsBuiltInModelKey( string modelKey )
		{
			return modelKey.StartsWith( ModelBase.BUILTINMODEL_KEY_PREFIX );
		}

		/// <summary>
		/// TryGetValue leaves value false for names that were never marked, and MarkDirty only ever
		/// stores true. The result is therefore true just for names marked since the last
		/// CleanDirtyFlags or Reset.
		/// </summary>
		public bool IsDirty( string propertyName )
		{
			bool value = false;
			this._dirtyFields.TryGetValue( propertyName, out value );
			return value;
		}

		/// <summary>
		/// The indexer overwrites an existing entry, so marking the same name twice is harmless.
		/// </summary>
		internal void MarkDirty( string propertyName )
		{
			this._dirtyFields[ propertyName ] = true;
		}

		/// <summary>
		/// The order matters: the name is marked and the coarse flags are set before Owner.Refresh
		/// is called, so the owner sees the updated flags. Without an Owner, the change is only
		/// recorded.
		/// </summary>
		protected void OnPropertyChanged( string propertyName, object oldValue, object newValue )
		{
			this.MarkDirty( propertyName );
			this.PropertyChangedOverride( propertyName, oldValue, newValue );
			if ( this.Owner != null )
				this.Owner.Refresh();
		}

		/// <summary>
		/// Sorts a changed name into the coarse flags. State sets position, size and content at
		/// once; the four offset names plus X and Y set position; Width and Height set size; every
		/// other name, such as IsSelected, Background or ModelKey, sets content. For example, Width
		/// going from 10 to 20 sets only IsSizeDirty. IsLayerDirty and IsDataDirty are never
		/// changed here. Derived overrides that handle their own names should pass the remaining
		/// names to this base version.
		/// </summary>
		protected virtual void PropertyChangedOverride( string propertyName, object oldValue, object newValue )
		{
			switch ( propertyName )
			{
				case ModelBase.StatePropertyName:
					this.IsPositionDirty = true;
					this.IsSizeDirty = true;
					this.IsContentDirty = true;
					break;
				case ModelBase.LeftOffsetPropertyName:
				case ModelBase.TopOffsetPropertyName:
				case ModelBase.LeftPercentOffsetPropertyName:
				case ModelBase.TopPercentOffsetPropertyName:
				case "X":
				case "Y":
					this.IsPositionDirty = true;
					break;
				case ModelBase.WidthPropertyName:
				case ModelBase.HeightPropertyName:
					this.IsSizeDirty = true;
					break;
				default:
					this.IsContentDirty = true;
					break;
			}
		}

		/// <summary>
		/// Removes the entry without marking anything dirty or refreshing the owner; an unknown
		/// name does nothing.
		/// </summary>
		public void RemoveNamedValue( string valueName )
		{
			if ( this.NamedValues.ContainsKey( valueName ) )
				this.NamedValues.Remove( valueName );
		}

		internal void Reset()
		{
			this.ResetOverride();
		}

		/// <summary>
		/// Unlike CleanDirtyFlags, this leaves content, position and size dirty and layer clean,
		/// and it does not touch IsDataDirty. Reading NamedValues creates the dictionary if it does
		/// not exist yet, and clearing it drops every named value.
		/// </summary>
		protected virtual void ResetOverride()
		{
			this._dirtyFields.Clear();
			if ( this.NamedValues != null )
				this.NamedValues.Clear();
			this.IsContentDirty = true;
			this.IsPositionDirty = true;
			this.IsSizeDirty = true;
			this.IsLayerDirty = false;
		}

		/// <summary>
		/// Stores the value first, then decides whether it changed using Equals rather than
		/// reference identity. Old null with new non-null counts as a change, old non-null counts
		/// when it does not equal the new value, and null replaced by null does not. Example:
		/// replacing a boxed 5 with another boxed 5 stores the new box but marks nothing and skips
		/// the refresh. A change sets only IsContentDirty among the coarse flags. Setting a missing
		/// name to null still adds an entry.
		/// </summary>
		public void SetNamedValue( string valueName, object value )
		{
			object oldValue = null;
			if ( this.NamedValues.ContainsKey( valueName ) )
				oldValue = this.NamedValues[ valueName ];
			this.NamedValues[ valueName ] = value;
			bool markDirty = false;
			if ( oldValue == null && value != null )
				markDirty = true;
			if ( oldValue != null && !oldValue.Equals( value ) )
				markDirty = true;
			if ( markDirty )
			{
				this.MarkDirty( valueName );
				this.IsContentDirty = true;
				if ( this.Owner != null )
					this.Owner.Refresh();
			}
		}

		/// <summary>
		/// A mapped name is written through its property setter, so that setter's change tracking
		/// applies. Any other name, including IsSelected and State, becomes a named value even when
		/// a property of that name exists. A value of the wrong boxed type makes the mapped cast
		/// throw.
		/// </summary>
		internal virtual void SetPropertyValue( string propertyName, object value )
		{
			this.EnsureSetterMap();
			if ( ModelBase._setterMap.ContainsKey( propertyName ) )			
				ModelBase._setterMap[ propertyName ].Invoke( this, value );			
			else			
				this.SetNamedValue( propertyName, value );
		}

		protected internal IModelActionManager ActionMananager { get; set;}

		/// <summary>
		/// Each tracked property follows this pattern: store the new value, compare it with the old
		/// one using !=, and call OnPropertyChanged with the property's name constant only when
		/// they differ. Assigning the current value again therefore does nothing.
		/// </summary>
		public Brush Background
		{
			get
			{
				return this._background;
			}
			set
			{
				Brush oldValue = this._background;
				this._background = value;
				if ( this._background != oldValue )
					this.OnPropertyChanged( BackgroundPropertyName, oldValue, this._background );
			}
		}

		internal bool ClipContents
		{
			get
			{
				return this._clipContents;
			}
			set
			{
				bool oldValue = this._clipContents;
				this._clipContents = value;
				if ( this._clipContents != oldValue )
					this.OnPropertyChanged( ModelBase.ClipContentsPropertyName, oldValue, this._clipContents );
			}
		}

		/// <summary>
		/// A plain auto-property: changing it marks nothing dirty and does not refresh the owner.
		/// </summary>
		internal ContainingArea ContainingArea { get; set; }

		public double ContentOpacity
		{
			get
			{
				return this._contentOpacity;
			}
			set
			{
				double oldValue = this._contentOpacity;
				this._contentOpacity = value;
				if ( this._contentOpacity != oldValue )
					this.OnPropertyChanged( ContentOpacityPropertyName, oldValue, this._contentOpacity );
			}
		}
		/// <summary>
		/// Unlike the other setters, a change here only sets IsLayerDirty. It records no name in
		/// the dirty map, leaves the other flags alone and does not refresh the owner.
		/// </summary>
		internal SchedulerLayer CurrentLayer
		{
			get
			{
				return this._currentLayer;
			}
			set
			{
				SchedulerLayer oldValue = this._currentLayer;
				this._currentLayer = value;
				if ( this._currentLayer != oldValue )
					this.IsLayerDirty = true;
			}
		}

		[WidgetFontProperty( "", "Returns/sets the font information to be used when creating the font for the Model.", null, -1, false, false )]
		public FontInfo FontInfo
		{
			get
			{
				return this._FontInfo;
			}
			set
			{
				FontInfo oldValue = this._FontInfo;
				this._FontInfo = value;
				if ( this._FontInfo != oldValue )
					this.OnPropertyChanged( ModelBase.FontInfoPropertyName, oldValue, this._FontInfo );
			}
		}
		public int Height
		{
			get
			{
				return this._height;
			}
			set
			{
				int oldValue = this._height;
				this._height = value;
				if ( this._height != oldValue )
					this.OnPropertyChanged( ModelBase.HeightPropertyName, oldValue, this._height );
			}
		}
		public ContentHorizontalAlignment HorizontalAlignment
		{
			get
			{
				return this._horizontalAlignment;
			}
			set
			{
				ContentHorizontalAlignment oldValue = this._horizontalAlignment;
				this._horizontalAlignment = value;
				if ( this._horizontalAlignment != oldValue )
					this.OnPropertyChanged( ModelBase.HorizontalAlignmentPropertyName, oldValue, this._horizontalAlignment );
			}
		}
		/// <summary>
		/// PropertyChangedOverride, SetNamedValue and Reset set the coarse flags to true, and
		/// CleanDirtyFlags clears them. Nothing in this class sets IsDataDirty to true.
		/// </summary>
		internal bool IsContentDirty { get; set; }
		internal bool IsDataDirty { get; set; }
		internal bool IsLayerDirty { get; set; }
		internal bool IsPlaceholdContentNeeded { get; set; }
		internal bool IsPositionDirty { get; set; }
		/// <summary>
		/// IsSelected has no entry in the name tables, and a change to it counts as content
		/// dirtiness.
		/// </summary>
		internal bool IsSelected
		{
			get
			{
				return this._isSelected;
			}
			set
			{
				bool oldValue = this._isSelected;
				this._isSelected = value;
				if ( this._isSelected != oldValue )
					this.OnPropertyChanged( ModelBase.IsSelectedPropertyName, oldValue, this._isSelected );
			}
		}
		internal bool IsSizeDirty { get; set; }
		internal double LeftOffset
		{
			get
			{
				return this._leftOffset;
			}
			set
			{
				double oldValue = this._leftOffset;
				this._leftOffset = value;
				if ( this._leftOffset != oldValue )
					this.OnPropertyChanged( ModelBase.LeftOffsetPropertyName, oldValue, this._leftOffset );
			}
		}
		internal double LeftPercentOffset
		{
			get
			{
				return this._leftPercentOffset;
			}
			set
			{
				double oldValue = this._leftPercentOffset;
				this._leftPercentOffset = value;
				if ( this._leftPercentOffset != oldValue )
					this.OnPropertyChanged( ModelBase.LeftPercentOffsetPropertyName, oldValue, this._leftPercentOffset );
			}
		}

		internal LineBreakStyle LineBreakStyle
		{
			get
			{
				return this._lineBreakStyle;
			}
			set
			{
				LineBreakStyle oldValue = this._lineBreakStyle;
				this._lineBreakStyle = value;
				if ( this._lineBreakStyle != oldValue )
					this.OnPropertyChanged( ModelBase.LineBreakStylePropertyName, oldValue, this._lineBreakStyle );
			}
		}

		internal int MaxLines
		{
			get
			{
				return this._maxLines;
			}
			set
			{
				int oldValue = this._maxLines;
				this._maxLines = value;
				if ( this._maxLines != oldValue )
					this.OnPropertyChanged( ModelBase.MaxLinesPropertyName, oldValue, this._maxLines );
			}
		}

		/// <summary>
		/// Only code in this class can set this, and only the constructor does; the change is
		/// sorted into the content flag.
		/// </summary>
		internal string ModelKey
		{
			get
			{
				return this._modelKey;
			}
			private set
			{
				string oldValue = this._modelKey;
				this._modelKey = value;
				if ( this._modelKey != oldValue )
					this.OnPropertyChanged( ModelBase.ModelKeyPropertyName, oldValue, this._modelKey );
			}
		}

		internal ModelType ModelType
		{
			get
			{
				return this._modelType;
			}
			set
			{
				ModelType oldValue = this._modelType;
				this._modelType = value;
				if ( this._modelType != oldValue )
					this.OnPropertyChanged( ModelBase.ModelTypePropertyName, oldValue, this._modelType );
			}
		}
		/// <summary>
		/// Created on first read, so this never returns null and the null check in ResetOverride
		/// always passes.
		/// </summary>
		private Dictionary<string, object> NamedValues
		{
			get
			{
				if ( this._namedValues == null )
					this._namedValues = new Dictionary<string, object>();
				return this._namedValues;
			}
		}
		/// <summary>
		/// For this and the other double properties, != treats NaN as unequal to itself, so
		/// assigning NaN over NaN counts as a change every time.
		/// </summary>
		public double Opacity
		{
			get
			{
				return this._opacity;
			}
			set
			{
				double oldValue = this._opacity;
				this._opacity = value;
				if ( this._opacity != oldValue )
					this.OnPropertyChanged( ModelBase.OpacityPropertyName, oldValue, this._opacity );
			}
		}
		/// <summary>
		/// The static type is object, so != compares references. Assigning a freshly boxed 5 over
		/// an earlier boxed 5, or an equal but distinct string, counts as a change: it marks
		/// OriginalValue dirty and refreshes the owner.
		/// </summary>
		public object OriginalValue
		{
			get
			{
				return this._originalValue;
			}
			set
			{
				object oldValue = this._originalValue;
				this._originalValue = value;
				if ( this._originalValue != oldValue )
					this.OnPropertyChanged( ModelBase.OriginalValuePropertyName, oldValue, this._originalValue );
			}
		}

		/// <summary>
		/// While this is null, property changes are still recorded but no refresh is requested.
		/// </summary>
		protected internal Scheduler Owner { get; set; }

		public int PaddingLeft
		{
			get
			{
				return this._paddingLeft;
			}
			set
			{
				int oldValue = this._paddingLeft;
				this._paddingLeft = value;
				if ( this._paddingLeft != oldValue )
					this.OnPropertyChanged( ModelBase.PaddingLeftPropertyName, oldValue, this._paddingLeft );
			}
		}

		public int PaddingTop
		{
			get
			{
				return this._paddingTop;
			}
			set
			{
				int oldValue = this._paddingTop;
				this._paddingTop = value;
				if ( this._paddingTop != oldValue )
					this.OnPropertyChanged( ModelBase.PaddingTopPropertyName, oldValue, this._paddingTop );
			}
		}

		public int PaddingRight
		{
			get
			{
				return this._paddingRight;
			}
			set
			{
				int oldValue = this._paddingRight;
				this._paddingRight = value;
				if ( this._paddingRight != oldValue )
					this.OnPropertyChanged( ModelBase.PaddingRightPropertyName, oldValue, this._paddingRight );
			}
		}

		public int PaddingBottom
		{
			get
			{
				return this._paddingBottom;
			}
			set
			{
				int oldValue = this._paddingBottom;
				this._paddingBottom = value;
				if ( this._paddingBottom != oldValue )
					this.OnPropertyChanged( ModelBase.PaddingBottomPropertyName, oldValue, this._paddingBottom );
			}
		}

		internal ModelPath Path { get; set; }
		internal IModelPresenter Presenter { get; set;}

		/// <summary>
		/// String != compares text, so assigning an equal string held in a different instance is
		/// not treated as a change.
		/// </summary>
		public string RenderValue
		{
			get
			{
				return this._renderValue;
			}
			set
			{
				string oldValue = this._renderValue;
				this._renderValue = value;
				if ( this._renderValue != oldValue )
					this.OnPropertyChanged( ModelBase.RenderValuePropertyName, oldValue, this._renderValue );
			}
		}

		/// <summary>
		/// Publicly readable but set only from internal code, with no change tracking.
		/// </summary>
		public object ReuseValue { get; internal set; }

		internal SchedulerElementRole Role
		{
			get
			{
				return this._role;
			}
			set
			{
				SchedulerElementRole oldValue = this._role;
				this._role = value;
				if ( this._role != oldValue )
					this.OnPropertyChanged( ModelBase.RolePropertyName, oldValue, this._role );
			}
		}

		public Brush SelectedBackground
		{
			get
			{
				return this._selectedBackground;
			}
			set
			{
				Brush oldValue = this._selectedBackground;
				this._selectedBackground = value;
				if ( this._selectedBackground != oldValue )
					this.OnPropertyChanged( ModelBase.SelectedBackgroundPropertyName, oldValue, this._selectedBackground );
			}
		}

		public double SelectedStatus
		{
			get
			{
				return this._selectedStatus;
			}
			set
			{
				double oldValue = this._selectedStatus;
				this._selectedStatus = value;
				if ( this._selectedStatus != oldValue )
					this.OnPropertyChanged( ModelBase.SelectedStatusPropertyName, oldValue, this._selectedStatus );
			}
		}
		/// <summary>
		/// A change marks position, size and content together. The constructor assigns New before
		/// any other property.
		/// </summary>
		internal ModelStates State
		{
			get
			{
				return this._state;
			}
			set
			{
				ModelStates oldValue = this._state;
				this._state = value;
				if ( this._state != oldValue )
					this.OnPropertyChanged( ModelBase.StatePropertyName, oldValue, this._state );
			}
		}
		internal object Tag { get; set; }
		public Brush TextBrush
		{
			get
			{
				return this._textBrush;
			}
			set
			{
				Brush oldValue = this._textBrush;
				this._textBrush = value;
				if ( this._textBrush != oldValue )
					this.OnPropertyChanged( ModelBase.TextBrushPropertyName, oldValue, this._textBrush );
			}
		}
		internal double TopOffset
		{
			get
			{
				return this._topOffset;
			}
			set
			{
				double oldValue = this._topOffset;
				this._topOffset = value;
				if ( this._topOffset != oldValue )
					this.OnPropertyChanged( ModelBase.TopOffsetPropertyName, oldValue, this._topOffset );
			}
		}
		internal double TopPercentOffset
		{
			get
			{
				return this._topPercentOffset;
			}
			set
			{
				double oldValue = this._topPercentOffset;
				this._topPercentOffset = value;
				if ( this._topPercentOffset != oldValue )
					this.OnPropertyChanged( ModelBase.TopPercentOffsetPropertyName, oldValue, this._topPercentOffset );
			}
		}
		public ContentVerticalAlignment VerticalAlignment
		{
			get
			{
				return this._verticalAlignment;
			}
			set
			{
				ContentVerticalAlignment oldValue = this._verticalAlignment;
				this._verticalAlignment = value;
				if ( this._verticalAlignment != oldValue )
					this.OnPropertyChanged( ModelBase.VerticalAlignmentPropertyName, oldValue, this._verticalAlignment );
			}
		}

		public double VirtualizationPercentage
		{
			get
			{
				return this._virtualizationPercentage;
			}
			set
			{
				double oldValue = this._virtualizationPercentage;
				this._virtualizationPercentage = value;
				if ( this._virtualizationPercentage != oldValue )
					this.OnPropertyChanged( ModelBase.VirtualizationPercentagePropertyName, oldValue, this._virtualizationPercentage );
			}
		}
		public int Width
		{
			get
			{
				return this._width;
			}
			set
			{
				int oldValue = this._width;
				this._width = value;
				if ( this._width != oldValue )
					this.OnPropertyChanged( ModelBase.WidthPropertyName, oldValue, this._width );
			}
		}
		/// <summary>
		/// The setter is internal, and a change is reported under the literal name "X".
		/// </summary>
		public int X
		{
			get
			{
				return this._x;
			}
			internal set
			{
				int oldValue = this._x;
				this._x = value;
				if ( this._x != oldValue )
					this.OnPropertyChanged( "X", oldValue, this._x );
			}
		}
		public int Y
		{
			get
			{
				return this._y;
			}
			internal set
			{
				int oldValue = this._y;
				this._y = value;
				if ( this._y != oldValue )
					this.OnPropertyChanged( "Y", oldValue, this._y );
			}
		}
		internal long ZVersion { get; set; }

		private Dictionary<string, object> _namedValues;

		/// <summary>
		/// Field initializers run before the constructor body, so the property setters called from
		/// the constructor can already mark names here.
		/// </summary>
		private Dictionary<string, bool> _dirtyFields = new Dictionary<string, bool>();

		/// <summary>
		/// Static, so one table is shared by every instance and subclass; EnsureSetterMap builds it
		/// on first use and never rebuilds it.
		/// </summary>
		private static Dictionary<string, Action<ModelBase, object>> _setterMap;

		private static Dictionary<string, Func<ModelBase, object>> _getterMap;
		internal const string BUILTINMODEL_KEY_PREFIX = "";

		internal const string BackgroundPropertyName = "Background";
		private Infragistics.Portable.Graphics.Media.Brush _background;

		internal const string ClipContentsPropertyName = "ClipContents";
		private bool _clipContents;

		internal const string ContentOpacityPropertyName = "ContentOpacity";
		/// <summary>
		/// These field defaults, together with the MaxLines default of 1 and the VerticalAlignment
		/// default of Center, are assigned without going through the setters, so they are never
		/// recorded as changes.
		/// </summary>
		private double _contentOpacity = 1;

		internal const string CurrentLayerPropertyName = "CurrentLayer";
		private SchedulerLayer _currentLayer;

		internal const string FontInfoPropertyName = "FontInfo";
		private FontInfo _FontInfo;

		internal const string HeightPropertyName = "Height";
		private int _height;

		internal const string HorizontalAlignmentPropertyName = "HorizontalAlignment";
		private ContentHorizontalAlignment _horizontalAlignment;

		internal const string IsSelectedPropertyName = "IsSelected";
		private bool _isSelected;

		internal const string LeftOffsetPropertyName = "LeftOffset";
		private double _leftOffset;

		internal const string LeftPercentOffsetPropertyName = "LeftPercentOffset";
		private double _leftPercentOffset;

		internal const string LineBreakStylePropertyName = "LineBreakStyle";
		private LineBreakStyle _lineBreakStyle;

		internal const string MaxLinesPropertyName = "MaxLines";
		private int _maxLines = 1;

		internal const string ModelKeyPropertyName = "ModelKey";
		private string _modelKey;

		internal const string ModelTypePropertyName = "ModelType";
		private ModelType _modelType;

		internal const string OpacityPropertyName = "Opacity";
		private double _opacity = 1;

		internal const string OriginalValuePropertyName = "OriginalValue";
		private object _originalValue;

		internal const string PaddingLeftPropertyName = "PaddingLeft";
		private int _paddingLeft;

		internal const string PaddingTopPropertyName = "PaddingTop";
		private int _paddingTop;

		internal const string PaddingRightPropertyName = "PaddingRight";
		private int _paddingRight;

		internal const string PaddingBottomPropertyName = "PaddingBottom";
		private int _paddingBottom;

		internal const string RenderValuePropertyName = "RenderValue";
		private string _renderValue = "";

		internal const string RolePropertyName = "Role";
		private SchedulerElementRole _role;

		internal const string SelectedBackgroundPropertyName = "SelectedBackground";
		private Infragistics.Portable.Graphics.Media.Brush _selectedBackground;

		internal const string SelectedStatusPropertyName = "SelectedStatus";
		private double _selectedStatus;

		internal const string StatePropertyName = "State";
		private ModelStates _state;

		internal const string TextBrushPropertyName = "TextBrush";
		private Infragistics.Portable.Graphics.Media.Brush _textBrush;

		internal const string TopOffsetPropertyName = "TopOffset";
		private double _topOffset;

		internal const string TopPercentOffsetPropertyName = "TopPercentOffset";
		private double _topPercentOffset;

		internal const string VerticalAlignmentPropertyName = "VerticalAlignment";
		private ContentVerticalAlignment _verticalAlignment = ContentVerticalAlignment.Center;

		internal const string VirtualizationPercentagePropertyName = "VirtualizationPercentage";
		private double _virtualizationPercentage;

		internal const string WidthPropertyName = "Width";
		private int _width;

		/// <summary>
		/// Matches the literal "X" and "Y" used by the setter, the name tables and
		/// PropertyChangedOverride.
		/// </summary>
		internal const string XPropertyName = "X";
		private int _x;

		internal const string YPropertyName = "Y";
		private int _y;
	}
}
