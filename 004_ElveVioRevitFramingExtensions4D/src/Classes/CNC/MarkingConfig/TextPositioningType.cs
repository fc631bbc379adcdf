namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Where a mark text is placed along the member.
	public enum TextPositioningType
	{
		ByCenter, MiddleOfElement, NearBoundingLeft, NearBoundingRight
	}
}
