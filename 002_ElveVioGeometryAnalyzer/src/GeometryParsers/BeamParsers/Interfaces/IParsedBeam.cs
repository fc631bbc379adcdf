using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    // A linear member: its axis line (LC_by_Solids, centre line from the Left to the Right end), side directions and solid faces.
    public interface IParsedBeam : IParsedElement
    {
        Curve LC_by_Solids { get; }
        List<FaceInfo> Faces { get; }
    }
}
