/*
 * Binds this tab to the single-bar rebar option and switches its picture with it.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: single rebars in the view.
	public class RebarSingleBarInViewTabProvider : SmartAssembliesTabProviderBase
	{
		public RebarSingleBarInViewTabProvider() : base("RebarSingleBarInView", "Single Bar in View", "RebarSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.RebarSettings.SingleBarInView;
			// The picture prefix RebarSingleBar differs from the tag; the result is
			// RebarSingleBarOn or RebarSingleBarOff.
			SetImage("RebarSingleBar" + OnOff(settings.RebarSettings.SingleBarInView));
		}
	}
}
