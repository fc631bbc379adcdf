using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.Geometry.BoundingBoxes.BoundingPlanes_And_BPSource
{
    public static class BoundingPlanesCurveExtensions
    {
        // Distance along the member of the curve's middle from its start plane (BP.StartPlaneForDistance).
        public static double DistanceFromStart(this Curve curve, BoundingPlanes bp)
        {
            var p = bp.StartPlaneForDistance;
            return System.Math.Abs(p.Normal.DotProduct(curve.Evaluate(0.5, true) - p.Origin));
        }
    }
}
