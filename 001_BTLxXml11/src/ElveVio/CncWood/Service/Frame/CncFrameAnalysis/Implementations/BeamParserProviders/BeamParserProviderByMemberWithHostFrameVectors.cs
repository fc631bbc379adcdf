/*
 * Supplies a single beam parser whose position vectors are corrected against the host frame. On
 * the first Provide call the host type selects the adjuster, bounding planes and frame vectors.
 * Walls, floors and roofs use their own parsed host data. A member that is itself the parsed host
 * is traced back to its framed wall, and the planes are derived from that wall's main frame layer.
 * Any other case falls back to an empty adjuster with no planes or vectors, and the built parser
 * is cached and returned for every later call.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing;
using ElveVio.Revit.FramingExtensions4D.Classes.Selection;
using ElveVio.GeometryAnalyzer.ValueObjects;
using ElveVio.Utilities;
using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BeamParserProviders {
    public class BeamParserProviderByMemberWithHostFrameVectors : IValueProvider<BeamParserProviderArgs, IBeamParserBase> {
        IBeamParserBase _beamParser;
        private DocumentContainer _docH;
        private IPositionVectorsByFrameAdjuster _wallAdjuster;
        private IPositionVectorsByFrameAdjuster _floorAdjuster;
        private IPositionVectorsByFrameAdjuster _roofAdjuster;

        /// <summary>
        /// Any adjuster left null defaults to a BeamPositionVectorsByFrameRightAdjuster, so each of
        /// the three host kinds always has a non-null adjuster.
        /// </summary>
        public BeamParserProviderByMemberWithHostFrameVectors(DocumentContainer docH,
            IPositionVectorsByFrameAdjuster wallAdjuster = null, IPositionVectorsByFrameAdjuster floorAdjuster = null,
            IPositionVectorsByFrameAdjuster roofAdjuster = null) {
            _docH = docH;
            _wallAdjuster = wallAdjuster ?? new BeamPositionVectorsByFrameRightAdjuster();
            _floorAdjuster = floorAdjuster ?? new BeamPositionVectorsByFrameRightAdjuster();
            _roofAdjuster = roofAdjuster ?? new BeamPositionVectorsByFrameRightAdjuster();
        }

        /// <summary>
        /// The choice is made once: a later call for a different host type still gets the parser
        /// configured for the first call's host.
        /// </summary>
        public IBeamParserBase Provide(BeamParserProviderArgs args) {
            if (_beamParser == null) {
                BoundingPlanes bp = null;
                FrameVectorBase frameVectors = null;
                // Defaults used when no branch below matches or the wall lookup fails at any step:
                // empty adjuster, null planes and null frame vectors.
                IPositionVectorsByFrameAdjuster positionVectorsByFrameAdjuster = new PositionVectorsAdjusterEmpty();
                if (args.ParsedHost.Frame.HostElement is Wall) {// for not auto correct of frame
                    positionVectorsByFrameAdjuster = _wallAdjuster;
                    bp = args.ParsedHost.BP;
                    frameVectors = args.ParsedHost.Frame.FrameVectors;
                }
                else if (args.ParsedHost.Frame.HostElement is Floor) {
                    positionVectorsByFrameAdjuster = _floorAdjuster;
                    bp = args.ParsedHost.BP;
                    frameVectors = args.ParsedHost.Frame.FrameVectors;
                }
                else if (args.ParsedHost.Frame.HostElement is RoofBase) {
                    positionVectorsByFrameAdjuster = _roofAdjuster;
                    bp = args.ParsedHost.BP;
                    frameVectors = args.ParsedHost.Frame.FrameVectors;
                }
                else if (args.E.UniqueId == args.ParsedHost?.Frame?.HostElement?.UniqueId) {//for example in a case with roof when frame is in a separated collection and rooflayer parsed separated
                    var framingHost = ExtractFrameRelatedDataFromElement.GetFramedHostObjectFromStud(args.E);
                    if (framingHost?.DirectFrameHost is Wall) {
                        var totalFrame = ExtractFrameRelatedDataFromElement.GetFrameFromStud(args.E);
                        if (totalFrame != null) {
                            var wallAndFrames = new WallAndFrames(framingHost);
                            // Builds the frame structure of that wall; a null result leaves the
                            // defaults in place.
                            var framingHostInfo = CncFrame.CreateCncFrameStructure(_docH, wallAndFrames);
                            if (framingHostInfo != null) {//auto correction of frame can be applied but not to framings
                                // Each layer that has total frames gets its LayerElements replaced
                                // by that frame's wooden, non-empty members in the Core material;
                                // layers without total frames keep theirs.
                                foreach (var layer in framingHostInfo.Layers) {
                                    if (!layer.LayerTotalFrames.IsNullOrEmptyIList()) {
                                        layer.LayerElements = TotalFrameHelperUtils.GetFrameWoodenNonEmptyMembers(_docH.Doc, layer.LayerTotalFrames, Core.Material);
                                    }
                                }
                                // Takes the first layer flagged IsMain that has main elements; its
                                // PI and PE, together with the structure's frame vectors, define
                                // the bounding planes.
                                var layerM = framingHostInfo.Layers.Find(x => x.IsMain && !x.LayerMainElements.IsNullOrEmptyIList());
                                if (layerM != null && !layerM.LayerMainElements.IsNullOrEmptyIList()) {
                                    var bpDefined = ModelParsingUtils.DefineBoundingPlanesByMainFrame(layerM.LayerMainElements, layerM.PI, layerM.PE, framingHostInfo.FrameVectors);
                                    if (bpDefined != null) {
                                        // Uses a fresh right adjuster rather than the injected
                                        // wall adjuster. The adjuster, planes and vectors are
                                        // committed only together, so a null bpDefined keeps all
                                        // three defaults.
                                        positionVectorsByFrameAdjuster =
                                            new BeamPositionVectorsByFrameRightAdjuster();
                                        bp = bpDefined;
                                        frameVectors = framingHostInfo.FrameVectors;
                                    }
                                }
                            }
                        }
                    }
                }
                _beamParser = new BeamParser(positionVectorsByFrameAdjuster) {
                    PositionVectorsCalculatorProvider = new PositionVectorsCalculatorProviderFactory().Provide(),
                    SolidsExtractor = new JoinedSolidExtractor(),
                    BeamFacesCollector = new FaceInfoCollectorWithJoinedFacesCollector(),
                    BoundaryPlanesParser = new BoundingPlanesParser(),
                    BoundaryFacesParserProvider = new BoundingFacesParserProviderFactory(_docH).Provide(),
                    FrameBP = bp,// auto correction of frame can be applied
                    FrameVectors = frameVectors// auto correction of frame can be applied
                };
            }
            return _beamParser;
        }
    }
}
