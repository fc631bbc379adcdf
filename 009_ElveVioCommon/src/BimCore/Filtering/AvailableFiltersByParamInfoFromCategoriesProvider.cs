/*
 * Builds the parameter filters offered for a set of categories. For each category it collects the
 * document's elements through the category filter and skips any the optional element filter
 * rejects. It gathers their parameter descriptions keyed by Guid, so each parameter appears once,
 * then wraps each description in a filter.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.BimCore.Models.Parameters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;

namespace ElveVio.BimCore.Filtering
{
    // The filters the user can choose from: one per parameter (instance or type) found on the model's elements of the
    // categories that pass the element filter; sorted by name.
    public class AvailableFiltersByParamInfoFromCategoriesProvider : IValueProvider<List<BuiltInCategory>, List<IFilterBy<Element, Parameter, object>>>
    {
        /// <summary>
        /// Holder of the document that the elements are collected from.
        /// </summary>
        private readonly DocumentContainer _docH;
        private readonly IValueProvider<BuiltInCategory, ElementFilter> _categoryFilterProvider;
        private readonly IFilter<Element> _elementsFilter;

        public AvailableFiltersByParamInfoFromCategoriesProvider(DocumentContainer docH,
            IValueProvider<BuiltInCategory, ElementFilter> categoryFilterProvider, IFilter<Element> elementsFilter)
        {
            _docH = docH;
            _categoryFilterProvider = categoryFilterProvider;
            _elementsFilter = elementsFilter;
        }

        public List<IFilterBy<Element, Parameter, object>> Provide(List<BuiltInCategory> categories)
        {
            var infos = new Dictionary<string, ParamInfo>();
            // A null category list gives an empty result.
            foreach (BuiltInCategory category in categories ?? new List<BuiltInCategory>())
            {
                foreach (Element e in new FilteredElementCollector(_docH.Doc).WherePasses(_categoryFilterProvider.Provide(category)))
                {
                    // A null element filter lets every element through.
                    if (_elementsFilter != null && !_elementsFilter.Belongs(e)) continue;
                    // The first description seen for a Guid is kept, and later ones with the same
                    // Guid are ignored, even when they come from other categories.
                    foreach (ParamInfo p in ParamInfo.CollectFromElement(e))
                        if (!infos.ContainsKey(p.Guid)) infos.Add(p.Guid, p);
                }
            }
            // OrderBy is stable, so parameters that share a name keep the order in which they were
            // first found.
            return infos.Values.OrderBy(p => p.Name).Select(p => (IFilterBy<Element, Parameter, object>)new FilterByParamInfo(p)).ToList();
        }
    }
}
