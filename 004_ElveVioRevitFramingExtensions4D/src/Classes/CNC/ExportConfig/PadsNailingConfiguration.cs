using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// The nailing line on top / bottom pads: moved sideways by SideOffset, shortened by StartOffset / EndOffset (feet).
	public class PadsNailingConfiguration : UiGroupCaption
	{
		public double SideOffset { get; set; }
		public double StartOffset { get; set; } = 0.1640419947;
		public double EndOffset { get; set; } = 0.1640419947;
	}
}
