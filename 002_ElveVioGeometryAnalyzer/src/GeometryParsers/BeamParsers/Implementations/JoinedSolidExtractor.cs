/*
 * Returns the element's positive-volume solids, taken both from its direct geometry and from any
 * geometry instances; the out transform is always identity.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // The element's solids as the model shows them (joins and cuts applied), instance geometry included.
    public class JoinedSolidExtractor : ISolidsExtractor
    {
        public List<Solid> Extract(Element e, out Transform transform)
        {
            // Identity because instance geometry comes back already placed in model coordinates.
            transform = Transform.Identity;
            var result = new List<Solid>();
            var geometry = e?.get_Geometry(new Options { ComputeReferences = true });
            // A null element or no geometry gives an empty list, never null.
            if (geometry == null) return result;
            foreach (GeometryObject g in geometry)
            {
                // Zero-volume solids are skipped.
                if (g is Solid s && s.Volume > 0) result.Add(s);
                else if (g is GeometryInstance gi)
                    result.AddRange(gi.GetInstanceGeometry().OfType<Solid>().Where(x => x.Volume > 0));
            }
            return result;
        }
    }
}
