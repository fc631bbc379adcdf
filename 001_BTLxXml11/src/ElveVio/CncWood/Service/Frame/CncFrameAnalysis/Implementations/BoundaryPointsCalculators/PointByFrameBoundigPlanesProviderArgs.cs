/*
 * Immutable bundle passed to IPointByFrameBoundigPlanesProvider.Provide: a parsed frame, a set of
 * bounding planes and the point to convert.
 */
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators
{
    public class PointByFrameBoundigPlanesProviderArgs
    {
        public PointByFrameBoundigPlanesProviderArgs(IParsedHost frame, BoundingPlanes bp, XYZ p)
        {
            Frame = frame;
            BP = bp;
            P = p;
        }

        public IParsedHost Frame { get; }
        /// <summary>
        /// The planes are passed separately from Frame, and the BTLx provider converts against
        /// these, not Frame.BP.
        /// </summary>
        public BoundingPlanes BP { get; }
        public XYZ P { get; }
    }
}
