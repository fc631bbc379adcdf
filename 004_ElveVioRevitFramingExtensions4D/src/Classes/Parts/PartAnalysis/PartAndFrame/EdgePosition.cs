namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // The side of a part's profile an edge bounds, or a centre line of the part.
    public enum EdgePosition
    {
        Left, Right, Top, Bottom, Center
    }
}
