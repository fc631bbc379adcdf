using ElveVio.GeometryAnalyzer.Enums;
using Autodesk.Revit.DB;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class DovetailTenon : CutBase
    {
        public DovetailTenon() { Type = CutType.DovetailTenon; }
        public double Offset { get; set; }
        public double CrossMeas { get; set; }
        public double Depth { get; set; }
        public double MiddlePlane { get; set; }
        public double Cone { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
    }
}
