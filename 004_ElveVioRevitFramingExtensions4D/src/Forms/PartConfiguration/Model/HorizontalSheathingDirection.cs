namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model
{
	// The end a horizontal sheathing row is placed (and a part is split) from.
	public enum HorizontalSheathingDirection
	{
		LeftToRight,
		RightToLeft
	}
}
