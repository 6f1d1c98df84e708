/*
 * Helpers for grid layout: they parse text settings into numbers, alignments and thicknesses,
 * compare doubles with a tolerance, place a laid-out element on a canvas, and render layout items.
 * The text parsers never throw on bad input: a null, empty or unparsable string falls back to the
 * caller's default or to EmptyThickness. The thickness checks are built on DoubleIsZero and
 * DoublesAreClose. RenderLayoutItems and ApplyLayoutRectToFrameworkElement are the steps that turn
 * computed layout rectangles into drawn output.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI.Controls;

namespace Infragistics.Layout
{
	// Class containing GridLayout utility methods.
	internal static class GridLayoutUtilities
	{
		#region Members

		/// <summary>
		/// Created once when the class is initialised, so every EmptyThickness read returns the
		/// same all-zero value.
		/// </summary>
		private static readonly Thickness s_emptyThickness = CreateEmptyThickness();

		#endregion //Members

		#region Internal Methods

		#region ApplyLayoutRectToFrameworkElement

		/// <summary>
		/// A Line is positioned by its endpoints, so it runs from the rect's top-left corner to its
		/// bottom-right corner; every other element gets a canvas position plus the rect's width
		/// and height.
		/// </summary>
		internal static void ApplyLayoutRectToFrameworkElement( Infragistics.Portable.Components.UI.FrameworkElement element, Infragistics.Portable.Rect layoutRect )
		{
			if ( element is Line )
			{
				( element as Line ).X1 = layoutRect.Left;
				( element as Line ).X2 = layoutRect.Right;
				( element as Line ).Y1 = layoutRect.Top;
				( element as Line ).Y2 = layoutRect.Bottom;
			}
			else
			{
				element.CanvasLeft = layoutRect.Left;
				element.CanvasTop = layoutRect.Top;

				element.Width = layoutRect.Width;
				element.Height = layoutRect.Height;
				return;
			}
		}

		#endregion //ApplyLayoutRectToFrameworkElement

		#region DoublesAreClose

		/// <summary>
		/// The tolerance grows with the size of the inputs, and the +10 keeps it above zero near
		/// zero. Example: for 1.0 and 1.0+1e-16 the tolerance is (1+1+10)×2.22e-16 ≈ 2.66e-15, the
		/// gap of 1e-16 is inside it, so the result is true. Equal infinities return true through
		/// the first check.
		/// </summary>
		internal static bool DoublesAreClose( double value1, double value2 )
		{
			// If they are the same then they are close.
			if ( value1 == value2 )
				return true;

			// This algorithm is based off the following Stack Overflow answer:
			// http://stackoverflow.com/questions/649954/how-do-i-overload-operator-for-a-double-with-an-epsilon

			// Calculate the epsilon based on the sum of the magnitude of the two values.
			double epsilon = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * 2.220446049250313e-16;

			// Both bounds are strict, and a NaN input makes the delta NaN, so both comparisons
			// fail and the result is false.
			double deltaValue = value1 - value2;
			return -epsilon < deltaValue && epsilon > deltaValue;
		}

		#endregion //DoublesAreClose DoublesAreClose2

		#region DoubleFromString

		/// <summary>
		/// A null, empty or unparsable string returns defaultValue; otherwise the string is parsed
		/// with Double.TryParse.
		/// </summary>
		internal static double DoubleFromString( string s, double defaultValue )
		{
			if ( false == String.IsNullOrEmpty( s ) )
			{
				double result;
				if ( Double.TryParse( s, out result ) )
					return result;
			}

			return defaultValue;
		}

		#endregion //DoubleFromString DoubleFromString2

		#region DoubleIsZero

		/// <summary>
		/// Uses a fixed absolute threshold, so it treats tiny values of either sign as zero
		/// regardless of the scale of other values.
		/// </summary>
		internal static bool DoubleIsZero( double value )
		{
			return Math.Abs( value ) < 2.220446049250313e-15;
		}

		#endregion //DoubleIsZero DoubleIsZero2

		#region EmptyThickness

		private static Thickness CreateEmptyThickness()
		{
			return new Thickness( 0 );
		}

		/// <summary>
		/// GridLayoutItem uses this as its default margin.
		/// </summary>
		internal static Thickness EmptyThickness { get { return GridLayoutUtilities.s_emptyThickness; } }

		#endregion //EmptyThickness EmptyThickness2

		#region GetXAttributeValue

		/// <summary>
		/// A missing attribute yields defaultValue, but an attribute that is present with an empty
		/// value returns that empty string.
		/// </summary>
		internal static string GetXAttributeValue( XAttribute attribute, string defaultValue )
		{
			return attribute != null ? attribute.Value : defaultValue;
		}

		#endregion //GetXAttributeValue GetXAttributeValue2

		#region HorizontalAlignmentFromString

		/// <summary>
		/// Matching is exact and case-sensitive, so "left" or " Left" returns defaultValue.
		/// </summary>
		internal static Infragistics.Portable.Components.UI.HorizontalAlignment HorizontalAlignmentFromString( string s, Infragistics.Portable.Components.UI.HorizontalAlignment defaultValue )
		{
			if ( false == String.IsNullOrEmpty( s ) )
			{
				switch ( s )
				{
					case "Left":
						return Infragistics.Portable.Components.UI.HorizontalAlignment.Left;
					case "Center":
						return Infragistics.Portable.Components.UI.HorizontalAlignment.Center;
					case "Right":
						return Infragistics.Portable.Components.UI.HorizontalAlignment.Right;
					case "Stretch":
						return Infragistics.Portable.Components.UI.HorizontalAlignment.Stretch;
					default:
						return defaultValue;
				}
			}

			return defaultValue;
		}

		#endregion //HorizontalAlignmentFromString HorizontalAlignmentFromString2

		#region IntFromString

		/// <summary>
		/// Null, empty, non-numeric or out-of-range input such as "3000000000" returns
		/// defaultValue.
		/// </summary>
		internal static int IntFromString( string s, int defaultValue )
		{
			int result;

			if ( String.IsNullOrEmpty( s ) == false && Int32.TryParse( s, out result ) )
				return result;

			return defaultValue;
		}

		#endregion //IntFromString IntFromString2
		
		#region RenderLayoutItems

		// Renders the layout items in the specified collection.
		internal static void RenderLayoutItems( Portable.RenderingContext renderingContext, IEnumerable<GridLayoutItem> layoutItems )
		{
			// The first matching type check wins, so each item is rendered at most once; an Item
			// of any other type, or a null Item, is skipped.
			foreach ( GridLayoutItem layoutItem in layoutItems )
			{
				if ( layoutItem.Item is TextBlock )
					renderingContext.RenderTextBlock( layoutItem.Item as TextBlock );

				else if ( layoutItem.Item is Line )
					renderingContext.RenderLine( layoutItem.Item as Line );

				else if ( layoutItem.Item is Path )
					renderingContext.RenderPath( layoutItem.Item as Path );

				else if ( layoutItem.Item is Polygon )
					renderingContext.RenderPolygon( layoutItem.Item as Polygon );

				else if ( layoutItem.Item is Polyline )
					renderingContext.RenderPolyline( layoutItem.Item as Polyline );

				else if ( layoutItem.Item is Rectangle )
					renderingContext.RenderRectangle( layoutItem.Item as Rectangle );

				else if ( layoutItem.Item is Geometry )
					renderingContext.RenderGeometry( layoutItem.Item as Geometry );
			}
		}

		#endregion //RenderLayoutItems

		#region ThicknessFromString

		/// <summary>
		/// Accepts one value (all sides), two values (left/right, top/bottom) or four values (left,
		/// top, right, bottom). Example: "8,4" gives (8,4,8,4).
		/// </summary>
		internal static Thickness ThicknessFromString( string s )
		{
			if ( string.IsNullOrEmpty( s ) )
				return EmptyThickness;

			string[] splitValue = s.Split( ',' );

			// Any other count, such as three parts, returns EmptyThickness.
			if ( splitValue.Length == 1 || splitValue.Length == 2 || splitValue.Length == 4 )
			{
				double[] values = new double[splitValue.Length];
				for ( int i = 0; i < splitValue.Length; i++ )
				{
					string tempString = splitValue[i];
					// An empty part counts as zero, so "5,,5,5" gives (5,0,5,5).
					if ( string.IsNullOrEmpty( tempString ) )
					{
						values[i] = 0.0;
						continue;
					}

					double result;
					// A single unparsable part makes the whole result EmptyThickness rather than a
					// partial thickness.
					if ( Double.TryParse( tempString, out result ) )
						values[i] = result;
					else
						return EmptyThickness;
				}

				if ( splitValue.Length == 1 )
					return new Thickness( values[0] );
				else if ( splitValue.Length == 2 )
					return new Thickness( values[0], values[1], values[0], values[1] );

				return new Thickness( values[0], values[1], values[2], values[3] );
			}

			return EmptyThickness;
		}

		#endregion //ThicknessFromString ThicknessFromString2

		#region ThicknessIsZero

		internal static bool ThicknessIsZero( Thickness thickness )
		{
			return
				DoubleIsZero( thickness.Left ) && 
				DoubleIsZero( thickness.Top ) && 
				DoubleIsZero( thickness.Right ) && 
				DoubleIsZero( thickness.Bottom );
		}

		#endregion //ThicknessIsZero ThicknessIsZero2

		#region ThicknessLeftIsZero

		internal static bool ThicknessLeftIsZero( Thickness thickness )
		{
			return DoubleIsZero( thickness.Left );
		}

		#endregion //ThicknessLeftIsZero

		#region ThicknessTopIsZero

		internal static bool ThicknessTopIsZero( Thickness thickness )
		{
			return DoubleIsZero( thickness.Top );
		}

		#endregion //ThicknessTopIsZero

		#region ThicknessRightIsZero

		internal static bool ThicknessRightIsZero( Thickness thickness )
		{
			return DoubleIsZero( thickness.Right );
		}

		#endregion //ThicknessRightIsZero

		#region ThicknessBottomIsZero

		internal static bool ThicknessBottomIsZero( Thickness thickness )
		{
			return DoubleIsZero( thickness.Bottom );
		}

		#endregion //ThicknessBottomIsZero

		#region ThicknessIsUniform

		/// <summary>
		/// Each side is compared against Left using the tolerance in DoublesAreClose.
		/// </summary>
		internal static bool ThicknessIsUniform( Thickness thickness )
		{
			return 
				DoublesAreClose( thickness.Left, thickness.Top ) && 
				DoublesAreClose( thickness.Left, thickness.Right ) && 
				DoublesAreClose( thickness.Left, thickness.Bottom );
		}

		#endregion //ThicknessIsUniform ThicknessIsUniform2

		#region VerticalAlignmentFromString

		internal static Infragistics.Portable.Components.UI.VerticalAlignment VerticalAlignmentFromString( string s, Infragistics.Portable.Components.UI.VerticalAlignment defaultValue )
		{
			if ( false == String.IsNullOrEmpty( s ) )
			{
				switch ( s )
				{
					case "Top":
						return Infragistics.Portable.Components.UI.VerticalAlignment.Top;
					case "Center":
						return Infragistics.Portable.Components.UI.VerticalAlignment.Center;
					case "Bottom":
						return Infragistics.Portable.Components.UI.VerticalAlignment.Bottom;
					case "Stretch":
						return Infragistics.Portable.Components.UI.VerticalAlignment.Stretch;
					default:
						return defaultValue;
				}
			}

			return defaultValue;
		}

		#endregion //VerticalAlignmentFromString VerticalAlignmentFromString2

		#endregion //Internal Methods
	}
}
