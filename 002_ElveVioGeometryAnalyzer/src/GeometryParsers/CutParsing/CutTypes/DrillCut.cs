using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // A round hole drilled from side Position; CrossMeas1/2 locate its centre across that side.
    public class DrillCut : CutBase
    {
        public DrillCut() { Type = CutType.DrillCut; }
        public double Diameter { get; set; }
        public double Depth { get; set; }
        public double CountersinkDepth { get; set; }
        public double CountersinkDiam { get; set; }
        public double CrossMeas1 { get; set; }
        public double CrossMeas2 { get; set; }
        public string SplinterFree { get; set; } = "no";
        public XYZ InsertionPoint { get; set; }
    }
}
