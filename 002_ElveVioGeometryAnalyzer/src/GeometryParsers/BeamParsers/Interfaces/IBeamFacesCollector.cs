/*
 * Contract for turning an element's solids into face records that carry the element and the
 * transform.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IBeamFacesCollector
    {
        List<FaceInfo> Collect(Element e, List<Solid> solids, Transform transform);
    }
}
