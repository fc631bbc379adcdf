using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class BirdMouthSimple : CutBase
    {
        public BirdMouthSimple() { Type = CutType.BirdMouthSimple; }
        public double DepthOfConnectionEdgeToCutPositionSide { get; set; }
        public double Inclination1 { get; set; }
        public double Inclination2 { get; set; }
    }
}
