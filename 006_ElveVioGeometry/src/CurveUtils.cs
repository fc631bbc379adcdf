using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class CurveUtils
    {
        public static XYZ GetEndPoint(Curve c, int index)
        {
            return c.GetEndPoint(index);
        }

        public static XYZ GetMiddlePointOfCurve(this Curve c)
        {
            return c.Evaluate(0.5, true);
        }

        /// <summary>Moves the start back by lengthenStart and the end on by lengthenEnd (negative values shorten).</summary>
        public static Curve LenthenCurve(this Curve c, double lengthenStart, double lengthenEnd)
        {
            if (c is Line)
            {
                XYZ s = c.GetEndPoint(0), e = c.GetEndPoint(1);
                XYZ d = (e - s).Normalize();
                return Line.CreateBound(s - d * lengthenStart, e + d * lengthenEnd);
            }
            if (c is Arc a)
            {
                Curve r = c.Clone();
                r.MakeBound(c.GetEndParameter(0) - lengthenStart / a.Radius, c.GetEndParameter(1) + lengthenEnd / a.Radius);
                return r;
            }
            throw new NotSupportedException("LenthenCurve: only lines and arcs");
        }

        /// <summary>Distance from the start of c1 to the (unbounded) line of c2.</summary>
        public static double GetDistanceBetweenParallelLines(this Curve c1, Curve c2)
        {
            XYZ p = c1.GetEndPoint(0), o = c2.GetEndPoint(0);
            XYZ d = (c2.GetEndPoint(1) - o).Normalize();
            return (p - o).CrossProduct(d).GetLength();
        }

        public static bool IsLinesPerpendicular(this Curve c1, Curve c2)
        {
            XYZ d1 = (c1.GetEndPoint(1) - c1.GetEndPoint(0)).Normalize();
            XYZ d2 = (c2.GetEndPoint(1) - c2.GetEndPoint(0)).Normalize();
            return Math.Abs(d1.DotProduct(d2)) < 1e-6;
        }

        /// <summary>Point where the bounded curve (line) crosses the plane, or null.</summary>
        public static XYZ CurvePlaneIntersection(this Curve c, Plane plane)
        {
            return Extensions.PlaneExtensions.Intersect(plane, c, false);
        }

        /// <summary>Orders curves by their middle points along the direction (smallest first).</summary>
        public static List<Curve> OrderCurvesByDirection(this List<Curve> curves, XYZ direction)
        {
            return curves.OrderBy(c => c.Evaluate(0.5, true).DotProduct(direction)).ToList();
        }
    }
}
