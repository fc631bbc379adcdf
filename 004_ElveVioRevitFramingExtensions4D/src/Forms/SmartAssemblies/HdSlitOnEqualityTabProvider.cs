/*
 * Points the tab's Data and main picture at the hosted-steel split-on-equality option.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: equal spacings of hosted steel details.
	public class HdSlitOnEqualityTabProvider : SmartAssembliesTabProviderBase
	{
		public HdSlitOnEqualityTabProvider() : base("HdSplitOnEquality", "Split on Equality", "SplitOnEqualitySide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.HostedSteelSplitOnEquality;
			// The picture becomes HdSplitOnEqualityOn or HdSplitOnEqualityOff, following the
			// option's IsEnabled.
			SetImage("HdSplitOnEquality" + OnOff(settings.HostedSteelSplitOnEquality));
		}
	}
}
