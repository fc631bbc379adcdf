/*
 * Supplies one shared beam parser for members whose positions are not corrected against a frame.
 * The parser is built lazily on the first Provide call with an empty position-vector adjuster and
 * no frame vectors, and every later call returns that same instance.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders {
    public class BeamParserProviderByMember : IValueProvider<BeamParserProviderArgs, IBeamParserBase> {
        /// <summary>
        /// Lazily created parser reused for the provider's lifetime; null until the first Provide
        /// call.
        /// </summary>
        IBeamParserBase _beamParser;
        private DocumentContainer _docH;
        public BeamParserProviderByMember(DocumentContainer docH) {
            _docH = docH;
        }
        /// <summary>
        /// Only the first call's args matter: that call's parsed host bounding planes become
        /// FrameBP, and later calls for other hosts still get the parser holding those planes.
        /// </summary>
        public IBeamParserBase Provide(BeamParserProviderArgs args) {
            if (_beamParser == null) {
                IPositionVectorsByFrameAdjuster positionVectorsByFrameAdjuster = new PositionVectorsAdjusterEmpty();// because of inportInstance parser does not know about the frame 
                _beamParser = new BeamParser(positionVectorsByFrameAdjuster) {
                    PositionVectorsCalculatorProvider = new PositionVectorsCalculatorProviderFactory().Provide(),
                    SolidsExtractor = new JoinedSolidExtractor(),
                    BeamFacesCollector = new FaceInfoCollectorWithJoinedFacesCollector(),
                    BoundaryPlanesParser = new BoundingPlanesParser(),
                    BoundaryFacesParserProvider = new BoundingFacesParserProviderFactory(_docH).Provide(),
                    FrameBP = args.ParsedHost.BP,// only for inPortInstance
                    FrameVectors = null
                };
            }
            return _beamParser;
        }
    }
}
