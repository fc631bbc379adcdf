/*
 * Revit command that loads the smart assemblies settings, edits them in a tree window bound to the
 * active project document, and saves them only when the dialog is confirmed.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Forms;
using ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
	// Opens the saved smart assemblies settings in their tree window; OK saves them.
	[Transaction(TransactionMode.Manual)]
	public class SmartAssembliesSettingsCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			SmartAssembliesSettingsVM settings = SmartAssembliesSettingsVM.Load();
			// The window reaches the project document through RDOC, set here before it is shown.
			var viewModel = new SmartAssembliesTreeWindowVM(settings) { RDOC = new WPF_DOC_HACk { ProjectDocument = commandData.Application.ActiveUIDocument.Document } };
			// Cancelling returns before Save, so edits made in the window are not written.
			if (!ConfigurationWindowShower.ShowDialog(viewModel, Ac.Mui.Localization.GetString("commandSmartAssembliesSettings")))
				return Result.Cancelled;
			settings.Save();
			return Result.Succeeded;
		}
	}
}
