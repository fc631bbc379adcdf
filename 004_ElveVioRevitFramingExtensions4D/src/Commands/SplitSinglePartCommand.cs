using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.SpliSinglePart;

namespace ElveVio.Revit.FramingExtensions4D.Commands
{
	// Opens the modeless split-single-part window (unless it is open already).
	[Transaction(TransactionMode.Manual)]
	public class SplitSinglePartCommand : IExternalCommand
	{
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			return new SplitSingleVM().ShowSpliPartForm() ? Result.Succeeded : Result.Cancelled;
		}
	}
}
