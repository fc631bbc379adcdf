using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class PointUtils
    {
        /// <summary>The point furthest along dir1; among those (within 0.001) the one furthest along dir2.</summary>
        public static XYZ FindPoint(List<XYZ> points, XYZ dir1, XYZ dir2)
        {
            double max1 = points.Max(p => p.DotProduct(dir1));
            return points.Where(p => max1 - p.DotProduct(dir1) < 0.001).OrderByDescending(p => p.DotProduct(dir2)).FirstOrDefault();
        }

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

        /// <summary>Distance to the plane; when signed, multiplied by signInFront (point on the normal's side) or signBehind.</summary>
        public static double DistanceTo(this XYZ point, Plane plane, bool signed = false, int signInFront = 1, int signBehind = -1)
        {
            double d = (point - plane.Origin).DotProduct(plane.Normal.Normalize());
            if (!signed) return Math.Abs(d);
            return Math.Abs(d) * (d > 0 ? signInFront : signBehind);
        }

        /// <summary>The point of the list closest to this one along the direction, either way.</summary>
        public static XYZ GetClosestPointAnyDirection(this XYZ point, XYZ direction, List<XYZ> points)
        {
            return points.OrderBy(p => GetDistance(point, p, direction, 0)).FirstOrDefault();
        }
    }
}
