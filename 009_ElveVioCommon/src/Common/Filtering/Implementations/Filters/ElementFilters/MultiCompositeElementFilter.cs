using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Implementations.Filters.ElementFilters
{
    // Alternatives: an element belongs when any of the (composite) filters lets it through; no filters = everything.
    public class MultiCompositeElementFilter : ICompositionFilter<Element>
    {
        public List<IFilter<Element>> Filters { get; } = new List<IFilter<Element>>();

        public bool Belongs(Element item) => Filters.Count == 0 || Filters.Any(f => f != null && f.Belongs(item));
    }
}
