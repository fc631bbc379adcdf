using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // A plane saw cut; at a member end (Position Left/Right) Angle and Bevel are 90 degrees for a square cut.
    public class MachineOperation : CutBase
    {
        public MachineOperation() { Type = CutType.MachineOperation; }
        public CutPosition ActualPosition { get; set; } = CutPosition.Unknown;
        public double DepthV { get; set; }
        public double CrossMeas1 { get; set; }
        public double CrossMeas2 { get; set; }
        public PositionSide CutFaceSide { get; set; }
        public MachineOperation CombinedCut { get; set; }
    }
}
