/*
 * Creates a fresh default girder configuration on each call: named "Default", with no type name,
 * zero offset and the girder mark prefix "G".
 */
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Config
{
    // The default girder configuration: the document's girder type, on the datum, marked "G1", "G2", ...
    public class GirderDefaultInsertionConfigurationProvider : IProvider<GirderInsertionConfig>
    {
        private DocumentContainer _docH;

        public GirderDefaultInsertionConfigurationProvider(DocumentContainer docH)
        {
            _docH = docH;
        }

        public GirderInsertionConfig Provide()
        {
            var config = new GirderInsertionConfig { Name = "Default" };
            // Only the girder prefix is set; other mark settings keep RoofMarkConfig's defaults.
            config.MarkConfig.Marks.Prefixes[RoofBeamType.Girder] = "G";
            return config;
        }
    }
}
