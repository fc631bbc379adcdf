namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// Where trimmed sheathing curves lie: outline sides, holes touching a side, inner openings, round holes, edges between parts.
	public enum TrimCategoryEnum
	{
		Bottom, Top, Left, Right, InnerSideLoop, InnerLoop, RoundLoop, InternalPartCurves
	}
}
