using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.ValueObjects
{
    // Corners in model coordinates and the same corners measured in the frame's planes (x from Left, y from Bottom, z from the layer).
    public class BoundaryPointsByFrame : BoundaryPoints
    {
        public XYZ BLPbyFrameBP { get; set; }
        public XYZ TLPbyFrameBP { get; set; }
        public XYZ TRPbyFrameBP { get; set; }
        public XYZ BRPbyFrameBP { get; set; }
    }
}
