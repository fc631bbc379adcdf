using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class HousingCut : CutBase
    {
        public HousingCut() { Type = CutType.Housing; }
        public double RotationAngle { get; set; }
    }
}
