/*
 * Analyses one frame layer of a parsed frame into a parsed layer under the given configuration;
 * its document and boundary-points calculator are settable properties that must be supplied before
 * use.
 */
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public interface IPanelLayerAnalyzer
    {
        DocumentContainer DocH { get; set; }
        IPanelBoundaryPointsCalculatorByFrame BoundaryPointsCalculator { get; set; }
        IParsedLayer Analyze(IParsedHost parsedFrame, FrameLayerM layer, FrameAnalyzerConfiguration config);
    }
}
