using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.Extensions
{
    public static class XYZExtensions
    {
        /// <summary>True when the point lies on the side the plane normal points to; with checkPointOnPlane,
        /// points within tolerance of the plane count as on it (not in front).</summary>
        public static bool IsPointInFrontOfPlaneByNormal(this XYZ point, Plane plane, bool checkPointOnPlane, double tolerance)
        {
            double d = (point - plane.Origin).DotProduct(plane.Normal.Normalize());
            return d > (checkPointOnPlane ? tolerance : 0);
        }

        public static bool AreEqual(this XYZ a, XYZ b)
        {
            return a.IsAlmostEqualTo(b);
        }

        /// <summary>Line from this point to the other point (isPoint) or along the other as a direction.</summary>
        public static Line NewLine(this XYZ start, XYZ other, bool isPoint = true)
        {
            return Line.CreateBound(start, isPoint ? other : start + other);
        }

        public static Plane NewPlane(this XYZ origin, XYZ normal)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }

        public static bool IsTwoPointsEqualByDoubleComparison(this XYZ a, XYZ b)
        {
            const double eps = 1e-6;
            return Math.Abs(a.X - b.X) < eps && Math.Abs(a.Y - b.Y) < eps && Math.Abs(a.Z - b.Z) < eps;
        }

        /// <summary>Parallel vectors, same or opposite sense.</summary>
        public static bool AreEqualInAnyDirection(this XYZ a, XYZ b, double tolerance)
        {
            XYZ na = a.Normalize(), nb = b.Normalize();
            return na.DistanceTo(nb) <= tolerance || na.DistanceTo(nb.Negate()) <= tolerance;
        }

        public static bool ArePointsEqual(this XYZ a, XYZ b)
        {
            return a.DistanceTo(b) <= 0.0001;
        }

        /// <summary>Points ordered along the direction, smallest projection first.</summary>
        public static IEnumerable<XYZ> OrderPoints(this IEnumerable<XYZ> points, XYZ direction)
        {
            return points.OrderBy(p => p.DotProduct(direction));
        }

        public static IEnumerable<XYZ> GetDistinctPoints(this IEnumerable<XYZ> points)
        {
            var result = new List<XYZ>();
            foreach (XYZ p in points)
                if (!result.Any(r => r.IsAlmostEqualTo(p)))
                    result.Add(p);
            return result;
        }

        /// <summary>The two points of the list that lie furthest apart.</summary>
        public static List<XYZ> GetMostDistantTwoPoints(this List<XYZ> points)
        {
            XYZ a = null, b = null;
            double max = -1;
            for (int i = 0; i < points.Count; i++)
                for (int j = i + 1; j < points.Count; j++)
                {
                    double d = points[i].DistanceTo(points[j]);
                    if (d > max) { max = d; a = points[i]; b = points[j]; }
                }
            return a == null ? new List<XYZ>() : new List<XYZ> { a, b };
        }
    }
}
