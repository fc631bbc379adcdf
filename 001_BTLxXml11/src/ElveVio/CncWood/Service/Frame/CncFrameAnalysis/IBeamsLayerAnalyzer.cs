/*
 * Turns BeamsLayerAnalyzerArgs into one parsed layer.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface IBeamsLayerAnalyzer
    {
        IParsedLayer Provide(BeamsLayerAnalyzerArgs item);
    }
}
