/*
 * Groups the frame, its parsed layer, the BTLx composite layer and the part that
 * PartAsLayerReferenceProvider positions within that layer.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using BTLxXml;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public class PartAsLayerReferenceProviderArgs
    {
        public IParsedHost Frame { get; private set; }
        public IParsedLayer ParsedLayer { get; private set; }
        public CompositeLayerType CompositionLayer { get; private set; }
        /// <summary>
        /// Unlike the other members, Part has a public setter and can be replaced after
        /// construction.
        /// </summary>
        public PartType Part { get; set; }
         


        public PartAsLayerReferenceProviderArgs(IParsedHost frame, IParsedLayer parsedLayer, CompositeLayerType compositionLayer, PartType part)
        {
            Frame = frame;
            ParsedLayer = parsedLayer;
            CompositionLayer = compositionLayer;
            Part = part;
        }
    }
}
