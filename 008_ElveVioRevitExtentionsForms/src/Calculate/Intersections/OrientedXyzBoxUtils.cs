using System;
using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.Revit.Extentions.Calculate.Intersections
{
    public static class OrientedXyzBoxUtils
    {
        /// <summary>Lines of a beam of the symbol placed on the line: the location line, the two lower edges
        /// (half the depth "d" down, half the width "b" to either side) and the upper middle line (half the depth up).</summary>
        public static void GetBeamLines(Line line, FamilySymbol fs, XYZ facing, out Line locationLine, out Line lowerBorderLine,
            out Line lowerBorderLineSecond, out Line upperBorderLine)
        {
            double b = BeamUtils.GetB(fs), d = BeamUtils.GetBeamD(fs);
            XYZ f = facing.Normalize(), up = line.Direction.CrossProduct(f).Normalize();
            locationLine = line;
            lowerBorderLine = Moved(line, up * (-d / 2) + f * (b / 2));
            lowerBorderLineSecond = Moved(line, up * (-d / 2) - f * (b / 2));
            upperBorderLine = Moved(line, up * (d / 2));
        }

        static Line Moved(Line l, XYZ v) => Line.CreateBound(l.GetEndPoint(0) + v, l.GetEndPoint(1) + v);

        /// <summary>True when any of the lines passes through the box; includeIntersectionsOnEdge lets touching count.</summary>
        public static bool IsIntersectingBox(OrientedXYZBox box, Line line, Line locationLine, Line lowerBorderLine,
            Line lowerBorderLineSecond, Line upperBorderLine, bool includeIntersectionsOnEdge)
        {
            double eps = includeIntersectionsOnEdge ? 1e-6 : -1e-6;
            foreach (Line l in new[] { line, locationLine, lowerBorderLine, lowerBorderLineSecond, upperBorderLine })
                if (l != null && Crosses(box, l.GetEndPoint(0), l.GetEndPoint(1), eps))
                    return true;
            return false;
        }

        // slab test of the segment s-e against the box grown by eps
        static bool Crosses(OrientedXYZBox box, XYZ s, XYZ e, double eps)
        {
            double t0 = 0, t1 = 1;
            for (int i = 0; i < 3; i++)
            {
                double a = s.DotProduct(box.Axes[i]), da = (e - s).DotProduct(box.Axes[i]);
                double lo = box.Min[i] - eps, hi = box.Max[i] + eps;
                if (Math.Abs(da) < 1e-12)
                {
                    if (a < lo || a > hi) return false;
                    continue;
                }
                double u = (lo - a) / da, w = (hi - a) / da;
                t0 = Math.Max(t0, Math.Min(u, w));
                t1 = Math.Min(t1, Math.Max(u, w));
                if (t0 > t1) return false;
            }
            return true;
        }
    }
}
