using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class MortiseCut : CutBase
    {
        public MortiseCut() { Type = CutType.RectangleMortiseCut; }
        public TenonShape Shape { get; set; }
        public double CornerRadius { get; set; }
    }
}
