using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class SeatCut : CutBase
    {
        public SeatCut() { Type = CutType.SeatCut; }
        public double RotationAngle { get; set; }
        public double DistanceFromStartOp { get; set; }
        public double CutDepthOp { get; set; }
    }
}
