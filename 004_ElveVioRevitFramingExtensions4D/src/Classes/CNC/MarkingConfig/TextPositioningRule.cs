namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// How a mark text is placed and sized (lengths in feet). The *Btl values are BtlMarkingYesNo / ...VerticalPosition / ...HorizontalPosition.
	public class TextPositioningRule
	{
		public TextPositioningType TextPlacement { get; set; }
		public double TextPositionOffset { get; set; } = 0.3280839895;
		public FontSizeEnumerationType TextFontSize { get; set; } = FontSizeEnumerationType.Medium;
		public double HeightOfText { get; set; } = 0.0656167979002625;
		public double TextCrossMeasOffset { get; set; }
		public int TextYesNoBtl { get; set; } = 1;
		public int VerticalPositionBtl { get; set; } = 1;
		public int HorizontalPositionBtl { get; set; }
	}
}
