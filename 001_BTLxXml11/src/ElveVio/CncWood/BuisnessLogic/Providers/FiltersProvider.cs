/*
 * Builds lists of the parameter-based filters that can be offered for walls, framing and columns,
 * parts, and structural connections. Each list comes from an
 * AvailableFiltersByParamInfoFromCategoriesProvider that is given the document container, a
 * CategoryNotTypeElementsFilterProvider, a base element filter and a fixed category list. The base
 * filter is either an EmptyFilter, a filter built elsewhere, or a MultiCompositeElementFilter that
 * wraps one AND composite starting with DistinctElementFilter. A separate method turns a list of
 * available filters and saved marking rules into a three-row filter. The class is static and keeps
 * no state between calls.
 */
using ElveVio.Common.Filtering.Implementations;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Implementations.Filters.ElementFilters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.CncWood.Service.Frame.CncFrameDataProvider;
using ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations;
using ElveVio.CncWood.Service.Frame.LayeredFrame;
using ElveVio.BimCore.Filtering;
using ElveVio.BimCore.Services.ElementFilterProviders;
using ElveVio.ElementExtentions;
using Autodesk.Revit.DB;
using ElveVio.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering;
using Autodesk.Revit.DB.Structure;
using CncFramePreparationProviderFactory = ElveVio.CncWood.Service.Frame.CncFrameDataProvider.Implementations.StructuralConnectionsForFrameLayerProviderFactory;
using System.Collections.Generic;
using ElveVio.Common.Filtering.Model;
using ElveVio.CommonControls.Filtering.Implementations.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace ElveVio.CncWood.BuisnessLogic.Providers
{
    public static class FiltersProvider
    {
        public static List<IFilterBy<
            Element, Parameter, object>> CollectWallAvailableFilters(DocumentContainer docH)
        {
            // The wall list is restricted by ConstructWallFilter, and only OST_Walls is requested.
            var resultFilters =
                new AvailableFiltersByParamInfoFromCategoriesProvider(
                    docH,
                    new CategoryNotTypeElementsFilterProvider(),
                    ConstructWallFilter())
                    .Provide(
                        new List<BuiltInCategory>()
                        {
                            BuiltInCategory.OST_Walls,
                        });
            return resultFilters;
        }

        public static IFilter<Element> ConstructWallFilter()
        {
            // This is a two-level filter: one AND composite that holds the single-element
            // conditions, wrapped in a MultiCompositeElementFilter. Further wall conditions belong
            // in singleFilters.
            ICompositionFilter<Element> singleFilters =
                new CompositeElementAndFilter<Element>();
            singleFilters.Filters.Add(new DistinctElementFilter());

            MultiCompositeElementFilter filter =
                new MultiCompositeElementFilter();
            filter.Filters.Add(singleFilters);

            return filter;
        }

        public static List<IFilterBy<
            Element, Parameter, object>> CollectFrameElementAvailableFilters(DocumentContainer docH, bool includeDistinctFilter)
        {
            // includeDistinctFilter is passed straight to ConstructCncWoodBeamsFilter. Structural
            // framing and columns are requested together in one Provide call, so both share the
            // same base filter.
            var resultFilters =
                new AvailableFiltersByParamInfoFromCategoriesProvider(
                    docH,
                    new CategoryNotTypeElementsFilterProvider(),
                    ElveVio.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering.FramingAvailableFiltersCollector.ConstructCncWoodBeamsFilter(includeDistinctFilter))
                    .Provide(
                        new List<BuiltInCategory>()
                        {
                            BuiltInCategory.OST_StructuralFraming,
                            BuiltInCategory.OST_Columns
                        });
            return resultFilters;
        }

        public static List<IFilterBy<
            Element, Parameter, object>> CollectFramePartAvailableFilters(DocumentContainer docH)
        {
            // Parts listed here get an EmptyFilter as their base, so no distinct or material
            // restriction applies.
            var resultFilters =
                new AvailableFiltersByParamInfoFromCategoriesProvider(
                    docH,
                    new CategoryNotTypeElementsFilterProvider(),
                    new EmptyFilter<Element>())
                    .Provide(
                        new List<BuiltInCategory>()
                        {
                            BuiltInCategory.OST_Parts,
                        });
            return resultFilters;
        }

        public static List<IFilterBy<
            Element, Parameter, object>> CollectFrameCltPanelsAvailableFilters(DocumentContainer docH, bool includeDistinctFilter)
        {
            // The base filter comes from SelectedPartDataProvider and is built with the same docH
            // and distinct flag as the provider that consumes it.
            var filter = SelectedPartDataProvider.ConstructSelectionFilter(docH, includeDistinctFilter);
            var resultFilters =
                new AvailableFiltersByParamInfoFromCategoriesProvider(
                    docH,
                    new CategoryNotTypeElementsFilterProvider(),
                    filter)
                    .Provide(
                        new List<BuiltInCategory>()
                        {
                            BuiltInCategory.OST_Parts,
                        });
            return resultFilters;
        }

        public static List<IFilterBy<
            Element, Parameter, object>> CollectFrameDetailsAvailableFilters(DocumentContainer docH)
        {
            var resultFilters =
                new AvailableFiltersByParamInfoFromCategoriesProvider(
                    docH,
                    new CategoryNotTypeElementsFilterProvider(),
                    ConstructWoodenDetailsFilter())
                    .Provide(
                        new List<BuiltInCategory>()
                        {
                            BuiltInCategory.OST_StructConnections,
                        });
            return resultFilters;
        }

        // the saved filter rows of a marking configuration over the available filters; rows with no filter chosen keep everything
        public static IFilter<Element> ConstructSavedRowsFilter(List<IFilterBy<Element, Parameter, object>> availableFilters, MarkingFilterRules rules)
        {
            // The view model is returned as the IFilter itself, so its three rows decide which
            // elements pass.
            var filtering = new FilteringBy3ViewModel<Element, Parameter, object>(availableFilters);
            var rows = new[] { filtering.Filter1, filtering.Filter2, filtering.Filter3 };
            // The loop stops at three rows or at the number of saved filters, whichever is
            // smaller. Null rules or a null Filters list count as zero, so no row is configured.
            // For example, five saved filters configure Filter1 to Filter3 and the last two are
            // ignored, while a single saved filter sets only Filter1.
            for (int i = 0; i < rows.Length && i < (rules?.Filters?.Count ?? 0); i++)
                PersitedFilterWithBooleanOperationManager<Element, Parameter>.SetValuesByConfig(rows[i], rules.Filters[i]);
            return filtering;
        }

        public static IFilter<Element> ConstructWoodenDetailsFilter()
        {
            ICompositionFilter<Element> singleFilters =
                new CompositeElementAndFilter<Element>();
            singleFilters.Filters.Add(new DistinctElementFilter());
            // Beyond distinctness, the AND composite receives the main structural connection
            // filters from the factory, limited to a material list that holds only Core.Material.
            singleFilters
                .Filters
                .AddRange(
                CncFramePreparationProviderFactory.ConstructMainStructuralConnectionsFilter(
                    new List<StructuralMaterialType> { Core.Material }));
            // The wrapping matches ConstructWallFilter, so both base filters have the same
            // two-level shape.
            MultiCompositeElementFilter filter =
                new MultiCompositeElementFilter();
            filter.Filters.Add(singleFilters);

            return filter;
        }
    }
}
