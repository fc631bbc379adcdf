/*
 * Picks either the layer's members or its nailing-free-zone elements, then parses each with the
 * parser chosen for it. It attaches corner points to each parsed beam and runs the cut analysis.
 * An element is dropped silently if it has no parser, if its parse is not an IParsedBeam, or if
 * the analysis gives null. Markings and pad nailing need the complete list, so they run only after
 * the loop.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.CncWood.BuisnessLogic.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer.CutParsers;
using ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.GeometryAnalyzer.Analyzers;
using ElveVio.GeometryAnalyzer.ExtensionMethods;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.FrameMembersAnalyzer
{
    /// <summary>
    /// Parses each member of a layer (or its nailing-free-zone members) with the member's beam parser, adds its corner points,
    /// its cuts (from the cut analysis) and, for pads, the pad nailing lines.
    /// </summary>
    public class LayerParsedBeamsWithCutsProvider : ILayerParsedBeamsWithCutsProvider
    {
        private readonly IValueProvider<BeamParserProviderArgs, IBeamParserBase> _beamParserProvider;
        private readonly IValueProvider<IParsedBeam, IParsedBeamWithCuts> _cutsAnalyzer;
        private readonly BeamBoundaryPointsCalculatorByFrame _cornerPoints;
        private readonly PadsNailingCutParser _padsNailing;

        public LayerParsedBeamsWithCutsProvider(IValueProvider<BeamParserProviderArgs, IBeamParserBase> beamParserProvider,
            IValueProvider<IParsedBeam, IParsedBeamWithCuts> cutsAnalyzer, BeamBoundaryPointsCalculatorByFrame cornerPoints,
            PadsNailingCutParser padsNailing)
        {
            _beamParserProvider = beamParserProvider;
            _cutsAnalyzer = cutsAnalyzer;
            _cornerPoints = cornerPoints;
            _padsNailing = padsNailing;
        }

        public IEnumerable<IParsedBeamWithCuts> Provide(BeamsLayerAnalyzerArgs args)
        {
            // A null element list on the layer gives an empty result instead of an exception.
            var members = (args.NailingFreeZoneElements ? args.Layer.LayerNailingFreeZoneElements : args.Layer.LayerElements)
                          ?? new List<Autodesk.Revit.DB.Element>();
            var result = new List<IParsedBeamWithCuts>();
            foreach (var e in members)
            {
                var parser = _beamParserProvider.Provide(new BeamParserProviderArgs(args.ParsedFrame, e));
                // Every member is parsed with the same frame transform, taken from the parsed
                // frame's CncFrame.
                var parsed = parser?.Parse(e, args.ParsedFrame.Frame.FrameVectors.AppliedTransform) as IParsedBeam;
                if (parsed == null)
                    continue;
                parsed.CornerPoints(_cornerPoints.Calculate(args.ParsedFrame, parsed));
                var withCuts = _cutsAnalyzer.Provide(parsed);
                if (withCuts != null)
                    result.Add(withCuts);
            }
            // layout marks of the members touching each other (the formats print them as the marking configuration says)
            BeamMarkingsAnalyzer.SetBeamMarkings(result.Select(x => x.ParsedBeam).ToList());
            // ToList fixes the set of pads before any cuts are added. Each pad's nailing is
            // computed against the full result, including the other pads.
            foreach (var pad in result.Where(x => args.Layer.MemberIsPad(x.ParsedBeam.E)).ToList())
                pad.Cuts.AddRange(_padsNailing.Calculate(pad, result, args.ParsedFrame, args.Layer));
            return result;
        }
    }
}
