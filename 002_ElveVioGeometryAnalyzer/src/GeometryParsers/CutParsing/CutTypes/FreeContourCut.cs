using ElveVio.GeometryAnalyzer.Enums;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class FreeContourCut : CutBase
    {
        public FreeContourCut() { Type = CutType.FreeContour; }
        public Plane RightSidePlane { get; set; }
        public ProfileByVectors ProfileContour { get; set; }
    }
}
