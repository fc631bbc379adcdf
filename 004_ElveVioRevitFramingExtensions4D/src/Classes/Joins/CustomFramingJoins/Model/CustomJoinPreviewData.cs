using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    // Canvas layout of a join preview: the two faces of the wall the join sits in (pixels, drawn horizontally).
    // The same for every kind; CustomJoinHeaders turns it for headers and sills.
    public class CustomJoinPreviewData
    {
        public CustomJoinPreviewData(CustomJoinTypeIdentity identity)
        {
        }

        public Point CanvasTopLeft { get; } = new Point(0, 0);
        public Point HorizontalWallSide1Start { get; } = new Point(0, 100);
        public Point HorizontalWallSide1End { get; } = new Point(1000, 100);
        public Point HorizontalWallSide2Start { get; } = new Point(0, 400);
        public Point HorizontalWallSide2End { get; } = new Point(1000, 400);
        // where the wall's end line meets side 2
        public Point HorizontalWallSide2StartVirtual => HorizontalWallSide2Start;
    }
}
