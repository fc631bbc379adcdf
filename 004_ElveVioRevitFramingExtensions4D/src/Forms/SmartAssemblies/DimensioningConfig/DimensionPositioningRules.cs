namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
	// Where dimension chains are put: above or left of the element, or wherever they fit.
	public enum DimensionPositioningRules
	{
		TopOrLeft,
		NoRule
	}
}
