using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class BraceShoulder : CutBase
    {
        public BraceShoulder() { Type = CutType.BraceShoulder; }
        public double Depth1 { get; set; }
        public double Depth2 { get; set; }
        public bool SplinterFree { get; set; }
    }
}
