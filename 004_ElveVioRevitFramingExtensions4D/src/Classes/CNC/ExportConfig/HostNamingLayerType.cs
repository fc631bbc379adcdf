namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// The layer of a frame an element id name is chosen for; the Layer* names are the same values under the names HelperUtils uses.
	public enum HostNamingLayerType
	{
		MainFrame, SecondaryFrame, VerticalNailer, HorizontalNailer, Siding, VerticalSiding, HorizontalSiding, Sheeting, Membrane, NailersMarking, Panel,
		LayerMainFrame = MainFrame, LayerSecondaryFrame = SecondaryFrame, LayerVerticalNailer = VerticalNailer, LayerHorizontalNailer = HorizontalNailer,
		LayerSheathing = Sheeting, LayerSiding = Siding, LayerMembrane = Membrane
	}
}
