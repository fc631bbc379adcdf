namespace ElveVio.Revit.FramingExtensions4D
{
    // Kind of host the framing tools work on. WallFrame / FloorFrame are the names the configuration tree uses for the same kinds.
    public enum FrameHostType
    {
        Wall, Floor, Roof, Rafter,
        WallFrame = Wall, FloorFrame = Floor
    }
}
