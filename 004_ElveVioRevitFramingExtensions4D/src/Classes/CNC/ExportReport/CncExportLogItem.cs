using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
	// One line of the export report: a member of a frame and why it is not exported.
	public class CncExportLogItem
	{
		public CncExportLogItem(Element host, Element element)
		{
			Host = host;
			Element = element;
		}

		public Element Host { get; }
		public Element Element { get; }
		public string Message { get; set; }

		public override string ToString()
		{
			return $"{Host?.Name} [{Host?.Id.IntegerValue}] / {Element?.Name} [{Element?.Id.IntegerValue}]: {Message}";
		}
	}
}
