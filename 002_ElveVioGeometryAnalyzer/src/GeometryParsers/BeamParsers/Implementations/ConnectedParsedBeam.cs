using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // A member met by another one, and where.
    public class ConnectedParsedBeam
    {
        public IParsedBeam Beam { get; set; }
        public CutPosition Position { get; set; }
    }
}
