/*
 * Supplies the default calculator; each call returns a new PositionVectorsCalculator.
 */
namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators
{
    public class PositionVectorsCalculatorProviderFactory
    {
        public IPositionVectorsCalculator Provide() => new PositionVectorsCalculator();
    }
}
