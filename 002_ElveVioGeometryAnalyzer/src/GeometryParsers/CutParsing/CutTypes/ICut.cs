using ElveVio.GeometryAnalyzer.Enums;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    // One machining of a member; DistanceFromStart1 is measured along the member from BP.StartPlaneForDistance.
    public interface ICut
    {
        CutType Type { get; set; }
        CutPosition Position { get; set; }
        double DistanceFromStart1 { get; set; }
    }
}
