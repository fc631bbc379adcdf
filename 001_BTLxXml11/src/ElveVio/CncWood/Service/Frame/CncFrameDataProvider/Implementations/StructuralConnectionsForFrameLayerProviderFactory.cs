/*
 * Creates a StructuralConnectionsOfLayerProvider per frame layer. Separately, it supplies two
 * filters for structural connections by material.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.Repository.Data.Factory.Interfaces;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations
{
    /// <summary>For a layer, the provider of its structural connections.</summary>
    public class StructuralConnectionsForFrameLayerProviderFactory : IFactory<IValueProvider<Document, List<Element>>, FrameLayerM>
    {
        public IValueProvider<Document, List<Element>> Construct(FrameLayerM layer) => new StructuralConnectionsOfLayerProvider(layer);

        /// <summary>Structural connections of one of the materials.</summary>
        public static IEnumerable<IFilter<Element>> ConstructMainStructuralConnectionsFilter(List<StructuralMaterialType> materials)
        {
            // Matches the structural connections category, and an element with no category never
            // matches.
            yield return new ElementPredicateFilter(e => e.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_StructConnections);
            // Elements that are not family instances pass whatever their material. Only family
            // instances are checked against the list.
            yield return new ElementPredicateFilter(e => !(e is FamilyInstance fi) || materials.Contains(fi.StructuralMaterialType));
        }
    }
}
