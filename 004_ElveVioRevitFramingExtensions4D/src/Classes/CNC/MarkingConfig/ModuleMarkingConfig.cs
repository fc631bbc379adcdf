namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// Module marking (tab ModuleMarkingConfigTab, shown on the plates / studs rules); MarkingConfigTreeWindowVM imports it statically.
	public class ModuleMarkingConfig
	{
	}
}
