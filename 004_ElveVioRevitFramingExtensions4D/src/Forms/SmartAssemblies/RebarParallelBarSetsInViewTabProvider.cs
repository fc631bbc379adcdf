/*
 * Binds this tab to the parallel-bar-sets rebar option and switches its picture with it.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: rebar sets parallel to the view.
	public class RebarParallelBarSetsInViewTabProvider : SmartAssembliesTabProviderBase
	{
		public RebarParallelBarSetsInViewTabProvider() : base("RebarParallelBarSetsInView", "Parallel Bar Sets in View", "RebarSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.RebarSettings.ParallelBarSetsInView;
			// The picture prefix RebarParallelBarSets is shorter than the tag, giving
			// RebarParallelBarSetsOn or RebarParallelBarSetsOff.
			SetImage("RebarParallelBarSets" + OnOff(settings.RebarSettings.ParallelBarSetsInView));
		}
	}
}
