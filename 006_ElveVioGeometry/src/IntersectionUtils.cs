/*
 * Collects the points where one bounded line crosses a set of other lines, using Revit's curve
 * intersection.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class IntersectionUtils
    {
        /// <summary>Points where the bounded line really crosses the bounded lines (no extension).</summary>
        public static List<XYZ> FindLineIntersectionsReal(Line line, List<Line> lines)
        {
            var result = new List<XYZ>();
            foreach (Line other in lines)
            {
                // Null entries in the list are skipped.
                if (other == null) continue;
                // Only an Overlap result adds its points. A point reached through several lines is
                // added once per line.
                if (line.Intersect(other, out IntersectionResultArray ra) == SetComparisonResult.Overlap && ra != null)
                    foreach (IntersectionResult r in ra)
                        result.Add(r.XYZPoint);
            }
            return result;
        }
    }
}
