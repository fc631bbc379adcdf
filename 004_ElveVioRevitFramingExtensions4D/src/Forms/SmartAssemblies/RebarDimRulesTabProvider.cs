namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: one common chain for the rebars of a view.
	public class RebarDimRulesTabProvider : SmartAssembliesTabProviderBase
	{
		public RebarDimRulesTabProvider() : base("RebarDimRules", "Dimensioning Rules", "DimensioningRulesSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.RebarSettings.CommonDimensioningInView;
			SetImage("RebarDimRules" + OnOff(settings.RebarSettings.CommonDimensioningInView));
		}
	}
}
