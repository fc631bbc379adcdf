using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.DrawStrategies
{
    // Draws a join's beams on a canvas, in the wall laid out by _previewData.
    public class CustomJoinUIBase
    {
        const double PixelsPerFoot = 600, DefaultWidth = 0.147637795; // 45 mm
        protected Canvas canvas;
        protected CustomJoinPreviewData _previewData;

        public CustomJoinUIBase(Canvas canvas)
        {
            this.canvas = canvas;
        }

        // the beams side by side from the wall's start, each row Count times with its spacing; depth by layer fills the wall, Rotate90 lays a beam flat
        protected void DrawBeams(CustomJoinVm join)
        {
            double x = _previewData.HorizontalWallSide1Start.X, y = _previewData.HorizontalWallSide1Start.Y, wallDepth = _previewData.HorizontalWallSide2Start.Y - y;
            foreach (var item in join.Items.Where(i => i.JoinItemDefinition != null))
            {
                var d = item.JoinItemDefinition;
                var type = (d.TypeDefinition ?? item.TypeDefinition)?.Type;
                double w = (type?.Width ?? DefaultWidth) * PixelsPerFoot, h = d.DepthByLayer || type == null ? wallDepth : type.Depth * PixelsPerFoot;
                if (d.Rotate90) (w, h) = (h, w);
                for (int i = 0; i < d.Count; i++, x += w + d.Spacing * PixelsPerFoot)
                    canvas.Children.Add(new Polygon { Points = new PointCollection { new Point(x, y), new Point(x + w, y), new Point(x + w, y + h), new Point(x, y + h) }, Stroke = Brushes.Black, Fill = Brushes.BurlyWood });
            }
        }

        protected static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(child);
            while (parent != null && !(parent is T))
                parent = VisualTreeHelper.GetParent(parent);
            return parent as T;
        }
    }
}
