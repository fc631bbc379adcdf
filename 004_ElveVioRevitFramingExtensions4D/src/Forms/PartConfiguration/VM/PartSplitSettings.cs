using ElveVio.SplitExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// The split strategy of a part configuration ("Special Layout" tab).
	public class PartSplitSettings
	{
		public SplitSettings SplitS { get; set; }
	}
}
