/*
 * Builds the element filter that picks wooden structural family instances, using composite filters
 * from the shared filtering library.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Implementations.Filters.ElementFilters;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering
{
    public static class FramingAvailableFiltersCollector
    {
        // Wooden beams and columns (family instances of wood), optionally without nested sub-components.
        public static IFilter<Element> ConstructCncWoodBeamsFilter(bool includeDistinctFilter)
        {
            var single = new CompositeElementAndFilter<Element>();
            single.Filters.Add(new WoodInstanceFilter());
            // DistinctElementFilter joins the composite only when the caller asks for it.
            if (includeDistinctFilter)
                single.Filters.Add(new DistinctElementFilter());
            // The single composite is wrapped in a MultiCompositeElementFilter, which is the form
            // the method returns.
            var filter = new MultiCompositeElementFilter();
            filter.Filters.Add(single);
            return filter;
        }

        private class WoodInstanceFilter : IFilter<Element>
        {
            /// <summary>
            /// Anything that is not a FamilyInstance yields null, which never equals Wood, so it is
            /// rejected.
            /// </summary>
            public bool Belongs(Element item) => (item as FamilyInstance)?.StructuralMaterialType == StructuralMaterialType.Wood;
        }
    }
}
