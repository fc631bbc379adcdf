/*
 * Binds this tab to the main element's visibility settings, with the picture following only their
 * Openings flag.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: openings and holes of the main element.
	public class OpeningsTabProvider : SmartAssembliesTabProviderBase
	{
		public OpeningsTabProvider() : base("Openings", "Openings", "OpeningsSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.VisibilityMainElement;
			// This gives OpeningsOn or OpeningsOff.
			SetImage("Openings" + (settings.VisibilityMainElement.Openings ? "On" : "Off"));
		}
	}
}
