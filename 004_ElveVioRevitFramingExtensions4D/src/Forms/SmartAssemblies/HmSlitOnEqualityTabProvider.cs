/*
 * Points the tab's Data and main picture at the hosted-concrete split-on-equality option.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: equal spacings of hosted concrete details.
	public class HmSlitOnEqualityTabProvider : SmartAssembliesTabProviderBase
	{
		public HmSlitOnEqualityTabProvider() : base("HmSplitOnEquality", "Split on Equality", "SplitOnEqualitySide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.HostedConcreteSplitOnEquality;
			// The picture becomes HmSplitOnEqualityOn or HmSplitOnEqualityOff, following the
			// option's IsEnabled.
			SetImage("HmSplitOnEquality" + OnOff(settings.HostedConcreteSplitOnEquality));
		}
	}
}
