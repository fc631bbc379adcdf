/*
 * Contract for deriving a member's side directions from the element and its collected faces.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators
{
    public interface IPositionVectorsCalculator
    {
        PositionVectors Calculate(Element e, List<FaceInfo> faces);
    }
}
