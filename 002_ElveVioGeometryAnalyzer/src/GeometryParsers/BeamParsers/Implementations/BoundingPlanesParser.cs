using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // The box around all face points, with sides square to the member's position vectors; corners on the front side.
    public class BoundingPlanesParser : IBoundingPlanesParser
    {
        public BoundingPlanes Parse(List<FaceInfo> faces, PositionVectors pv)
        {
            var points = FaceInfo.CollectAllCutFacesPoints(faces);
            if (points.Count == 0 || pv == null) return null;
            var bp = new BoundingPlanes(Side(points, pv.Left), Side(points, pv.Right), Side(points, pv.Top), Side(points, pv.Bottom),
                Side(points, pv.Front), Side(points, pv.Back));
            var corners = bp.GetCornerPointsOfPlanesIntersectingPlane(bp.Front);
            if (corners != null) { bp.BLP = corners[0]; bp.TLP = corners[1]; bp.TRP = corners[2]; bp.BRP = corners[3]; }
            return bp;
        }

        // Outermost plane with outward normal n.
        static Plane Side(List<XYZ> points, XYZ n) => Plane.CreateByNormalAndOrigin(n, points.OrderByDescending(p => p.DotProduct(n)).First());
    }
}
