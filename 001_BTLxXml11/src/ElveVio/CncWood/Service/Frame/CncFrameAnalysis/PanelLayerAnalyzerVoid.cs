/*
 * A panel analyzer that parses nothing. Every call returns a ParsedLayerVoid carrying only the
 * given layer, and the host and configuration are ignored.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using Autodesk.Revit.DB;

using System.Collections.Generic;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public class PanelLayerAnalyzerVoid : IPanelLayerAnalyzer
    {
        public ElementExtentions.DocumentContainer DocH { get; set; }

        public IPanelBoundaryPointsCalculatorByFrame BoundaryPointsCalculator { get; set; }

        /// <summary>
        /// The result is never null, so CncHostFrameAnalyzer still adds it to the host's parsed
        /// layers.
        /// </summary>
        public IParsedLayer Analyze(IParsedHost parsedFrame, FrameLayerM layer, ExporterConfiguration.FrameAnalyzerConfiguration FrameAnalyzerConfig)
        {
            return new ParsedLayerVoid
            {
                Layers = new List<FrameLayerM>() { layer }
            };
        }

    }

}
