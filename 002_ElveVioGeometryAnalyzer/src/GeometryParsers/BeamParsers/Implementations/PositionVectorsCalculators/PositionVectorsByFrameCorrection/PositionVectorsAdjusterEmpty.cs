/*
 * Frame adjuster that does nothing: it hands back args.PV unchanged, null included.
 */
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection
{
    // Keeps the member's own side directions.
    public class PositionVectorsAdjusterEmpty : IPositionVectorsByFrameAdjuster
    {
        public PositionVectors Provide(PositionVectorsByFrameAdjusterArgs args) => args.PV;
    }
}
