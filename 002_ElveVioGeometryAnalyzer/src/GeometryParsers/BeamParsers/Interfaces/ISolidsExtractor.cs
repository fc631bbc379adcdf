/*
 * Contract for pulling an element's solids, together with the transform they need.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface ISolidsExtractor
    {
        List<Solid> Extract(Element e, out Transform transform);
    }
}
