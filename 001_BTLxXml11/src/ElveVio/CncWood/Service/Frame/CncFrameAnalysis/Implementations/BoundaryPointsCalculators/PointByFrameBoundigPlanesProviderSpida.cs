using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using Autodesk.Revit.DB;

namespace ElveVio.CncWood.Service.Frame.CncFrameAnalysis.Implementations.BoundaryPointsCalculators {
    public class PointByFrameBoundigPlanesProviderSpida : IPointByFrameBoundigPlanesProvider {
        private DocumentContainer _docH;
        public PointByFrameBoundigPlanesProviderSpida(DocumentContainer docH) {
            _docH = docH;
        }
        public XYZ Provide(PointByFrameBoundigPlanesProviderArgs item) {
            var bLeft = item.BP.Left;
            var bBottom = item.BP.Bottom;
            var bFront = item.BP.Front;
            // not ceiling floor or roof
            int correctLeftLine = -1;
            int correctBottomLine = -1;
            int correctFrontLine = -1;
            if (item.Frame.Frame.HostElement is Floor) {//floor ceiling
                bLeft = item.BP.Left;// a frame edgePointLeft is already on the left and  correction not needed
                bBottom = item.BP.Bottom;
                bFront = item.BP.Front;
            }
            else if (item.Frame.Frame.HostElement is RoofBase) {//roof
                bLeft = item.BP.Left;// a frame edgePointLeft is already on the left and  correction not needed
                bBottom = item.BP.Bottom;
                bFront = item.BP.Front;
            }
            var result = ModelParsingUtils.RecalculatePointByPlanes(_docH.Doc, item.P,
                bLeft, bBottom, bFront, correctLeftLine, correctBottomLine, correctFrontLine);
            return result;
        }
    }
}
