/*
 * An edge curve of a part's profile with its side. A new edge counts as a PartEdge and a SideEdge
 * until set otherwise, and the nailing engine offsets lines from a PartEdge by DistanceEdgeOfPart.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public class PartEdgeInfo
    {
        public PartEdgeInfo(Curve edgeCurve, EdgePosition position)
        {
            EdgeCurve = edgeCurve;
            Position = position;
        }

        public Curve EdgeCurve { get; }
        public EdgePosition Position { get; }
        public PartEdgeType EdgeType { get; set; } = PartEdgeType.PartEdge;
        public PartEdgePosition EdgePositionByProfile { get; set; } = PartEdgePosition.SideEdge;
    }
}
