using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class BirdMouthHipValley : CutBase
    {
        public BirdMouthHipValley() { Type = CutType.BirdMouthHipValley; }
        public double AngleLeft { get; set; }
        public double AngleRight { get; set; }
        public bool OneSided { get; set; }
        public double CutCenterDistanceFromRightSide { get; set; }
        public double RidgeHeight { get; set; }
        public double BMPlumbDepth { get; set; }
        public double PurlinLeft { get; set; }
        public double PurlinRight { get; set; }
    }
}
