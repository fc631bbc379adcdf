namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
	// Sheathing (parts) at a wall end that is joined to nothing: at the start and at the end, per sheathing side.
	public class FreeEndConnectionSettings
	{
		// parts (single layer): start of the wall
		public PartConnectionSettings StartEndConnectionSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings StartEndConnectionInnerSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings StartEndConnectionOuterSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings FreeEndConnectionSheatingSettings { get; set; } = new PartConnectionSettings();
		public PartConnectionSettings FreeEndEndConnectionSheatingSettings { get; set; } = new PartConnectionSettings();

		public void InitDisplayAttributes()
		{
			CornerConnectionSettings.Init(StartEndConnectionSheatingSettings, "globalCaptionStartEndConnection", "1");
			CornerConnectionSettings.Init(StartEndConnectionInnerSheatingSettings, "globalCaptionStartEndConnectionInnerSheathing", "1");
			CornerConnectionSettings.Init(StartEndConnectionOuterSheatingSettings, "globalCaptionStartEndConnectionOuterSheathing", "2");
			CornerConnectionSettings.Init(FreeEndConnectionSheatingSettings, "globalCaptionFreeEndStart", "3");
			CornerConnectionSettings.Init(FreeEndEndConnectionSheatingSettings, "globalCaptionFreeEndEnd", "4");
		}
	}
}
