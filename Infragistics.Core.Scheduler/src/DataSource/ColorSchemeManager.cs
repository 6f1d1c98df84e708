using System;
using System.Collections.Generic;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Scheduler.Core;
using Infragistics.Scheduler.Data;

namespace Infragistics.Scheduler.DataSource
{
    /// <summary>
    /// Gives the brushes of a resource's appointments from its <see cref="ScheduleResourceColorScheme"/>.
    /// A resource without a scheme gets one from its position among the data source's resources.
    /// The brushes of each scheme are made once and shared.
    /// </summary>
    internal class ColorSchemeManager
    {
        #region Members

        /// <summary>
        /// The background of appointments that have no resource.
        /// </summary>
        internal static readonly Brush _unassignedBackgroundBrush = CreateBrush(Color.FromArgb(0xFF, 0x8C, 0x8C, 0x8C));

        private static readonly Dictionary<ScheduleResourceColorScheme, Color> BaseColors = new Dictionary<ScheduleResourceColorScheme, Color>
        {
            { ScheduleResourceColorScheme.Grape, Color.FromArgb(0xFF, 0x6F, 0x2D, 0xA8) },
            { ScheduleResourceColorScheme.Fuchsia, Color.FromArgb(0xFF, 0xC7, 0x1F, 0x8E) },
            { ScheduleResourceColorScheme.Pumpkin, Color.FromArgb(0xFF, 0xF2, 0x7A, 0x1A) },
            { ScheduleResourceColorScheme.Leafy, Color.FromArgb(0xFF, 0x4E, 0x9A, 0x2C) },
            { ScheduleResourceColorScheme.Skye, Color.FromArgb(0xFF, 0x2E, 0x9C, 0xD8) },
            { ScheduleResourceColorScheme.Chocolate, Color.FromArgb(0xFF, 0x7B, 0x3F, 0x1E) },
            { ScheduleResourceColorScheme.Lime, Color.FromArgb(0xFF, 0x8C, 0xC2, 0x1E) },
            { ScheduleResourceColorScheme.Sunflower, Color.FromArgb(0xFF, 0xF2, 0xC1, 0x1A) },
            { ScheduleResourceColorScheme.Teal, Color.FromArgb(0xFF, 0x00, 0x80, 0x80) },
            { ScheduleResourceColorScheme.Indigo, Color.FromArgb(0xFF, 0x4B, 0x00, 0x82) },
            { ScheduleResourceColorScheme.Strawberry, Color.FromArgb(0xFF, 0xE0, 0x28, 0x4A) },
            { ScheduleResourceColorScheme.Green, Color.FromArgb(0xFF, 0x00, 0x80, 0x00) },
            { ScheduleResourceColorScheme.Red, Color.FromArgb(0xFF, 0xFF, 0x00, 0x00) },
            { ScheduleResourceColorScheme.CornflowerBlue, Color.FromArgb(0xFF, 0x64, 0x95, 0xED) },
            { ScheduleResourceColorScheme.HotPink, Color.FromArgb(0xFF, 0xFF, 0x69, 0xB4) },
            { ScheduleResourceColorScheme.Blue, Color.FromArgb(0xFF, 0x00, 0x00, 0xFF) },
        };

        private static readonly ScheduleResourceColorScheme[] Schemes = (ScheduleResourceColorScheme[])Enum.GetValues(typeof(ScheduleResourceColorScheme));

        private readonly ScheduleDataSource _dataSource;
        private readonly Dictionary<string, Brush> _brushes = new Dictionary<string, Brush>();

        #endregion // Members

        #region Constructor

        internal ColorSchemeManager(ScheduleDataSource dataSource)
        {
            _dataSource = dataSource;
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// The background of the resource's appointments, darker when selected; null for no
        /// resource, so the caller falls back to its own default.
        /// </summary>
        internal Brush GetBackgroundBrush(ScheduleResource resource, bool isSelected)
        {
            if (resource == null)
                return null;

            ScheduleResourceColorScheme scheme = this.GetColorScheme(resource);

            return isSelected ? this.GetBrush(scheme, "SelectedBackground", -0.25F) : this.GetBrush(scheme, "Background", 0F);
        }

        /// <summary>
        /// The text brush of the resource's appointments: the scheme's colour darkened (for text on
        /// the lightened background of an appointment), or black or white, whichever reads better
        /// on the scheme's colour (when selected, or when not darkened); null for no resource.
        /// </summary>
        internal Brush GetTextBrush(ScheduleResource resource, bool darken, bool isSelected)
        {
            if (resource == null)
                return null;

            ScheduleResourceColorScheme scheme = this.GetColorScheme(resource);

            if (darken && !isSelected)
                return this.GetBrush(scheme, "DarkText", -0.5F);

            Color color = BaseColors[scheme];
            bool isLight = 0.299 * color.R + 0.587 * color.G + 0.114 * color.B > 160;

            return isLight ? Brushes.Instance.Black : Brushes.Instance.White;
        }

        /// <summary>
        /// The resource's own scheme, else the scheme at its position among the data source's
        /// resources.
        /// </summary>
        private ScheduleResourceColorScheme GetColorScheme(ScheduleResource resource)
        {
            if (resource.ColorScheme.HasValue)
                return resource.ColorScheme.Value;

            int index = 0;
            foreach (ScheduleResource item in _dataSource.GetResources())
            {
                if (item == resource)
                    break;

                index++;
            }

            return Schemes[index % Schemes.Length];
        }

        private Brush GetBrush(ScheduleResourceColorScheme scheme, string use, float brightness)
        {
            string key = scheme + "." + use;
            Brush brush;

            if (!_brushes.TryGetValue(key, out brush))
            {
                Color color = BaseColors[scheme];

                if (brightness != 0F)
                    color = Utilities.AdjustColorBrightness(color, brightness);

                brush = CreateBrush(color);
                _brushes.Add(key, brush);
            }

            return brush;
        }

        private static Brush CreateBrush(Color color)
        {
            return new Brush { Fill = color.ColorString, Color = color };
        }

        #endregion // Methods
    }
}
