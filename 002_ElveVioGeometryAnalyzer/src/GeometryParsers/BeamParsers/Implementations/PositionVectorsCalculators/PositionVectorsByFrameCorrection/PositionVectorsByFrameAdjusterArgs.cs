/*
 * Carries the inputs for turning a member's side directions to agree with its frame: the frame
 * vectors and bounding planes, the element, and its own position vectors.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators.PositionVectorsByFrameCorrection
{
    public class PositionVectorsByFrameAdjusterArgs
    {
        public PositionVectorsByFrameAdjusterArgs(FrameVectorBase frameVectors, BoundingPlanes frameBP, Element e, PositionVectors pv)
        {
            // These are the only assignments; the properties have no setters.
            FrameVectors = frameVectors; FrameBP = frameBP; E = e; PV = pv;
        }
        public FrameVectorBase FrameVectors { get; }
        public BoundingPlanes FrameBP { get; }
        public Element E { get; }
        public PositionVectors PV { get; }
    }
}
