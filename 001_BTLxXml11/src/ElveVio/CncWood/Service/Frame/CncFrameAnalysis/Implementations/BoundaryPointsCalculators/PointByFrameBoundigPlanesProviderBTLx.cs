using Autodesk.Revit.DB;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators
{
    /// <summary>A point in BTLx frame coordinates: x from the left plane, y from the bottom plane, z from the front plane.</summary>
    public class PointByFrameBoundigPlanesProviderBTLx : IPointByFrameBoundigPlanesProvider
    {
        private readonly DocumentContainer _docH;

        public PointByFrameBoundigPlanesProviderBTLx(DocumentContainer docH)
        {
            _docH = docH;
        }

        public XYZ Provide(PointByFrameBoundigPlanesProviderArgs item)
        {
            return ModelParsingUtils.RecalculatePointByPlanes(_docH.Doc, item.P, item.BP.Left, item.BP.Bottom, item.BP.Front, -1, -1, -1);
        }
    }
}
