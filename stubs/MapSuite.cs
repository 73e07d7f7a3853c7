// Stand-in for ThinkGeo Map Suite 9 (WPF Desktop Edition), which no registry serves: only the
// members that src/WpfMAp.cs calls, written from those calls. The map control draws nothing.
using System.Collections.Generic;

namespace ThinkGeo.MapSuite.Core
{
    using System.Drawing;

    public class PointShape
    {
        public PointShape(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    public class RectangleShape
    {
        private double left, top, right, bottom;

        public RectangleShape(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        public double Width => right - left;
        public double Height => top - bottom;

        public PointShape GetCenterPoint()
        {
            return new PointShape((left + right) / 2, (top + bottom) / 2);
        }
    }

    public class GdiPlusRasterLayer
    {
        private string path;
        private Image image;

        public GdiPlusRasterLayer(string path)
        {
            this.path = path;
        }

        public void Open()
        {
            image = Image.FromFile(path);
        }

        public void Close()
        {
            image.Dispose();
            image = null;
        }

        public RectangleShape GetBoundingBox()
        {
            return new RectangleShape(0, image.Height, image.Width, 0);
        }
    }

    public enum GeographyUnit
    {
        Meter
    }

    public static class ExtentHelper
    {
        private const double InchesPerMeter = 39.3701;

        /// <summary>
        /// The unit argument is ignored in this stub, so the width is always taken as meters,
        /// unlike the Map Suite helper, which converts by the given unit.
        /// </summary>
        public static double GetScale(RectangleShape extent, float screenWidth, GeographyUnit unit, int dpi = 96)
        {
            return extent.Width * InchesPerMeter * dpi / screenWidth;
        }
    }
}

namespace ThinkGeo.MapSuite.WpfDesktopEdition
{
    using System.Windows;
    using System.Windows.Controls;
    using ThinkGeo.MapSuite.Core;

    public enum TransitionEffect
    {
        None
    }

    public enum TileType
    {
        SingleTile
    }

    public class LayerOverlay
    {
        public List<GdiPlusRasterLayer> Layers { get; } = new List<GdiPlusRasterLayer>();
        public TransitionEffect TransitionEffect { get; set; }
        public TileType TileType { get; set; }
    }

    public class MapTools
    {
        public UIElement Logo { get; } = new UIElement();
    }

    public class WpfMap : Control
    {
        public RectangleShape CurrentExtent { get; set; }
        public GeographyUnit MapUnit { get; set; }
        public double MinimumScale { get; set; }
        public double MaximumScale { get; set; }
        public MapTools MapTools { get; } = new MapTools();
        public Dictionary<string, LayerOverlay> Overlays { get; } = new Dictionary<string, LayerOverlay>();
    }
}
