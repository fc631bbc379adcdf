/*
 * Binds this tab to the concrete-details visibility flags and names its picture after them.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: what is dimensioned on hosted concrete details.
	public class HmCommonDimensioningInViewTabProvider : SmartAssembliesTabProviderBase
	{
		public HmCommonDimensioningInViewTabProvider() : base("HmCommonDimensioningInView", "Common Dimensioning in View", "CommonDimensioningSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.VisibilityConcreteDetails;
			// With only openings and holes enabled this gives HmCommonDimensioningOH; with none it
			// gives the bare HmCommonDimensioning.
			SetImage("HmCommonDimensioning" + Flags(settings.VisibilityConcreteDetails));
		}
	}
}
