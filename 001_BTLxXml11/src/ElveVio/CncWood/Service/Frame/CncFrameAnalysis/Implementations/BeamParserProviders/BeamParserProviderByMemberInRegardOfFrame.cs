/*
 * Hands out one beam parser per frame host element, cached by the host's UniqueId, so members of
 * the same host share a parser while members of another host get their own. The parser type
 * depends on the host: views and family instances get a parser that transforms to the XYZ base
 * with the left point at zero, while other hosts get a frame-relative parser seeded with that
 * host's frame vectors.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders {
    public class BeamParserProviderByMemberInRegardOfFrame : IValueProvider<BeamParserProviderArgs, IBeamParserBase> {
        private DocumentContainer _docH;
        /// <summary>
        /// Keyed by host UniqueId, and entries are never removed, so a host's parser and the frame
        /// vectors captured in it stay fixed for the provider's lifetime.
        /// </summary>
        Dictionary<string, IBeamParserBase> _beamParsersCache = new Dictionary<string, IBeamParserBase>();
        public BeamParserProviderByMemberInRegardOfFrame(DocumentContainer docH) {
            _docH = docH;
        }

        public IBeamParserBase Provide(BeamParserProviderArgs args) {
            if (!_beamParsersCache.ContainsKey(args.ParsedHost.Frame.HostElement.UniqueId)) {
                IBeamParserBase beamParser = null;
                // Views and family instances take no frame vectors here; every other host type,
                // such as a wall, falls to the else branch.
                if (args.ParsedHost.Frame.HostElement is View || args.ParsedHost.Frame.HostElement is FamilyInstance) {
                    beamParser = new BeamParserWithTransformToXYZBaseAndLeftPointOnZero {
                        PositionVectorsCalculatorProvider = new PositionVectorsCalculatorProviderFactory().Provide(),
                        SolidsExtractor = new JoinedSolidExtractor(),
                        BeamFacesCollector = new FaceInfoCollectorWithJoinedFacesCollector(),
                        BoundaryPlanesParser = new BoundingPlanesParser(),
                        BoundaryFacesParserProvider = new BoundingFacesParserProviderFactory(_docH).Provide()
                    };
                }
                else {
                    beamParser = new BeamParserInRegardOfFrameWup() {
                        PositionVectorsCalculatorProvider = new PositionVectorsCalculatorProviderFactory().Provide(),
                        SolidsExtractor = new JoinedSolidExtractor(),
                        BeamFacesCollector = new FaceInfoCollectorWithJoinedFacesCollector(),
                        BoundaryPlanesParser = new BoundingPlanesParser(),
                        BoundaryFacesParserProvider = new BoundingFacesParserProviderFactory(_docH).Provide(),
                        FrameVectors = args.ParsedHost.Frame.FrameVectors
                    };
                }
                _beamParsersCache[args.ParsedHost.Frame.HostElement.UniqueId] = beamParser;
            }
            return _beamParsersCache[args.ParsedHost.Frame.HostElement.UniqueId];
        }
    }
}
