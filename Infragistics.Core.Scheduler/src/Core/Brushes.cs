/*
 * Supplies one shared set of solid-color brushes and a helper that picks black or white text for a
 * given background. The single instance is made on first access to Instance. Each color property
 * builds its Brush on first read and caches it in a field, so later reads return that same object.
 * Every brush built here carries both an ARGB Color and that color's string form in Fill.
 * GetContrastingBrush reads only the Color of the brush it is given.
 */
using System;

using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Scheduler.Core
{
    /// <summary>
    /// The constructor is private, so Instance is the only source of this object, and each cached
    /// brush exists at most once per instance.
    /// </summary>
    internal class Brushes
    {
        /// <summary>
        /// Starts null and is filled on the first read of Instance, then kept for the life of the
        /// process.
        /// </summary>
        private static Brushes _instance;
        /// <summary>
        /// These fields stay null until their property is first read; a null field means "not built
        /// yet", never "no color".
        /// </summary>
        private Brush _transparent;
        private Brush _white;
        private Brush _black;
        private Brush _lightestGray;
        private Brush _lighterGray;
        private Brush _lightGray;
        private Brush _mediumGray;
        private Brush _darkGray;
        private Brush _darkerGray;
        private Brush _darkestGray;
        private Brush _blue;
        private Brush _lightBlue;
        private Brush _darkBlue;
        private Brush _orange;
        private Brush _red;
        private Brush _semiTransparentBlack;

        /// <summary>
        /// Private and empty, so creating an instance does no work until a color is asked for.
        /// </summary>
        private Brushes()
        { }

        /// <summary>
        /// Checks for a cached instance and creates one only when it is null.
        /// </summary>
        public static Brushes Instance
        {
            get { 
                if (_instance == null)
                {
                    _instance = new Brushes();
                }
                return _instance; 
            }
        }


        #region Transparent
        /// <summary>
        /// Returns the cached brush after the first call, so callers share one object and must not
        /// change it in place.
        /// </summary>
        public Brush Transparent
        {
            get
            {
                if (_transparent == null)
                {
                    // Alpha 0x00 makes the color fully transparent whatever its RGB is; the RGB is
                    // white, which matters to GetContrastingBrush because it ignores alpha and so
                    // treats this brush as a light background.
                    Color c = new Color { A = 0x00, R = 0xFF, G = 0xFF, B = 0xFF };
                    // Fill and Color are both set from the same Color so code that reads either
                    // one sees the same value; brushes created elsewhere need Color set too if
                    // they are passed to GetContrastingBrush.
                    _transparent = new Brush { Fill = c.ColorString, Color = c };
                }
                return _transparent;
            }
        }
        #endregion //Transparent


        #region White
        public Brush White
        {
            get
            {
                if (_white == null)
                {
                    Color c = new Color { A = 0xFF, R = 0xFF, G = 0xFF, B = 0xFF };
                    _white = new Brush { Fill = c.ColorString, Color = c };
                }
                return _white;
            }
        }
        #endregion //White


        #region Black
        public Brush Black
        {
            get
            {
                if (_black == null)
                {
                    Color c = new Color { A = 0xFF, R = 0x00, G = 0x00, B = 0x00 };
                    _black = new Brush { Fill = c.ColorString, Color = c };
                }
                return _black;
            }
        }
        #endregion //Black

        #region LightestGray
        /// <summary>
        /// The gray brushes all use equal R, G and B, stepping down from 0xEC (LightestGray) to
        /// 0x20 (DarkestGray), and all are fully opaque.
        /// </summary>
        public Brush LightestGray
        {
            get
            {
                if (_lightestGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0xEC, G = 0xEC, B = 0xEC };
                    _lightestGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _lightestGray;
            }
        }
        #endregion //LightestGray

        #region LighterGray
        public Brush LighterGray
        {
            get
            {
                if (_lighterGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0xDE, G = 0xDE, B = 0xDE };
                    _lighterGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _lighterGray;
            }
        }
        #endregion //LighterGray

        #region LightGray
        public Brush LightGray
        {
            get
            {
                if (_lightGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0xC0, G = 0xC0, B = 0xC0 };
                    _lightGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _lightGray;
            }
        }
        #endregion //LightGray



        #region MediumGray
        public Brush MediumGray
        {
            get
            {
                if (_mediumGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0x80, G = 0x80, B = 0x80 };
                    _mediumGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _mediumGray;
            }
        }
        #endregion //MediumGray

        #region DarkGray
        public Brush DarkGray
        {
            get
            {
                if (_darkGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0x60, G = 0x60, B = 0x60 };
                    _darkGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _darkGray;
            }
        }
        #endregion //DarkGray

        #region DarkerGray
        public Brush DarkerGray
        {
            get
            {
                if (_darkerGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0x40, G = 0x40, B = 0x40 };
                    _darkerGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _darkerGray;
            }
        }
        #endregion //DarkerGray

        #region DarkestGray
        public Brush DarkestGray
        {
            get
            {
                if (_darkestGray == null)
                {
                    Color c = new Color { A = 0xFF, R = 0x20, G = 0x20, B = 0x20 };
                    _darkestGray = new Brush { Fill = c.ColorString, Color = c };
                }
                return _darkestGray;
            }
        }
        #endregion //DarkestGray

        #region SemiTransparentBlack
        public Brush SemiTransparentBlack
        {
            get
            {
                if (_semiTransparentBlack == null)
                {
                    // Alpha 0x80 is about half opacity over black, so whatever is beneath this
                    // brush stays partly visible.
                    Color c = new Color { A = 0x80, R = 0x00, G = 0x00, B = 0x00 };
                    _semiTransparentBlack = new Brush { Fill = c.ColorString, Color = c };
                }
                return _semiTransparentBlack;
            }
        }
        #endregion //SemiTransparentBlack



        #region Blue
        /// <summary>
        /// Opaque, with red 0x00, green 0x80 and blue 0xC0; GetContrastingBrush maps it to White.
        /// </summary>
        public Brush Blue
        {
            get
            {
                if (_blue == null)
                {
                    Color c = new Color {A = 0xFF, R = 0x00, G = 0x80, B = 0xC0};
                    _blue = new Brush{ Fill = c.ColorString, Color = c };
                }
                return _blue;
            }
        }
        #endregion //Blue

		#region LightBlue
		public Brush LightBlue
		{
			get
			{
				if ( _lightBlue == null )
				{
					Color c = new Color { A = 0xFF, R = 0xAD, G = 0xD8, B = 0xE6 };
					_lightBlue = new Brush { Fill = c.ColorString, Color = c };
				}
				return _lightBlue;
			}
		}
		#endregion //LightBlue

		#region DarkBlue
		public Brush DarkBlue
        {
            get
            {
                if (_darkBlue == null)
                {
                    Color c = new Color {A = 0xFF, R = 0x00, G = 0x4A, B = 0x6F};
                    _darkBlue = new Brush{ Fill = c.ColorString, Color = c };
                }
                return _darkBlue;
            }
        }
        #endregion //DarkBlue



        #region Orange
        /// <summary>
        /// Opaque orange (FF, 80, 40); its weighted value works out to about 165, so
        /// GetContrastingBrush maps it to Black.
        /// </summary>
        public Brush Orange
        {
            get
            {
                if (_orange == null)
                {
                    Color c = new Color {A = 0xFF, R = 0xFF, G = 0x80, B = 0x40};
                    _orange = new Brush{ Fill = c.ColorString, Color = c };
                }
                return _orange;
            }
        }
        #endregion //Orange



        #region Red
        public Brush Red
        {
            get
            {
                if (_red == null)
                {
                    Color c = new Color {A = 0xFF, R = 0xFF, G = 0x00, B = 0x00};
                    _red = new Brush{ Fill = c.ColorString, Color = c };
                }
                return _red;
            }
        }
        #endregion //Red







		#region GetContrastingBrush
		/// <summary>
		/// Returns the shared White or Black brush, never a new one. A null brush throws
		/// NullReferenceException when its Color is read.
		/// </summary>
		public Brush GetContrastingBrush( Brush brush )
		{
			// Only R, G and B are used below; alpha plays no part, so Transparent scores like
			// opaque white and SemiTransparentBlack like opaque black.
			Color c = brush.Color;
			
			// 3-Component weighted Euclidean distance calculation
			// Derived from: http://en.wikipedia.org/wiki/Colour_difference
			var d = Math.Sqrt( ( c.R * c.R * .241 ) + ( c.G * c.G * .691 ) + ( c.B * c.B * .068) );

			// The weights add up to 1.0, so a gray of level g scores exactly g. MediumGray (0x80 =
			// 128) gives 128, which is under 130, so it gets White. White scores 255 and gets
			// Black. Blue works out as sqrt(128²·0.691 + 192²·0.068), about sqrt(11321 + 2507),
			// roughly 117.6, so it gets White.
			return d < 130 ? White : Black;
		}
		#endregion //GetContrastingBrush


	}
}
