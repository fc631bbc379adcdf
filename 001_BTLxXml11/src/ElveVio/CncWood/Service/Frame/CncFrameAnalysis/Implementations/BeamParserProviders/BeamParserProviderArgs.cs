/*
 * Carries the parsed host frame and the member element being parsed to a beam parser provider;
 * both are set once in the constructor.
 */
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders {
    public class BeamParserProviderArgs {
        public IParsedHost ParsedHost { get; private set; }
        public Element E { get; private set; }

        public BeamParserProviderArgs(IParsedHost parsedHost, Element e) {
            ParsedHost = parsedHost;
            E = e;
        }
    }
}
