using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Every face of the element's solids, each with the transform to the parsing coordinates.
    public class FaceInfoCollectorWithJoinedFacesCollector : IBeamFacesCollector
    {
        public List<FaceInfo> Collect(Element e, List<Solid> solids, Transform transform) =>
            solids.SelectMany(s => s.Faces.Cast<Face>()).Select(f => new FaceInfo { E = e, T = transform, F = f }).ToList();
    }
}
