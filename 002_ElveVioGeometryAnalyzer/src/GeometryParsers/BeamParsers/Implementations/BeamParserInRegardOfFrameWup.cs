using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Parses a member with its sides turned to the frame's vectors (FrameVectors).
    public class BeamParserInRegardOfFrameWup : BeamParserBase
    {
        public BeamParserInRegardOfFrameWup() { Adjuster = new BeamPositionVectorsByFrameRightAdjuster(); }
    }
}
