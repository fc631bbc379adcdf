using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class PointUtils
    {
        /// <summary>The corner towards dir1 and dir2: of the outermost points along one direction (within 0.001), the one furthest along the other;
        /// the outermost points taken are those spread the most along the other direction (a long side, so a skewed end keeps its two corners).</summary>
        public static XYZ FindPoint(List<XYZ> points, XYZ dir1, XYZ dir2)
        {
            List<XYZ> side1 = Outermost(points, dir1), side2 = Outermost(points, dir2);
            return Spread(side1, dir2) >= Spread(side2, dir1) ? side1.OrderByDescending(p => p.DotProduct(dir2)).FirstOrDefault()
                : side2.OrderByDescending(p => p.DotProduct(dir1)).FirstOrDefault();
        }

        static List<XYZ> Outermost(List<XYZ> points, XYZ dir)
        {
            double max = points.Max(p => p.DotProduct(dir));
            return points.Where(p => max - p.DotProduct(dir) < 0.001).ToList();
        }

        static double Spread(List<XYZ> points, XYZ dir) => points.Max(p => p.DotProduct(dir)) - points.Min(p => p.DotProduct(dir));

        public static bool IsPointOnFace(Face face, XYZ point, double tolerance)
        {
            IntersectionResult r = face.Project(point);
            return r != null && r.Distance <= tolerance;
        }

        /// <summary>Distance from p1 to p2 measured along direction: sign 0 gives its absolute value, otherwise signed times sign.</summary>
        public static double GetDistance(XYZ p1, XYZ p2, XYZ direction, int sign)
        {
            double d = (p2 - p1).DotProduct(direction.Normalize());
            return sign == 0 ? Math.Abs(d) : d * sign;
        }

        /// <summary>Distance of the point from the start plane (unsigned).</summary>
        public static double DistanceFromStart(this XYZ point, Plane startPlane)
        {
            return Math.Abs((point - startPlane.Origin).DotProduct(startPlane.Normal.Normalize()));
        }

        /// <summary>Distance to the plane; when signed, the plane's normal is taken times normalSign and the distance is given signInFront
        /// for a point on that normal's side, the opposite sign behind it: by default a point inside bounding planes (normals outward) is positive.</summary>
        public static double DistanceTo(this XYZ point, Plane plane, bool signed = false, int normalSign = 1, int signInFront = -1)
        {
            double d = (point - plane.Origin).DotProduct(plane.Normal.Normalize()) * normalSign;
            if (!signed) return Math.Abs(d);
            return Math.Abs(d) * (d > 0 ? signInFront : -signInFront);
        }

        /// <summary>The point of the list closest to this one along the direction, either way.</summary>
        public static XYZ GetClosestPointAnyDirection(this XYZ point, XYZ direction, List<XYZ> points)
        {
            return points.OrderBy(p => GetDistance(point, p, direction, 0)).FirstOrDefault();
        }
    }
}
