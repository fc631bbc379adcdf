/*
 * Contract for producing a layer's parsed sheets from the same BeamsLayerAnalyzerArgs used for
 * beams.
 */
using System.Collections.Generic;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer
{
    public interface ILayerParsedSheatsWithCutsProvider
    {
        IEnumerable<IParsedSheat> Provide(BeamsLayerAnalyzerArgs args);
    }
}
