/*
 * Bundles a parsed host frame with one of its parsed layers into a single argument object; both
 * values are set once in the constructor and are read-only afterwards.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public class CompositionLayerProviderArgs
    {
        public IParsedLayer ParsedLayer { get; private set; }
        public IParsedHost Frame { get; private set; }

        public CompositionLayerProviderArgs(IParsedHost frame, IParsedLayer parsedLayer)
        {
            Frame = frame;
            ParsedLayer = parsedLayer;
        }
    }
}
