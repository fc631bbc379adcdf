using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Forms
{
	// The Revit document a configuration window works on, handed to its view model.
	public class WPF_DOC_HACk
	{
		public Document ProjectDocument { get; set; }
	}
}
