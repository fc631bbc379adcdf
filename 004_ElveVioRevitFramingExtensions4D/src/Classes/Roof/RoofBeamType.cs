namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof
{
    // Kinds of roof framing members.
    public enum RoofBeamType
    {
        Rafter, Girder, Hip, Valley, Sleeper
    }
}
