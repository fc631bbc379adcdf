/*
 * Turns a parsed beam into a beam with cuts. Each cut info goes through the parser chain, and the
 * resulting cuts are flattened into one list sorted by DistanceFromStart1.
 */
using System.Collections.Generic;
using System.Linq;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    // A parsed member with the cuts its geometry shows: each cut info through the cut parser chain.
    public class BeamCutsAnalyzer : IValueProvider<IParsedBeam, IParsedBeamWithCuts>
    {
        readonly IChainedCutParser _chain;
        public BeamCutsAnalyzer(IChainedCutParser chain = null) { _chain = chain ?? ChainedCutParser.CreateBeamCutsChain(); }

        public IParsedBeamWithCuts Provide(IParsedBeam beam)
        {
            // Cut infos already held by a ParsedBeam are reused. Other beam types, or a null list,
            // make the bounding-face parser compute them.
            var infos = (beam as ParsedBeam)?.CutInfos ?? new BoundingFacesParser().Parse(beam);
            return new ParsedBeamWithCuts(beam, infos.SelectMany(i => _chain.Calculate(beam, i)).OrderBy(c => c.DistanceFromStart1).ToList());
        }
    }
}
