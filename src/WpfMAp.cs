/*
 * Loads one raster image as the map's only overlay after the window has loaded. It sets the
 * starting view to a window-shaped extent fitted inside the image, then derives the map's scale
 * limits from that view. GetFitExtent is the geometry step LoadMap relies on.
 */
using System;
using System.Windows;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WpfDesktopEdition;

namespace LearnWPF
{
    public partial class WpfMAp : Window
    {
        private LayerOverlay deviceOverlay = new LayerOverlay();

        public WpfMAp()
        {
            InitializeComponent();
            Loaded += WpfMAp_Loaded;
        }

        private void WpfMAp_Loaded(object sender, RoutedEventArgs e)
        {
            LoadMap();
        }

        private void LoadMap()
        {
            var rootLayer = new GdiPlusRasterLayer("root.jpg");
            var overlay = new LayerOverlay();
            overlay.Layers.Add(rootLayer);
            // The layer must be open to read its bounding box, and it is closed again once the
            // extent and scales are set.
            rootLayer.Open();
            wpfMap.CurrentExtent = GetFitExtent(rootLayer.GetBoundingBox(), Width, Height);
            wpfMap.MinimumScale = ExtentHelper.GetScale(wpfMap.CurrentExtent, (float)wpfMap.ActualWidth, wpfMap.MapUnit, 10);
            wpfMap.MaximumScale = ExtentHelper.GetScale(wpfMap.CurrentExtent, (float)wpfMap.ActualWidth, wpfMap.MapUnit);
            rootLayer.Close();
            wpfMap.MapTools.Logo.IsEnabled = false;
            overlay.TransitionEffect = TransitionEffect.None;
            overlay.TileType = TileType.SingleTile;
            wpfMap.Overlays.Add("root", overlay);
        }

        private void btnMapClick_Click(object sender, RoutedEventArgs e)
        {
        }

        static RectangleShape GetFitExtent(RectangleShape sourceExtent, double mapScreenWidth, double mapScreenHeight)
        {
            // Taking the smaller units-per-pixel ratio keeps the extent inside the image and crops
            // the longer side. For example, a 1000x500 image on a 500x500 screen gives min(2,1)=1,
            // which yields a 500x500 extent centered on the image.
            double resolution = Math.Min(sourceExtent.Width / mapScreenWidth, sourceExtent.Height / mapScreenHeight);
            var centerPoint = sourceExtent.GetCenterPoint();
            double halfWidth = resolution * mapScreenWidth * 0.5;
            double halfHeight = resolution * mapScreenHeight * 0.5;

            double left = centerPoint.X - halfWidth;
            double right = centerPoint.X + halfWidth;
            double top = centerPoint.Y + halfHeight;
            double bottom = centerPoint.Y - halfHeight;

            // Top holds the larger Y, so the rectangle is built from its upper-left corner to its
            // lower-right corner.
            return new RectangleShape(left, top, right, bottom);
        }
    }
}
