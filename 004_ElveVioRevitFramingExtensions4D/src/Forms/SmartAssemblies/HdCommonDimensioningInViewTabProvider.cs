/*
 * A smart-assemblies settings tab that edits what is dimensioned on hosted steel details and picks
 * its picture from those settings.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: what is dimensioned on hosted steel details.
	public class HdCommonDimensioningInViewTabProvider : SmartAssembliesTabProviderBase
	{
		public HdCommonDimensioningInViewTabProvider() : base("HdCommonDimensioningInView", "Common Dimensioning in View", "CommonDimensioningSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			// Data is the same object the settings hold, so the tab's editor changes
			// VisibilitySteelDetails directly.
			Data = settings.VisibilitySteelDetails;
			// The image name is "HdCommonDimensioning" followed by Flags' result for the current
			// steel-detail settings.
			SetImage("HdCommonDimensioning" + Flags(settings.VisibilitySteelDetails));
		}
	}
}
