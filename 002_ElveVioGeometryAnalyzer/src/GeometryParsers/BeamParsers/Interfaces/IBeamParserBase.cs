/*
 * Contract for a member parser built from replaceable steps: solid extraction, face collection,
 * side-direction calculation, and bounding-plane and bounding-face parsing, optionally related to
 * a frame's planes and vectors.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IBeamParserBase
    {
        /// <summary>
        /// Holds the calculator instance itself; PositionVectorsCalculatorProviderFactory.Provide
        /// can supply one.
        /// </summary>
        IPositionVectorsCalculator PositionVectorsCalculatorProvider { get; set; }
        ISolidsExtractor SolidsExtractor { get; set; }
        IBeamFacesCollector BeamFacesCollector { get; set; }
        IBoundingPlanesParser BoundaryPlanesParser { get; set; }
        IBoundingFacesParser BoundaryFacesParserProvider { get; set; }
        BoundingPlanes FrameBP { get; set; }
        FrameVectorBase FrameVectors { get; set; }
        // The member parsed from its solid; transform brings the element's geometry to the frame's coordinates (identity: none).
        IParsedBeam Parse(Element e, Transform transform);
    }
}
