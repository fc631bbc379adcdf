/*
 * Binds this tab to the main element's visibility settings, with the picture following only their
 * StandartCuts flag.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: standard cuts of the main element.
	public class StandartCutsTabProvider : SmartAssembliesTabProviderBase
	{
		public StandartCutsTabProvider() : base("StandartCuts", "Standard Cuts", "StandartCutsSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.VisibilityMainElement;
			// This gives StandartCutsOn or StandartCutsOff.
			SetImage("StandartCuts" + (settings.VisibilityMainElement.StandartCuts ? "On" : "Off"));
		}
	}
}
