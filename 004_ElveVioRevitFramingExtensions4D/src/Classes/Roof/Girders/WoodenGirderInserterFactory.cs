/*
 * Builds a GirderInserterUpdater from a UIApplication. It creates one DocumentContainer and passes
 * it to every collaborator. It composes an insertion data provider from ordered sub-providers and
 * a parameter setter. It then assigns the info and schema providers that the updater reads when
 * saving. Construct returns null if any step throws. A second builder composes the data provider
 * from a selection-based configuration and a girder symbol provider; the stored caption is used
 * only there.
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Repository.Data.Factory.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.ConfigsSelection;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Boundary;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.GirderHostRoof;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Parameters;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.SideBeams;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Setters;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.RafterSymbolProviderByCinfig;
using ElveVio.ElementUtils;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders
{
    public class WoodenGirderInserterFactory : IFactory<GirderInserterUpdater, UIApplication>
    {
        /// <summary>
        /// Read only in ConstructInsertionDataProviderWithDefaultConfigUI, where it is passed to
        /// the configuration selection provider.
        /// </summary>
        private string _caption;

        public WoodenGirderInserterFactory(string caption)
        {
            _caption = caption;
        }

        public GirderInserterUpdater Construct(UIApplication uiApp)
        {
            try
            {
                // Shared container, so the providers, the setter and the updater all act on the
                // same document.
                DocumentContainer docH = new DocumentContainer(uiApp);
                var insertionDataProvider = ConstructInsertionDataProvider(docH);
                // The setter gets its own provider of parameter values for the inserted girder,
                // built on the same container.
                var girderParametersSetter = new GirderParametersSetter(docH,  new ParametersWithValuesForInsertedGirderProvider(docH));
                GirderInserterUpdater girderInserter = new GirderInserterUpdater(docH, insertionDataProvider, girderParametersSetter);

                // Assigned through properties after construction; GirderInserterUpdater reads both
                // only at its save step.
                girderInserter.GirderInsertionInfoProvider = new GirderInsertionInfoFromDataProvider();
                girderInserter.GirderPersistanceSchemaProvider = new GirderPersistanceSchemaProvider();
                return girderInserter;
            }
            catch { }
            // Callers receive null when any construction step failed.
            return null;
        }

        private GirderInsertionDataProvider ConstructInsertionDataProvider(DocumentContainer docH)
        {
            // The sub-providers are passed positionally in this order: default configuration, side
            // beams, host roof (wrapping a side-beam host roof provider), plane datum, correction,
            // ridge boundary and data by configuration.
            var provider = new GirderInsertionDataProvider(docH, 
                new GirderDefaultInsertionConfigurationProvider(docH),
                new GirderSideBeamsProvider(docH),
                new GirderHostRoofProvider(docH, 
                    new SideBeamHostRoofProvider(docH)),
                new GirderPlaneDatumProvider(docH),
                new FromToBeamCorectionProvider(docH),
                new RidgeBoundaryProvider(docH),
                new GirderInsertionDataByConfigProvider(docH)
                );

            return provider;
        }

        private GirderInsertionDataWithDefaultConfigUIProvider ConstructInsertionDataProviderWithDefaultConfigUI(DocumentContainer docH)
        {
            // Differs from the builder above by taking its configuration from a selection provider
            // given the caption, and by adding a rafter symbol provider for the Girder beam type.
            var provider = new GirderInsertionDataWithDefaultConfigUIProvider(docH,
               
                 new RafterInsertionConfigBySelectionProvider(docH, _caption, null),
                new RafterSymbolProvider(docH, RoofBeamType.Girder),
                new GirderSideBeamsProvider(docH),
                new GirderHostRoofProvider(docH,
                    new SideBeamHostRoofProvider(docH)), 
                new GirderPlaneDatumProvider(docH),
                new FromToBeamCorectionProvider(docH),
                new RidgeBoundaryProvider(docH),
                new GirderInsertionDataByConfigProvider(docH)
                );

            return provider;
        }
    }
}
