using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Layout
{
	// Provides support for gridLayout rows.
	internal class GridLayoutRowDefinition : PropertyChangeNotifier, IGridLayoutDefinition
	{
		#region Members

		private GridLength			_height;
		private double				_maxHeight;
		private double				_minHeight;

		#endregion //Members

		#region Constructor

		// Initializes an instance of a GridLayoutRowDefinition
		internal GridLayoutRowDefinition( GridLength height ) 
			: this( height, double.NaN, double.NaN ) { }

		// Initializes an instance of a GridLayoutRowDefinition
		internal GridLayoutRowDefinition( GridLength height, double maxHeight, double minHeight )
		{
			_height = height;

			_maxHeight = maxHeight;
			if ( this.HasMaxHeight )
				_maxHeight = System.Math.Max( 1.0, maxHeight );

			_minHeight = minHeight;
			if ( this.HasMinHeight )
				_minHeight = System.Math.Max( 1.0, minHeight );
		}

		#endregion //Constructor

		#region Internal Properties

		#region Height

		// The gridLength of the rows, indicates the type of sizing of the rows (I.E star, absolutePixel, auto).
		internal GridLength Height
		{
			get
			{
				return _height;
			}
			set
			{
				this.SetField( ref _height, value, "Height" );
			}
		}

		#endregion //Height

		#region MaxHeight

		// The maximum allowed height of the row.
		internal double MaxHeight
		{
			get
			{
				return _maxHeight;
			}
			set
			{
				this.SetField( ref _maxHeight, value, "MaxHeight" );
			}
		}

		#endregion //MaxHeight

		#region MinHeight

		// The minimum allowed height of the row.
		internal double MinHeight
		{
			get
			{
				return _minHeight;
			}
			set
			{
				this.SetField( ref _minHeight, value, "MinHeight" );
			}
		}

		#endregion //MinHeight

		#region HasMinHeight

		// Indicates whether this row has a minimum height.
		internal bool HasMinHeight
		{
			get { return double.IsNaN( this.MinHeight ) == false; }
		}

		#endregion //HasMinHeight

		#region HasMaxHeight

		// Indicates whether this row has a maximum height.
		internal bool HasMaxHeight
		{
			get { return double.IsNaN( this.MaxHeight ) == false; }
		}

		#endregion //HasMaxHeight

		#region Auto

		// Returns an automatically stretching row definition.
		internal static GridLayoutRowDefinition Auto
		{
			get { return new GridLayoutRowDefinition( new GridLength( 1.0, GridUnitType.Auto ), double.NaN, double.NaN ); }
		}

		#endregion //Auto

		#region Star

		// Returns a basic star-sizing row definition.
		internal static GridLayoutRowDefinition Star
		{
			get { return new GridLayoutRowDefinition( new GridLength( 1.0, GridUnitType.Star ), double.NaN, double.NaN ); }
		}

		#endregion //Star

		#endregion //Internal Properties

		#region IGridLayoutDefinition implementation

		// Returns the row's length.
		public GridLength Length
		{
			get { return this.Height; }
		}

		// Returns the row's minimum extent.
		public double MinExtent
		{
			get { return this.MinHeight; }
		}

		// Returns the row's maximum extent.
		public double MaxExtent
		{
			get { return this.MaxHeight; }
		}

		// Indicates whether the row has a minimum extent.
		public bool HasMinExtent
		{
			get { return this.HasMinHeight; }
		}

		// Indicates whether the row has a maximum extent.
		public bool HasMaxExtent
		{
			get { return this.HasMaxHeight; }
		}
		#endregion //IGridLayoutDefinition implementation
	}
}
