namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The element groups of the marking configuration. The selection screen names them GeneralElements / Details / Frame and
	// EditFrame / EditFrameDetails / EditFramePart, the tree window StructuralFraming / StructuralFramingDetails / HostFrame / Parts:
	// the same values under both names.
	public enum MarkingUiCategory
	{
		StructuralFraming, StructuralFramingDetails, HostFrame, Parts,
		GeneralElements = StructuralFraming, EditFrame = StructuralFraming, StandardStructuralMember = StructuralFraming,
		Details = StructuralFramingDetails, EditFrameDetails = StructuralFramingDetails,
		Frame = HostFrame, EditFramePart = Parts
	}
}
