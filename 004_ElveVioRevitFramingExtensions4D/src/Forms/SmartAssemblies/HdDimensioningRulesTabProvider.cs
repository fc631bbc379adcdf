namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: where the chains of hosted steel details go.
	public class HdDimensioningRulesTabProvider : SmartAssembliesTabProviderBase
	{
		public HdDimensioningRulesTabProvider() : base("HdDimensioningRules", "Dimensioning Rules", "DimensioningRulesSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings;
			SetImage("HdDimensioningRules" + Rule(settings));
		}
	}
}
