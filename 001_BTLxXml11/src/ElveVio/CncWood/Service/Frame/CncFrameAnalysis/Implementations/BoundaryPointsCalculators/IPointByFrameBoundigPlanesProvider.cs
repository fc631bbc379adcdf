/*
 * Contract for turning one point into coordinates relative to a frame's bounding planes.
 */
using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators
{
    public interface IPointByFrameBoundigPlanesProvider
    {
        XYZ Provide(PointByFrameBoundigPlanesProviderArgs item);
    }
}
