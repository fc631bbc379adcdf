/*
 * Contract for deriving a CncFrame's BoundingPlanes; the main-layer implementation returns null
 * when no usable layer exists.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameBoudaryPlanesProviders
{
    public interface IParsedFrameBoundingPlanesProvider
    {
        BoundingPlanes Provide(CncFrame frame);
    }
}
