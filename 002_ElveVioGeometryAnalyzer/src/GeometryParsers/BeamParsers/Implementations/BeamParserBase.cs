/*
 * Turns a Revit element into an IParsedBeam through replaceable steps held in settable properties.
 * The extractor gives solids and a transform, the collector gathers faces, and the calculator
 * derives position vectors. The adjuster may turn those vectors using FrameVectors and FrameBP,
 * which callers set before Parse. The planes parser then boxes the faces under both sets of
 * vectors, and the faces parser finds the cut infos.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations
{
    // Solid -> faces -> position vectors (turned to the frame by the adjuster) -> bounding planes -> cut infos.
    public abstract class BeamParserBase : IBeamParserBase
    {
        /// <summary>
        /// Subclasses replace this in their constructors.
        /// </summary>
        protected IPositionVectorsByFrameAdjuster Adjuster { get; set; } = new PositionVectorsAdjusterEmpty();
        public IPositionVectorsCalculator PositionVectorsCalculatorProvider { get; set; } = new PositionVectorsCalculator();
        public ISolidsExtractor SolidsExtractor { get; set; } = new JoinedSolidExtractor();
        public IBeamFacesCollector BeamFacesCollector { get; set; } = new FaceInfoCollectorWithJoinedFacesCollector();
        public IBoundingPlanesParser BoundaryPlanesParser { get; set; } = new BoundingPlanesParser();
        public IBoundingFacesParser BoundaryFacesParserProvider { get; set; } = new BoundingFacesParser();
        public BoundingPlanes FrameBP { get; set; }
        public FrameVectorBase FrameVectors { get; set; }

        public IParsedBeam Parse(Element e, Transform transform)
        {
            // A null element or one without solids gives null.
            if (e == null) return null;
            var solids = SolidsExtractor.Extract(e, out Transform t);
            if (solids.Count == 0) return null;
            bool moved = transform != null && !transform.IsIdentity;
            // An extra non-identity transform is applied after the extraction transform.
            var faces = BeamFacesCollector.Collect(e, solids, moved ? transform.Multiply(t) : t);
            // When the element is moved, no element is passed, so only the faces count.
            var pv = PositionVectorsCalculatorProvider.Calculate(moved ? null : e, faces);
            if (pv == null) return null;
            // BpByElementPv keeps the box built from the unadjusted vectors.
            var beam = new ParsedBeam { E = e, ElementUID = e.UniqueId, Faces = faces, BpByElementPv = BoundaryPlanesParser.Parse(faces, pv) };
            // The adjuster gets a copy; a null result falls back to pv.
            beam.PV = Adjuster.Provide(new PositionVectorsByFrameAdjusterArgs(FrameVectors, FrameBP, e, pv.Clone())) ?? pv;
            beam.BP = BoundaryPlanesParser.Parse(faces, beam.PV);
            // A null parser or a null result keeps the existing CutInfos.
            beam.CutInfos = BoundaryFacesParserProvider?.Parse(beam) ?? beam.CutInfos;
            return beam;
        }
    }
}
