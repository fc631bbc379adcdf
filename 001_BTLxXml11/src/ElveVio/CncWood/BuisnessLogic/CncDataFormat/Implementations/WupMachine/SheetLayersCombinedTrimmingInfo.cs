using Autodesk.Revit.DB;
using ElveVio.ElementUtils;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // Side and plane of the layer(s) a trimming is made in.
    public class SheetLayersCombinedTrimmingInfo
    {
        public LayerType LayerType { get; set; }
        public Plane LayerPlane { get; set; }
    }
}
