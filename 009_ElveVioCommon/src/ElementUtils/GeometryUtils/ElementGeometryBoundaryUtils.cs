/*
 * Gathers the tessellated edge points of the visible solids of many elements into one list,
 * optionally without duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;

namespace ElveVio.ElementUtils.GeometryUtils
{
    public static class ElementGeometryBoundaryUtils
    {
        // the vertices of the elements' solids (their edges' points); distinct: each point once
        public static List<XYZ> GetAllPoints(List<Element> elements, bool distinct)
        {
            var result = new List<XYZ>();
            if (elements == null) return result;
            foreach (XYZ p in elements.Where(e => e != null).SelectMany(e => e.GetVisibleSolids())
                         .SelectMany(s => s.Edges.Cast<Edge>()).SelectMany(ed => ed.Tessellate()))
            {
                // Duplicates are found by a linear scan with a 1e-6 foot tolerance, so the
                // distinct case takes time quadratic in the number of points.
                if (!distinct || !result.Any(x => x.IsAlmostEqualTo(p, 1e-6)))
                    result.Add(p);
            }
            return result;
        }
    }
}
