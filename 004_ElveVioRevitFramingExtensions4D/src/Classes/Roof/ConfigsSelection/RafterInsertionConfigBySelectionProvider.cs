/*
 * Wraps another configuration provider with a yes/no confirmation. The configuration is shown by
 * name in a Revit task dialog, and only a Yes answer passes it on.
 */
using Autodesk.Revit.UI;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Models;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Providers.Config;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.ConfigsSelection
{
    // Asks the user (dialog titled with the caption) to insert with the configuration; null when declined.
    public class RafterInsertionConfigBySelectionProvider : IProvider<GirderInsertionConfig>
    {
        private DocumentContainer _docH;
        private string _caption;
        private IProvider<GirderInsertionConfig> _configProvider;

        // configProvider: where the configuration comes from; null = the default configuration
        public RafterInsertionConfigBySelectionProvider(DocumentContainer docH, string caption, IProvider<GirderInsertionConfig> configProvider)
        {
            _docH = docH;
            _caption = caption;
            // Without a provider, the default girder configuration is used.
            _configProvider = configProvider ?? new GirderDefaultInsertionConfigurationProvider(docH);
        }

        public GirderInsertionConfig Provide()
        {
            var config = _configProvider.Provide();
            // With no configuration, no dialog is shown and null is returned; No, or closing the
            // dialog, also gives null.
            return config != null && TaskDialog.Show(_caption, $"Insert with the configuration \"{config.Name}\"?",
                TaskDialogCommonButtons.Yes | TaskDialogCommonButtons.No) == TaskDialogResult.Yes ? config : null;
        }
    }
}
