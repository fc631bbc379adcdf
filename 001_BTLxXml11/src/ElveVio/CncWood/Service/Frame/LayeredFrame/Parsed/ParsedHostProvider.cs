/*
 * Creates a fresh ParsedHost for layered-frame parsing, chosen by the CNC machine type in
 * Core.SawType. Every listed machine type currently yields the same kind of object, with only DocH
 * set and its other state left at defaults: an empty ParsedLayers list and null Frame, bounding
 * planes, vectors and corners. The switch groups machine types into separate branches, but all
 * branches build identical objects.
 */
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed
{
    public class ParsedHostProvider : IParsedHostProvider
    {
        public IParsedHost Provide(DocumentContainer docH)
        {
            // A new instance is returned on each call, so no parse state is shared between calls.
            switch (Core.SawType)
            {
                case CncType.SB2:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.WeinmannLK873:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.BtlX:
                case CncType.Spida:
                case CncType.TopsOneSix:
                case CncType.WeinmannCombimat:
                case CncType.Hundegger:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                // MichelE3Centers has no body of its own and falls through to the MichelG3Centers
                // branch.
                case CncType.MichelE3Centers:

                case CncType.MichelG3Centers:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.MultiCutCNC:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.MichelX2Centers:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.NextWoodj55:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.Hundegger2:
                case CncType.HSD:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.LOSA4CutsEachSide:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.TobeCS60:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                case CncType.UBOT2D:
                    return new ParsedHost()
                    {
                        DocH = docH,
                    };
                // Any CncType value not listed above throws instead of returning a host.
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
