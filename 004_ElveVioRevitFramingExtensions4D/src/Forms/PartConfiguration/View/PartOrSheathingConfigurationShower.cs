/*
 * Opens one configuration for editing and saves it through the repository only when the dialog
 * ends with OK.
 */
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Repository.Configuration;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PartConfiguration;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
	public static class PartOrSheathingConfigurationShower
	{
		// Opens the default (else the first) saved part or sheathing configuration in the tree window and saves it on OK.
		public static bool ShowForm<T>(Document doc, string title) where T : class, IXmlConfiguration, IXmlConfigurationWithPersistance<T>, new()
		{
			// FilllConfigurationsDataAfterReadFromDisk reads the division profiles from
			// GLOBAL_SETTINGS.DocumentStatic, so it is set before the repository is built.
			GLOBAL_SETTINGS.DocumentStatic = doc;
			var repository = new PartOrSheathingConfigurationVmRepository<T>();
			// First() throws InvalidOperationException when no default exists and no configuration
			// is saved.
			T config = (repository.GetDefaultConfig(false) ?? repository.Configurations.First()).Item;
			// The window edits config itself, so after Cancel the in-memory object may already be
			// changed, but nothing is saved.
			var viewModel = new PartOrSheathingConfigurationTreeWindowVM<T>(config) { RDOC = new WPF_DOC_HACk { ProjectDocument = doc } };
			if (!ConfigurationWindowShower.ShowDialog(viewModel, title + " - " + config.ConfigurationName))
				return false;
			return repository.SaveConfigurationWithInstanceLogic(config);
		}
	}
}
