/*
 * Geometry helpers for Revit elements: collecting solids from an element's geometry, walking into
 * nested instances, and resolving a reference to the face it points at.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.ElementExtentions
{
    public static class ElementGeometryExtentions
    {
        // non-empty solids of the element's geometry (also inside instances), transformed if a transform is given
        public static List<Solid> GetVisibleSolids(this Element e, Transform transform = null)
        {
            var result = new List<Solid>();
            // Default Options are used; a null element or no geometry gives an empty list.
            GeometryElement geometry = e?.get_Geometry(new Options());
            if (geometry != null) Collect(geometry, transform, result);
            return result;
        }

        static void Collect(IEnumerable<GeometryObject> geometry, Transform transform, List<Solid> result)
        {
            foreach (GeometryObject g in geometry)
            {
                // Zero-volume solids are skipped; instance geometry is walked recursively and is
                // already in model coordinates.
                if (g is Solid s && s.Volume > 0)
                    result.Add(transform == null ? s : SolidUtils.CreateTransformed(s, transform));
                else if (g is GeometryInstance gi)
                    Collect(gi.GetInstanceGeometry(), transform, result);
            }
        }

        /// <summary>
        /// Null when the reference or document is null or the referenced object is not a face, such
        /// as an edge.
        /// </summary>
        public static Face GetFaceFromReference(this Reference reference, Document doc)
        {
            if (reference == null || doc == null) return null;
            return doc.GetElement(reference)?.GetGeometryObjectFromReference(reference) as Face;
        }
    }
}
