/*
 * Binds this tab to the rebar split-on-equality option.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: equal rebar spacings.
	public class RebarSplitOnEqualityTabProvider : SmartAssembliesTabProviderBase
	{
		public RebarSplitOnEqualityTabProvider() : base("RebarSplitOnEquality", "Split on Equality", "SplitOnEqualitySide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.RebarsSplitOnEquality;
			// The picture is RebarSplitOnEqualityOn or RebarSplitOnEqualityOff, which is the tag
			// plus the state.
			SetImage("RebarSplitOnEquality" + OnOff(settings.RebarsSplitOnEquality));
		}
	}
}
