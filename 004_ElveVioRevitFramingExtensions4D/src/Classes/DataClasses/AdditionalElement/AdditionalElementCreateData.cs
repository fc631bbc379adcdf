namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    // Settings of an additional (horizontal) element of a frame.
    public class AdditionalElementCreateData
    {
        public NoggingSettings NoggingSettings { get; set; } = new NoggingSettings();
    }
}
