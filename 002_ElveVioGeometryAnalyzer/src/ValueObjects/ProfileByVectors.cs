using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.ValueObjects
{
    // Outline of a sheet or member face on plane P: the outer loop and the inner (hole) loops.
    public class ProfileByVectors
    {
        public Plane P { get; set; }
        public BoundingPlanes BP { get; set; }
        public PositionVectors PV { get; set; }
        public List<Curve> ContourLoop { get; set; } = new List<Curve>();
        public List<List<Curve>> InnerClosedLoops { get; set; } = new List<List<Curve>>();

        // Outer loop beginning at its bottom-left point, in its own direction or reversed.
        public List<Curve> ContourLoopStartingFromLeftSide => StartAtBottomLeft(ContourLoop);
        public List<Curve> ContourLoopStartingFromLeftSideCounterclockwise =>
            StartAtBottomLeft(ContourLoop?.AsEnumerable().Reverse().Select(c => c.CreateReversed()).ToList());

        List<Curve> StartAtBottomLeft(List<Curve> loop)
        {
            if (loop == null || loop.Count == 0 || PV == null) return loop;
            XYZ dir = PV.Right + PV.Top;
            int start = loop.IndexOf(loop.OrderBy(c => c.GetEndPoint(0).DotProduct(dir)).First());
            return loop.Skip(start).Concat(loop.Take(start)).ToList();
        }
    }
}
