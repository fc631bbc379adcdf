namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
	// Advanced CNC settings of the main frame layer.
	public class MainFrameConfiguration
	{
		public PadsNailingConfiguration PadsNailingSettings { get; set; } = new PadsNailingConfiguration();
	}
}
