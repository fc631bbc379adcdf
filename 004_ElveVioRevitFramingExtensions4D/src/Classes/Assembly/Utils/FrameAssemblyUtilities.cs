using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Revit.FramingExtensions4D.UI.ViewModels.FrameHostTypes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Assembly.Utils
{
    public static class FrameAssemblyUtilities
    {
        // Family instances of the category hosted by the host or by one of its members, other than the given elements.
        public static List<Element> GetLinkedToWall<T>(HostObject host, List<Element> elements, List<T> members, BuiltInCategory category,
            bool includeNested) where T : Element
        {
            var hosts = new HashSet<ElementId>((members ?? new List<T>()).Select(m => m.Id)) { host.Id };
            var given = new HashSet<ElementId>((elements ?? new List<Element>()).Select(e => e.Id));
            return new FilteredElementCollector(host.Document).OfCategory(category).OfType<FamilyInstance>()
                .Where(fi => fi.Host != null && hosts.Contains(fi.Host.Id) && !given.Contains(fi.Id) && (includeNested || fi.SuperComponent == null))
                .Cast<Element>().ToList();
        }

        // The sheathing layers of the host: interior ones from the core outwards, then exterior ones from the core outwards.
        public static List<HostObjectLayerConfigVM> GetSheathingLayers(FramingHost host)
        {
            if (host?.DirectFrameHost == null) return new List<HostObjectLayerConfigVM>();
            var layers = new HostObjectAttrbutesAndLayerInfo(host.DirectFrameHost).Layers.FindAll(l => l.IsSheathing);
            var exterior = layers.FindAll(l => l.IsExteriorFromCore);
            exterior.Reverse();
            return layers.FindAll(l => !l.IsExteriorFromCore).Concat(exterior).ToList();
        }
    }
}
