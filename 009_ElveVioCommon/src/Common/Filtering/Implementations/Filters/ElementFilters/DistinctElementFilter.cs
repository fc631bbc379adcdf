using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Interfaces;

namespace ElveVio.Common.Filtering.Implementations.Filters.ElementFilters
{
    // Keeps elements standing on their own: drops nested (shared) sub-components, which repeat a part of their parent family.
    // Stateless, so Belongs can be asked twice for the same element (FrameMembersFiltersProcessor does).
    public class DistinctElementFilter : IFilter<Element>
    {
        public bool Belongs(Element item) => item != null && (item as FamilyInstance)?.SuperComponent == null;
    }
}
