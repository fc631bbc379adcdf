namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Profile
{
    // A top or bottom segment of a frame's outer profile (the nogging profile lists them; no member is read yet).
    public class ProfileSegment
    {
    }
}
