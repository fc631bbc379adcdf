namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The text of a member mark or position mark.
	public class TextNamingRule
	{
		public TextPositioningRule TextPositioningRule { get; set; } = new TextPositioningRule();
	}
}
