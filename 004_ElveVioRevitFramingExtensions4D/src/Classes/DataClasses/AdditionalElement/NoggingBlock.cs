namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement
{
    // Settings of one block of noggings (no member is read yet).
    public class NoggingBlock
    {
    }
}
