using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class Tenon : CutBase
    {
        public Tenon() { Type = CutType.TenonCut; }
        public TenonShape Shape { get; set; }
        public double Radius { get; set; }
        public double Offset { get; set; }
        public double StartDepth { get; set; }
        public double CrossMeas { get; set; }
        public double Depth { get; set; }
        public double Length { get; set; }
        public double Width { get; set; }
    }
}
