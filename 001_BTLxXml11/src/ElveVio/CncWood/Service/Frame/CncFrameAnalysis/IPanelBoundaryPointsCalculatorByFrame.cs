/*
 * Computes an element's boundary points expressed in the coordinates of the given parsed frame.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface IPanelBoundaryPointsCalculatorByFrame
    {
        BoundaryPointsByFrame Calculate(IParsedHost parsedFrame, IParsedElement element);
    }
}
