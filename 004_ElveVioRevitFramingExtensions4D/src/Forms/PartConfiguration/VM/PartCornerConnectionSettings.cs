namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// Parts (single layer) at a wall corner: the outer and the inner side of the corner.
	public class PartCornerConnectionSettings
	{
		public PartConnectionSettings OuterCorner { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings InnerCorner { get; set; } = new PartConnectionSettings();

		public void InitDisplayAttributes()
		{
			CornerConnectionSettings.Init(OuterCorner, "globalCaptionOuterCorner", "1");
			CornerConnectionSettings.Init(InnerCorner, "globalCaptionInnerInnerCorner", "2");
		}
	}
}
