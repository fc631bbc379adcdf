using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Implementations.Filters.ElementFilters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.ElementExtentions;

namespace ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations
{
    /// <summary>Parts exported on their own (CLT panels).</summary>
    public class SelectedPartDataProvider
    {
        /// <summary>The filter of exportable parts: parts, distinct ones if asked.</summary>
        public static IFilter<Element> ConstructSelectionFilter(DocumentContainer docH, bool includeDistinctFilter)
        {
            var filter = new CompositeElementAndFilter<Element>();
            filter.Filters.Add(new ElementPredicateFilter(e => e is Part));
            if (includeDistinctFilter)
                filter.Filters.Add(new DistinctElementFilter());
            return filter;
        }
    }
}
