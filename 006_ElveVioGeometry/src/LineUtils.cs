/*
 * Compares bounded lines by their end points and moves them by a vector.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class LineUtils
    {
        /// <summary>Same end points, in either order.</summary>
        public static bool AreLinesEqual(Line l1, Line l2)
        {
            XYZ a0 = l1.GetEndPoint(0), a1 = l1.GetEndPoint(1), b0 = l2.GetEndPoint(0), b1 = l2.GetEndPoint(1);
            // Both pairings of the end points are checked, so a reversed copy of a line counts as
            // equal.
            return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1)) || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
        }

        public static Line MoveLine(Line line, XYZ vector)
        {
            // Builds a new bound line, and the input line is left as it was.
            return Line.CreateBound(line.GetEndPoint(0) + vector, line.GetEndPoint(1) + vector);
        }
    }
}
