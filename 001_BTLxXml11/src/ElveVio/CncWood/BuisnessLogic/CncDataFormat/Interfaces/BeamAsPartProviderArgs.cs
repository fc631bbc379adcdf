/*
 * Bundles the frame, layer and parsed beam that a beam-to-part provider needs; BtlxFormat creates
 * one for each beam of a layer. The values are fixed at construction.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Interfaces
{
    public class BeamAsPartProviderArgs
    {
        public BeamAsPartProviderArgs(IParsedHost frame, IParsedLayer layer, IParsedBeamWithCuts beam)
        {
            Frame = frame;
            Layer = layer;
            Beam = beam;
        }

        public IParsedHost Frame { get; }
        public IParsedLayer Layer { get; }
        public IParsedBeamWithCuts Beam { get; }
    }
}
