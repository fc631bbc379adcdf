/*
 * Plane helpers built from dot and cross products: intersections with lines and with other planes,
 * point and plane distances, an on-plane test, projection of curves and points, and ordering of
 * planes along a direction. Normals are normalized before each use, so a plane with a non-unit
 * normal gives the same result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.Extensions
{
    public static class PlaneExtensions
    {
        /// <summary>Where the line crosses the plane; null when parallel, or (bounded curve, not unbounded) outside its ends.</summary>
        public static XYZ Intersect(this Plane plane, Curve curve, bool unbounded = false)
        {
            // Any curve other than a Line, an arc for example, gives null.
            if (!(curve is Line line)) return null;
            XYZ n = plane.Normal.Normalize(), d = line.Direction.Normalize(), o = line.Origin;
            double dn = d.DotProduct(n);
            // A dot product near zero means the line runs parallel to the plane or lies in it, so
            // there is no single crossing point.
            if (Math.Abs(dn) < 1e-9) return null;
            // t is the distance along the unit direction from the line origin; e.g. origin
            // (0,0,0), direction Z and a plane through (0,0,5) with normal Z give t = 5.
            double t = (plane.Origin - o).DotProduct(n) / dn;
            // For a bound line, t must fall between 0 and the line length, with 1e-6 of slack at
            // each end.
            if (!unbounded && line.IsBound && (t < -1e-6 || t > line.Length + 1e-6)) return null;
            return o + d * t;
        }

        /// <summary>The unbounded line where two planes meet; null when parallel.</summary>
        public static Line Intersect(this Plane p1, Plane p2)
        {
            XYZ n1 = p1.Normal.Normalize(), n2 = p2.Normal.Normalize();
            XYZ d = n1.CrossProduct(n2);
            if (d.GetLength() < 1e-9) return null;
            // det is 1 minus the squared cosine of the angle between the normals; it is nonzero
            // here because the cross-product check has already returned for parallel planes.
            double h1 = n1.DotProduct(p1.Origin), h2 = n2.DotProduct(p2.Origin), k = n1.DotProduct(n2), det = 1 - k * k;
            // Solves for the point of the form a·n1 + b·n2 that lies on both planes, and uses it
            // as the origin of the line.
            XYZ o = n1 * ((h1 - h2 * k) / det) + n2 * ((h2 - h1 * k) / det);
            return Line.CreateUnbound(o, d.Normalize());
        }

        /// <summary>Distance between (parallel) planes: of the other origin from this plane.</summary>
        public static double DistanceTo(this Plane p1, Plane p2)
        {
            // Only p1's normal is used, so the result is the spacing between the planes only when
            // they are parallel.
            return Math.Abs((p2.Origin - p1.Origin).DotProduct(p1.Normal.Normalize()));
        }

        public static bool IsOnPlane(this Plane plane, XYZ point, double tolerance = 0.0001)
        {
            return Math.Abs((point - plane.Origin).DotProduct(plane.Normal.Normalize())) <= tolerance;
        }

        public static Curve Project(this Plane plane, Curve curve)
        {
            return curve.ProjectionOnPlane(plane);
        }

        public static List<Curve> Project(this Plane plane, List<Curve> curves)
        {
            // Curves whose projection comes back null are dropped, so the list can be shorter than
            // the input.
            return curves.Select(c => c.ProjectionOnPlane(plane)).Where(c => c != null).ToList();
        }

        public static List<XYZ> Project(this Plane plane, List<XYZ> points)
        {
            return points.Select(p => ProjectionUtils.PointProjectionOnPlane(plane, p)).ToList();
        }

        /// <summary>Planes ordered by their origins along the direction, smallest first.</summary>
        public static List<Plane> OrderPlanes(this List<Plane> planes, XYZ direction)
        {
            // The direction is not normalized, but scaling it by any positive length leaves the
            // order unchanged.
            return planes.OrderBy(p => p.Origin.DotProduct(direction)).ToList();
        }
    }
}
