/*
 * Solid helpers: clipping curves to the solid's interior, listing its faces, and telling a solid
 * with real volume from an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.Extensions
{
    public static class SolidExtensions
    {
        /// <summary>The parts of the curves that lie inside the solid.</summary>
        public static List<Curve> TrimCurvesBySolid(this Solid solid, List<Curve> curves)
        {
            // Asks Revit for only the segments inside the solid, so a curve lying wholly outside
            // adds nothing.
            var options = new SolidCurveIntersectionOptions { ResultType = SolidCurveIntersectionMode.CurveSegmentsInside };
            return curves.SelectMany(c => solid.IntersectWithCurve(c, options)).ToList();
        }

        public static List<Face> GetSolidFaces(this Solid solid)
        {
            return solid.Faces.Cast<Face>().ToList();
        }

        public static bool IsNonEmpty(this Solid solid)
        {
            // A null solid, or one whose volume is at most 1e-9, counts as empty.
            return solid != null && solid.Volume > 1e-9;
        }
    }
}
