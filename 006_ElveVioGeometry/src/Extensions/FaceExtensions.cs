using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.Extensions
{
    public static class FaceExtensions
    {
        /// <summary>Normal of a planar face; null for other faces.</summary>
        public static XYZ GetNormal(this Face face)
        {
            return (face as PlanarFace)?.FaceNormal;
        }

        /// <summary>True when numberOfPoints+1 evenly spaced points of the curve all lie on the face.</summary>
        public static bool IsOnFaceByNumberOfPoints(this Face face, Curve curve, int numberOfPoints)
        {
            for (int i = 0; i <= numberOfPoints; i++)
                if (!PointUtils.IsPointOnFace(face, curve.Evaluate((double)i / numberOfPoints, true), 0.001))
                    return false;
            return true;
        }

        public static IEnumerable<Curve> GetEdgesAsCurves(this Face face)
        {
            return face.GetEdgesAsCurveLoops().SelectMany(l => l);
        }

        /// <summary>The face's profile extruded along direction by depth.</summary>
        public static Solid GetSolid(this PlanarFace face, XYZ direction, double depth)
        {
            return GeometryCreationUtilities.CreateExtrusionGeometry(face.GetEdgesAsCurveLoops(), direction, depth);
        }
    }
}
