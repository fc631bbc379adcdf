/*
 * Binds this tab to the whole settings object; its picture follows the positioning rule.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: the dimensioning of the whole assembly.
	public class SmartDimensioningTabProvider : SmartAssembliesTabProviderBase
	{
		public SmartDimensioningTabProvider() : base("SmartDimensioning", "Smart Dimensions", "SmartDimensioningSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings;
			// This gives SmartDimensioningTL for TopOrLeft and SmartDimensioningNS otherwise.
			SetImage("SmartDimensioning" + Rule(settings));
		}
	}
}
