/*
 * Revit command that opens the sheathing split configuration window for the active document under
 * its localized title. A true result from the window maps to Succeeded and anything else to
 * Cancelled; Manual transaction mode means no transaction is opened for it.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
	// Opens the saved sheathing split configuration in its tree window; OK saves it.
	[Transaction(TransactionMode.Manual)]
	public class SheathingConfigurationCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return PartOrSheathingConfigurationShower.ShowForm<SheathingConfigurationVM>(commandData.Application.ActiveUIDocument.Document, Ac.Mui.Localization.GetString("commandSheathingConfiguration")) ? Result.Succeeded : Result.Cancelled;
		}
	}
}
