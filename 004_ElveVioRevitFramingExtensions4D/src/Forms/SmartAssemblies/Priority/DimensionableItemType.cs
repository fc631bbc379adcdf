namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
	// What a dimension chain of an assembly view can measure; their order in the priority list is the order of the chains.
	public enum DimensionableItemType
	{
		TotalDimenison,
		Openings,
		ClosedLoopHoles,
		CutOpeningByDepth,
		CutOpeningNonStandart,
		CutHole,
		HostedElements,
		HostedSteelElements,
		HostedMasses,
		Rebar
	}
}
