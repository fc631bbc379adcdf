/*
 * Holds the frame, the layer and the parsed sheet that SheatingAsPartProvider turns into one BTLx
 * part; unlike the other argument classes, all three properties stay settable after construction.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;

namespace ElveVio.CncWood.Service.CncDataFormat.Implementations.Btlx
{
    public class SheatingAsPartProviderArgs
    {
        public IParsedHost Frame {  get; set; }
        public IParsedLayer Layer { get; set; }
        public IParsedSheat Sheat { get; set; }

        public SheatingAsPartProviderArgs(IParsedHost frame, IParsedLayer layer, IParsedSheat sheat)
        {
            Frame = frame;
            Layer = layer;
            Sheat = sheat;
        }
    }

}
