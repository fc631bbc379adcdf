using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class LayoutPositionMarkCut : CutBase
    {
        public LayoutPositionMarkCut() { Type = CutType.LayoutPositionMarkCut; }
        public double LayoutLength { get; set; }
    }
}
