namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Font size of a mark text; written by name as the Hundegger text attribute FontSize.
	public enum FontSizeEnumerationType
	{
		Small, Medium, Large
	}
}
