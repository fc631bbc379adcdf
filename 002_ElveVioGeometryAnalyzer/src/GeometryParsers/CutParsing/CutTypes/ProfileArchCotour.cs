using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // Cut data read by the CNC writers (no parser of the model geometry produces it yet).
    public class ProfileArchCotour : CutBase
    {
        public ProfileArchCotour() { Type = CutType.ArchTenonCutAtTheEnd; }
        public double ContourLegth { get; set; }
        public double Pitch { get; set; }
        public double StartingDepth { get; set; }
        public double EndDepth { get; set; }
        public double BeginHeel { get; set; }
        public double EndHeel { get; set; }
        public double MiddleStep { get; set; }
        public double OffsetDepth { get; set; }
        public string StartArch { get; set; } = "convex";
        public int NumberArches { get; set; }
    }
}
