namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: equal spacings of the main element as one "EQ" chain.
	public class MeSlitOnEqualityTabProvider : SmartAssembliesTabProviderBase
	{
		public MeSlitOnEqualityTabProvider() : base("MeSplitOnEquality", "Split on Equality", "SplitOnEqualitySide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.MainElementSplitOnEquality;
			SetImage("SplitOnEquality" + OnOff(settings.MainElementSplitOnEquality));
		}
	}
}
