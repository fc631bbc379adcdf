namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// A side of the main element that gets an assembly view.
	public enum ViewSide
	{
		Front,
		Side,
		Back
	}
}
