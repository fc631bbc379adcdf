using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.CompoundStructureExtensions.Utilities;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;

namespace ElveVio.Revit.FramingExtensions4D.UI.ViewModels.FrameHostTypes
{
    // The framing configuration of a host's type: one configuration per layer of its compound structure (exterior first).
    public class HostObjectAttrbutesAndLayerInfo
    {
        public HostObjectAttrbutesAndLayerInfo(Element host)
        {
            Layers = HostObjectProfileUtilities.GetAllLayers(host).Select(l => new HostObjectLayerConfigVM(l)).ToList();
        }

        public List<HostObjectLayerConfigVM> Layers { get; }

        public HostObjectLayerConfigVM FindInConfig(Document doc, CompoundStructureLayerInfo layer) =>
            Layers.Find(l => LayerComparer.IsEqual(doc, l, layer));
    }
}
