/*
 * Tags a part's profile edges by loop kind; inner loops are given SideEdge.
 */
namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public enum PartEdgePosition
    {
        SideEdge, Front
    }
}
