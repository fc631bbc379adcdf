/*
 * Collects non-type elements of the document for one layer. It keeps those in the structural
 * connections category whose host id from TotalFrame.GetHostId equals the layer's frame host id.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations
{
    /// <summary>Structural connections of the layer's material that name the layer's host in their "Frame Host" parameter.</summary>
    public class StructuralConnectionsOfLayerProvider : IValueProvider<Document, List<Element>>
    {
        private readonly FrameLayerM _layer;
        public StructuralConnectionsOfLayerProvider(FrameLayerM layer) { _layer = layer; }

        public List<Element> Provide(Document doc)
        {
            // The id is compared as text, so a match needs GetHostId to return exactly the integer
            // id's decimal string.
            var hostId = _layer.ParentFrame.HostElement.Id.IntegerValue.ToString();
            // Elements that are not family instances are kept regardless of material. Family
            // instances need the StructuralMaterialType Core.Material.
            return new FilteredElementCollector(doc).WhereElementIsNotElementType()
                .Where(e => e.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections && TotalFrame.GetHostId(e) == hostId)
                .Where(e => !(e is FamilyInstance fi) || fi.StructuralMaterialType == Core.Material).ToList();
        }
    }
}
