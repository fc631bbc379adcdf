using ElveVio.CommonControls.Filtering.Implementations.Persistance;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Cache.GlobalCache
{
	// Framing data kept between commands (GLOBAL_SETTINGS.GlobalBeamsCache).
	public class GlobalBeamsCache
	{
		// the framing types filter used last; configurations read later check their types against it
		public TypesFilter LastSeenTypesFilter { get; set; }
	}
}
