namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    // An end (side) segment of a frame's outer profile (the nogging profile lists them; no member is read yet).
    public class EndFrameSegment
    {
    }
}
