namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing
{
    // The distances of a CNC nailing configuration (CurrentCncNailingConfiguration.GetOffset).
    public enum NailingLineOffsetType
    {
        FromStandWidth, FromBottomForRidgesFrame, FromMargin, FromCorner, FromLeftEdge, FromTopEdge, TorturadaVertical, TorturadaHorizontal,
        DistanceTransverseBacking, // shortest nailing line
        DistanceEdgeOfPart, CornerStapleByLongerSideOffset,
        DistanceEdgeSideAndMiddle, // line from a vertical sheet edge over a member
        DistanceEdgeBottomAndTop, // line from a horizontal sheet edge over a member; first/last nail from the line's ends
        NailingSpacingInterior // nail spacing along a line
    }
}
