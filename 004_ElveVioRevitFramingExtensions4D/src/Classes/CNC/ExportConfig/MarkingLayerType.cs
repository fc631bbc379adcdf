namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// The nailer layers whose positions are marked.
	public enum MarkingLayerType
	{
		VerticalNailers_Nr1 = 1,
		HorizontalNailers_Nr2 = 2,
	}
}
