using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// Marks given to the sheets (parts) of one layer: prefix and first number.
	public class SheatingMark : UiGroupCaption
	{
		public string Prefix { get; set; } = "";
		public int StartNumber { get; set; } = 1;
	}
}
