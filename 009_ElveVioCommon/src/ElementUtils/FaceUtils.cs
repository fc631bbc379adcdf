/*
 * Collects the faces of all non-empty solids in an element's geometry, descending into instance
 * geometry so the caller does not unwrap GeometryInstances; a null element or missing geometry
 * gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.ElementUtils
{
    public static class FaceUtils
    {
        // All faces of the element's solids, in model coordinates (t: Identity); includeNonVisibleObjects also reads hidden geometry.
        public static List<Face> GetFacesAll(Element e, out Transform t, bool computeReferences, bool includeNonVisibleObjects)
        {
            t = Transform.Identity;
            var geometry = e?.get_Geometry(new Options { ComputeReferences = computeReferences, IncludeNonVisibleObjects = includeNonVisibleObjects });
            return geometry == null ? new List<Face>() : Solids(geometry).SelectMany(s => s.Faces.Cast<Face>()).ToList();
        }

        /// <summary>
        /// A GeometryInstance contributes the solids of its instance geometry, nested instances
        /// included, while zero-volume solids are dropped.
        /// </summary>
        private static IEnumerable<Solid> Solids(IEnumerable<GeometryObject> geometry) =>
            geometry.SelectMany(g => g is GeometryInstance gi ? Solids(gi.GetInstanceGeometry()) : g is Solid s && s.Volume > 0 ? new[] { s } : new Solid[0]);
    }
}
