namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: where the chains of hosted concrete details go.
	public class HmDimensioningRulesTabProvider : SmartAssembliesTabProviderBase
	{
		public HmDimensioningRulesTabProvider() : base("HmDimensioningRules", "Dimensioning Rules", "DimensioningRulesSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings;
			SetImage("HmDimensioningRules" + Rule(settings));
		}
	}
}
