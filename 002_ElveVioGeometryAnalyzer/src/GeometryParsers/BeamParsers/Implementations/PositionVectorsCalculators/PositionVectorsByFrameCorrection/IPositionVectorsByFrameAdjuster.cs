using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection
{
    // Turns a member's side directions to agree with its frame.
    public interface IPositionVectorsByFrameAdjuster : IValueProvider<PositionVectorsByFrameAdjusterArgs, PositionVectors>
    {
    }
}
