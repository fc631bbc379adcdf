using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // A nailing line on side Position of a member.
    public class NailingLineCut : CutBase
    {
        public NailingLineCut() { Type = CutType.NailingLine; }
        public Plane CutPositionPlane { get; set; }
        public Curve NailingCurve { get; set; }
        public XYZ StartP { get; set; }
        public XYZ EndP { get; set; }
    }
}
