using ElveVio.GeometryAnalyzer.Enums;
using Autodesk.Revit.DB;
using HundeggerScValueObject;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class DovetailMortise : CutBase
    {
        public DovetailMortise() { Type = CutType.DovetailMortise; }
        public TenonShape Shape { get; set; }
        public double Offset { get; set; }
        public double CrossMeas { get; set; }
        public double AddDepth { get; set; }
        public double MiddlePlane { get; set; }
        public ReferenceEdgeEnumerationType ReferenceEdge { get; set; }
        public double CutLength { get; set; }
        public double Cone { get; set; }
    }
}
