namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>What the side of a BTLx mark text is taken from: the member's own position or the frame (host).</summary>
    public enum MarkingOrientationType { Element, Host }
}
