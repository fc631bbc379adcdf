/*
 * Carries the parsed host and one layer to the layer analyzers, along with an optional
 * nailing-free-zone flag; the properties can be set only through the constructors.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis
{
    public class BeamsLayerAnalyzerArgs
    {
        public IParsedHost ParsedFrame { get; private set; }
        public FrameLayerM Layer { get; private set; }
        /// <summary>
        /// Stays false unless the three-argument constructor is used.
        /// </summary>
        public bool NailingFreeZoneElements { get; private set; }
        public BeamsLayerAnalyzerArgs(IParsedHost parsedFrame, FrameLayerM layer)
        {
            this.ParsedFrame = parsedFrame;
            this.Layer = layer;
        }
        public BeamsLayerAnalyzerArgs(IParsedHost parsedFrame, FrameLayerM layer, bool nailingFreeZoneElements) : this(parsedFrame, layer)
        {
            this.NailingFreeZoneElements = nailingFreeZoneElements;
        }

    }

}
