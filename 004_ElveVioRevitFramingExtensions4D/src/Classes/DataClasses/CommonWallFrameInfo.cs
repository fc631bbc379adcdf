namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    // Settings shared by the frames of a host.
    public class CommonWallFrameInfo
    {
        public ToolsSettings ToolsSettings { get; set; } = new ToolsSettings();
    }
}
