/*
 * Extension methods on Revit curves for projection onto a plane, tolerance-based containment,
 * orientation-free equality and point sampling. Most of them work from three samples: the two end
 * points and the middle at normalized parameter 0.5. ProjectionOnPlane rebuilds an arc through the
 * three projected points, and the curve form of IsOnCurve feeds them to the point form.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Revit.Extentions.Classes.GeometryAnalyzer.Assistant.Curve;

namespace ElveVio.Geometry.Extensions
{
    public static class CurveExtensions
    {
        /// <summary>The curve projected on the plane (lines and arcs); null when it degenerates.</summary>
        public static Curve ProjectionOnPlane(this Curve c, Plane plane)
        {
            XYZ s = ProjectionUtils.PointProjectionOnPlane(plane, c.GetEndPoint(0));
            XYZ e = ProjectionUtils.PointProjectionOnPlane(plane, c.GetEndPoint(1));
            // The cutoff is 1/256 of a Revit internal unit (a foot), about 1.2 mm; a line normal
            // to the plane projects to one point and gives null.
            if (s.DistanceTo(e) < 1.0 / 256) return null;
            if (c is Arc)
            {
                XYZ m = ProjectionUtils.PointProjectionOnPlane(plane, c.Evaluate(0.5, true));
                // When the projected middle lies on the chord, the arc is seen edge-on and becomes
                // a line.
                if ((m - s).CrossProduct(e - s).GetLength() > 1e-9) return Arc.Create(s, e, m);
            }
            return Line.CreateBound(s, e);
        }

        public static Curve CurveProjectionOnPlane(this Curve c, Plane plane)
        {
            return ProjectionOnPlane(c, plane);
        }

        public static XYZ EndPoint(this Curve c, int index)
        {
            return c.GetEndPoint(index);
        }

        public static XYZ MiddlePoint(this Curve c)
        {
            return c.Evaluate(0.5, true);
        }

        /// <summary>Unit vector from start to end.</summary>
        public static XYZ Direction(this Curve c)
        {
            return (c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize();
        }

        public static bool IsOnCurve(this Curve c, XYZ point, double tolerance = 0.001)
        {
            if (c is Line l)
            {
                XYZ d = l.Direction.Normalize(), o = l.Origin;
                double t = (point - o).DotProduct(d);
                // Bound lines clamp t to [0, Length]: on a length-10 line along X from the origin,
                // the point (12,0,0) clamps to 10, lies 2 away and fails.
                if (l.IsBound) t = System.Math.Max(0, System.Math.Min(l.Length, t));
                return (o + d * t).DistanceTo(point) <= tolerance;
            }
            // Other curves use Revit's Project, which gives the distance to the nearest point on
            // the curve.
            IntersectionResult r = c.Project(point);
            return r != null && r.Distance <= tolerance;
        }

        /// <summary>True when this curve lies on the other one (ends and middle within tolerance).</summary>
        public static bool IsOnCurve(this Curve c, Curve other, double tolerance = 0.001)
        {
            // Only three samples are checked: a curve that matches other at those points but
            // leaves it elsewhere still passes.
            return other.IsOnCurve(c.GetEndPoint(0), tolerance) && other.IsOnCurve(c.GetEndPoint(1), tolerance)
                && other.IsOnCurve(c.Evaluate(0.5, true), tolerance);
        }

        /// <summary>Same curve, either orientation.</summary>
        public static bool AreEqual(this Curve a, Curve b)
        {
            XYZ a0 = a.GetEndPoint(0), a1 = a.GetEndPoint(1), b0 = b.GetEndPoint(0), b1 = b.GetEndPoint(1);
            // The middle check tells apart curves that share both ends, such as an arc and its
            // chord.
            return ((a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1)) || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0)))
                && a.Evaluate(0.5, true).IsAlmostEqualTo(b.Evaluate(0.5, true));
        }

        /// <summary>The curve, reversed if it runs against the direction.</summary>
        public static Curve MakeCurveGoDirection(this Curve c, XYZ direction)
        {
            // A direction perpendicular to the chord gives a dot product of 0, so the curve is
            // kept as it is.
            return (c.GetEndPoint(1) - c.GetEndPoint(0)).DotProduct(direction) < 0 ? c.CreateReversed() : c;
        }

        /// <summary>Start (optional), middle and end (optional) points.</summary>
        public static List<XYZ> GetCurvePoints(this Curve c, bool includeStart, bool includeEnd)
        {
            var points = new List<XYZ>();
            if (includeStart) points.Add(c.GetEndPoint(0));
            points.Add(c.Evaluate(0.5, true));
            if (includeEnd) points.Add(c.GetEndPoint(1));
            return points;
        }

        /// <summary>Every curve reversed (order kept).</summary>
        public static List<Curve> RevereseCurves(this List<Curve> curves)
        {
            return curves.Select(c => c.CreateReversed()).ToList();
        }

        public static List<Curve> ConnectConnectedParallelCurves(this List<Curve> curves)
        {
            return CurveArrayUtils.ConnectecConnectedParallelCurves(curves);
        }
    }
}
