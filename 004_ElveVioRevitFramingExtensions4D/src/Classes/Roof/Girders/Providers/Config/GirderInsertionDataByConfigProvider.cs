/*
 * Turns a configuration into initial insertion data made of the configuration itself, its offset
 * and a girder type.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.RafterSymbolProviderByCinfig;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Config
{
    // The configuration's girder type and offset.
    public class GirderInsertionDataByConfigProvider : IValueProvider<GirderInsertionConfig, GirderInsertionData>
    {
        private DocumentContainer _docH;

        public GirderInsertionDataByConfigProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public GirderInsertionData Provide(GirderInsertionConfig config)
        {
            // Looks the type up by exact name among all family types of the document, and the
            // first match wins; an empty name skips the search.
            var symbol = string.IsNullOrEmpty(config.GirderSymbolName) ? null
                : new FilteredElementCollector(_docH.Doc).OfClass(typeof(FamilySymbol)).FirstOrDefault(s => s.Name == config.GirderSymbolName);
            return new GirderInsertionData
            {
                Config = config,
                Offset = config.Offset,
                GirderSymbol = symbol ?? new RafterSymbolProvider(_docH, RoofBeamType.Girder).Provide()
            };
        }
    }
}
