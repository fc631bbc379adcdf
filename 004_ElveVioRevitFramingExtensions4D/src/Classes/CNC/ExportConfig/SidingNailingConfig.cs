using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// Nailing of a siding layer (tab SidingNailingConfigTab); LayerM keeps the one applied to a layer.
	public class SidingNailingConfig : UiGroupCaption
	{
	}
}
