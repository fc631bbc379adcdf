/*
 * Revit command that opens the part split configuration window for the active document, titled
 * with the localized command name. It reports Succeeded when the window returns true and Cancelled
 * otherwise; with Manual transaction mode, any model change must open its own transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
	// Opens the saved part (paneling) split configuration in its tree window; OK saves it.
	[Transaction(TransactionMode.Manual)]
	public class PartConfigurationCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return PartOrSheathingConfigurationShower.ShowForm<PartConfigurationVM>(commandData.Application.ActiveUIDocument.Document, Ac.Mui.Localization.GetString("commandPartConfiguration")) ? Result.Succeeded : Result.Cancelled;
		}
	}
}
