using ElveVio.GeometryAnalyzer.Enums;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class EndSlotCut : CutBase
    {
        public EndSlotCut() { Type = CutType.EndSlotByGeometry; }
        public double DistanceFromCutPositionPlane { get; set; }
    }
}
