namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // Corner: the edge lies on the host's outline; PartEdge: any other edge of a part.
    public enum PartEdgeType
    {
        PartEdge, Corner
    }
}
