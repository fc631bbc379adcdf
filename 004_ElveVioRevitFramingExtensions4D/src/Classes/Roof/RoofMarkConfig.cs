namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof
{
    // Marking part of a roof configuration.
    public class RoofMarkConfig
    {
        public RoofMarks Marks { get; set; } = new RoofMarks();
    }
}
