/*
 * Runs the same girder insertion steps as its base class and differs only in the initial girder
 * type, which a separate symbol provider supplies after the configuration has been applied.
 */
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers
{
    // As GirderInsertionDataProvider, with the configuration chosen by the user and the type from the symbol provider.
    public class GirderInsertionDataWithDefaultConfigUIProvider : GirderInsertionDataProvider
    {
        /// <summary>
        /// Asked once per insertion, inside DataByConfig.
        /// </summary>
        private IProvider<FamilySymbol> _symbolProvider;

        public GirderInsertionDataWithDefaultConfigUIProvider(DocumentContainer docH, IProvider<GirderInsertionConfig> configProvider, IProvider<FamilySymbol> symbolProvider,
            IProvider<GirderSideBeams> sideBeamsProvider, IValueProvider<GirderSideBeams, Element> hostRoofProvider, IValueProvider<GirderSideBeams, Plane> planeDatumProvider,
            FromToBeamCorectionProvider fromToCorrectionProvider, IValueProvider<GirderSideBeams, double> ridgeBoundaryProvider,
            IValueProvider<GirderInsertionConfig, GirderInsertionData> dataByConfigProvider)
            : base(docH, configProvider, sideBeamsProvider, hostRoofProvider, planeDatumProvider, fromToCorrectionProvider, ridgeBoundaryProvider, dataByConfigProvider)
        {
            _symbolProvider = symbolProvider;
        }

        protected override GirderInsertionData DataByConfig(GirderInsertionConfig config)
        {
            var data = base.DataByConfig(config);
            // A type from the symbol provider replaces the configured one, and null keeps the
            // configured or default type; stored info of an existing girder still overrides this
            // later in the base class.
            data.GirderSymbol = _symbolProvider.Provide() ?? data.GirderSymbol;
            return data;
        }
    }
}
