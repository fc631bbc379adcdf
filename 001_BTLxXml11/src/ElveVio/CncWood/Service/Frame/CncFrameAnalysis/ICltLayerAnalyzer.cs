/*
 * Takes the same BeamsLayerAnalyzerArgs as IBeamsLayerAnalyzer and returns one parsed layer.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface ICltLayerAnalyzer
    {
        IParsedLayer Provide(BeamsLayerAnalyzerArgs item);
    }
}
