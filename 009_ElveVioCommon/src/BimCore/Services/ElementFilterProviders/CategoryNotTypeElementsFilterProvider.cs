/*
 * Builds a Revit element filter that keeps a category's instances and drops its element types.
 */
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;

namespace ElveVio.BimCore.Services.ElementFilterProviders
{
    // Revit filter of a category's instances (no types).
    public class CategoryNotTypeElementsFilterProvider : IValueProvider<BuiltInCategory, ElementFilter>
    {
        public ElementFilter Provide(BuiltInCategory category)
        {
            // ElementIsElementTypeFilter(true) is inverted, so it passes only non-type elements.
            return new LogicalAndFilter(new ElementCategoryFilter(category), new ElementIsElementTypeFilter(true));
        }
    }
}
