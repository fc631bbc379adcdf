namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The side of a member a mark or position line is printed on: as offered in the screens (Left ... FromStudsSide),
	// as Hundegger reference sides (TopLeft ...), as BTLx sides (FenceSide ...), or projected from the cut / element position.
	public enum LayoutMarkingSideEnum
	{
		Left, Right, Inner, Outer, FromStudsSide,
		TopLeft, TopRight, BottomLeft, BottomRight,
		FenceSide, FenceSideOp, TopSide, TableSide,
		CutPositionProjectedToSide, ElementPositionProjectedToSide
	}
}
