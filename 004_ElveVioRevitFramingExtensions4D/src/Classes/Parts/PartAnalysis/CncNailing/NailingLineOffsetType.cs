namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing
{
    // The distances of a CNC nailing configuration (CurrentCncNailingConfiguration.GetOffset).
    public enum NailingLineOffsetType
    {
        FromStandWidth, FromBottomForRidgesFrame, FromMargin, FromCorner, FromLeftEdge, FromTopEdge, TorturadaVertical, TorturadaHorizontal,
        DistanceTransverseBacking, // shortest nailing line
        DistanceEdgeOfPart, // line from a sheet edge where sheets meet; ends of non-vertical lines
        CornerStapleByLongerSideOffset, // ends of vertical lines
        DistanceEdgeSideAndMiddle, // line from a vertical edge of the host's outline over a member
        DistanceEdgeBottomAndTop, // line from a non-vertical edge of the host's outline over a member
        NailingSpacingInterior // nail spacing along a line
    }
}
