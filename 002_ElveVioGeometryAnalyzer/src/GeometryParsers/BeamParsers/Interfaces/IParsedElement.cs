using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    // An element analysed from its solid: bounding planes and overall sizes (internal units).
    public interface IParsedElement
    {
        Element E { get; set; }
        string ElementUID { get; set; }
        Document Doc { get; }
        BoundingPlanes BP { get; set; }
        // Sides as the element's own geometry gives them (BP may be turned to a frame).
        BoundingPlanes BpByElementPv { get; }
        PositionVectors PV { get; }
        double L_by_Solids { get; }
        double W_by_Solids { get; }
        double H_by_Solids { get; }
        Dictionary<string, object> AdditionalCachedProperties { get; set; }
    }
}
