using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Parses a member; the adjuster decides how its sides are turned to the frame (FrameVectors, FrameBP).
    public class BeamParser : BeamParserBase
    {
        public BeamParser(IPositionVectorsByFrameAdjuster positionVectorsByFrameAdjuster)
        {
            Adjuster = positionVectorsByFrameAdjuster ?? new PositionVectorsAdjusterEmpty();
        }
    }
}
