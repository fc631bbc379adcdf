/*
 * Draws a join preview on a Canvas. CustomJoinChanged clears the canvas, builds preview geometry
 * from the identity, adds the two red letter labels, draws the beams and then the wall lines, and
 * finally applies a transform that rotates, shifts and scales the horizontal drawing into header
 * or sill orientation. _identity and _previewData are refreshed at the start of each call and read
 * by the helper methods. Wall drawing must follow beam drawing, because the top-support case
 * measures the beam polygons already on the canvas.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.View.DrawStrategies
{


  //CustomJoinHeaders          
  //---------------------------     
  public class CustomJoinHeaders : CustomJoinUIBase
  {
    /// <summary>
    /// Set first in CustomJoinChanged because DrawHorizontalWall reads it.
    /// </summary>
    CustomJoinTypeIdentity _identity;

    public CustomJoinHeaders(Canvas canvas) : base(canvas) => this.canvas = canvas;     

    //CustomJoinChanged()          
    //---------------------------     
    public void CustomJoinChanged(CustomJoinVm join, CustomJoinTypeIdentity identity)
    {
      _identity = identity;
      // Each change redraws the whole preview from scratch.
      canvas.Children.Clear();

      _previewData = new CustomJoinPreviewData(identity);

      // Labels sit 200 units along each wall side, "I" 40 above side 1 and "E" 10 below side 2.
      AddTextH(new Point(_previewData.HorizontalWallSide1Start.X + 200, _previewData.HorizontalWallSide1Start.Y - 40), "I", Colors.Red, 70);
      AddTextH(new Point(_previewData.HorizontalWallSide2Start.X + 200, _previewData.HorizontalWallSide2Start.Y + 10), "E", Colors.Red, 70);

      // Beams must be drawn first; the top-support wall reads their polygons from the canvas to
      // find its right edge.
      DrawBeams(join);
      DrawHorizontalWall(_previewData);

      // The render origin is the same preview point the rotation is centred on.
      canvas.RenderTransformOrigin = _previewData.CanvasTopLeft;
      canvas.RenderTransform = GetTransformFromHorizontalToHeaderSill(identity);
    }   

    //AddTextH()          
    //---------------------------     
    protected void AddTextH(Point point, string text, Color color, int fontSize)
    {
      TextBlock textBlock = new TextBlock{ Text = text, FontSize = fontSize,  FontWeight = FontWeights.Bold, Foreground = new SolidColorBrush(color)};

      Canvas.SetLeft(textBlock, point.X);
      Canvas.SetTop(textBlock, point.Y);

      // Rotated 90 degrees about its top-left corner, which for headers cancels the canvas's -90
      // degree rotation so the letter ends up upright.
      textBlock.RenderTransform = new RotateTransform(90);

      canvas.Children.Add(textBlock);
    }   

    //GetTransformFromHorizontalToHeaderSill()          
    //---------------------------     
    TransformGroup GetTransformFromHorizontalToHeaderSill(CustomJoinTypeIdentity identity)
    {
      var tg = new TransformGroup();
      
      // Children apply in order: rotate, then translate, then scale.
      var rt = GetHeaderSillRotateTransform(identity, _previewData.CanvasTopLeft);
      tg.Children.Add(rt);

      // The vertical shift depends on the nearest GroupBox ancestor's height; for ActualHeight 400
      // and CenterY 100 it is (400 - 200) * 2 = 400.
      var tt = new TranslateTransform(600, (FindParent<GroupBox>(canvas).ActualHeight - rt.CenterY * 2) * 2);
      // Sills use a fixed shift of (-800, 0) instead.
      if (identity.IsSill())
        tt = new TranslateTransform(-800, 0);
      
      tg.Children.Add(tt);

      // Scale comes last, so the translation is halved too (600 ends up as 300); the sill's
      // negative X factor also mirrors the drawing horizontally.
      if(identity.IsSill())
        tg.Children.Add(new ScaleTransform(-0.5, 0.5));
      else
        tg.Children.Add(new ScaleTransform(0.5, 0.5));

      return tg;
    }   

    //GetHeaderSillRotateTransform()          
    //---------------------------     
    RotateTransform GetHeaderSillRotateTransform(CustomJoinTypeIdentity identity, Point rotateOrigin)
    {
      // Headers turn -90 degrees and sills turn +90 degrees, both about the preview's top-left
      // point.
      var rt = new RotateTransform { CenterX = rotateOrigin.X, CenterY = rotateOrigin.Y };

      rt.Angle = -90;

      if (identity.IsSill()) 
        rt.Angle = 90;

      return rt;
    }   

    //DrawHorizontalWall()          
    //---------------------------     
    private void DrawHorizontalWall(CustomJoinPreviewData previewData)
    {
      // For a top support, the wall lines stop at the rightmost point of the drawn beams instead
      // of at the preview's wall ends.
      if (_identity.IsTopSupport())
      {

        var polygons = new List<Polygon>();
        foreach (var o in this.canvas.Children)
        {
          if (o is Polygon)
          {
            polygons.Add(o as Polygon);
          }
        }
        var allPoints = new List<Point>();

        foreach (var item in polygons)
        {
          // Points are passed through each polygon's own RenderTransform, so rotated beams are
          // measured where they actually appear.
          allPoints.AddRange(item.Points.Select(point => item.RenderTransform.Transform(point)));
        }

        // Fallback edge used when no beam polygons are on the canvas.
        double maxX = 150;
        if(allPoints.Any())
          maxX = allPoints.Max(x => x.X);

        // Vertical closing line at the beams' right edge, from side 1 down to the virtual start of
        // side 2.
        var line5 = new Line
        {
          X1 = maxX,
          Y1 = previewData.HorizontalWallSide1Start.Y,
          X2 = maxX,
          Y2 = previewData.HorizontalWallSide2StartVirtual.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };


        // Unlike the non-top-support case, both sides here start at X = 0 rather than at the
        // preview's side start.
        var line6 = new Line
        {
          X1 = 0,
          Y1 = previewData.HorizontalWallSide1Start.Y ,
          X2 = maxX,
          Y2 = previewData.HorizontalWallSide1End.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };

        var line4 = new Line
        {
          X1 = 0,
          Y1 = previewData.HorizontalWallSide2Start.Y,
          X2 = maxX,
          Y2 = previewData.HorizontalWallSide2End.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };

        canvas.Children.Add(line6);
        canvas.Children.Add(line4);
        canvas.Children.Add(line5);

      }
      else
      {
        // Otherwise the two wall sides run between the preview's own start and end points.
        var line2 = new Line
        {
          X1 = previewData.HorizontalWallSide1Start.X,
          Y1 = previewData.HorizontalWallSide1Start.Y,
          X2 = previewData.HorizontalWallSide1End.X,
          Y2 = previewData.HorizontalWallSide1End.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };
        var line1 = new Line
        {
          X1 = previewData.HorizontalWallSide2Start.X,
          Y1 = previewData.HorizontalWallSide2Start.Y,
          X2 = previewData.HorizontalWallSide2End.X,
          Y2 = previewData.HorizontalWallSide2End.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };
        // Closes the wall by joining the start of side 1 to the virtual start of side 2.
        var line3 = new Line
        {
          X1 = previewData.HorizontalWallSide1Start.X,
          Y1 = previewData.HorizontalWallSide1Start.Y,
          X2 = previewData.HorizontalWallSide2StartVirtual.X,
          Y2 = previewData.HorizontalWallSide2StartVirtual.Y,
          StrokeThickness = 2,
          Stroke = Brushes.Black
        };

        canvas.Children.Add(line2);
        canvas.Children.Add(line1);
        canvas.Children.Add(line3);
      }
    }  
  }  
}  
