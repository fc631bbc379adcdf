namespace ElveVio.CncWood
{
    /// <summary>The direction sheet outlines are written in (BTLx).</summary>
    public enum OutlineDir { Clockwise, Counterclockwise }
}
