/*
 * Binds this tab to the whole rebar settings; its picture reflects the parallel and perpendicular
 * options together.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Tab: rebars parallel and perpendicular to the view plane.
	public class RebarParallelAndPerpendicularTabProvider : SmartAssembliesTabProviderBase
	{
		public RebarParallelAndPerpendicularTabProvider() : base("RebarParallelAndPerpendicular", "Parallel and Perpendicular", "RebarSide")
		{
		}

		public override void RefreshTabImages(SmartAssembliesSettingsVM settings)
		{
			Data = settings.RebarSettings;
			// P is added for parallel, then N for perpendicular: both on gives
			// RebarParallelAndPerpendicularPN, and neither gives the bare name.
			SetImage("RebarParallelAndPerpendicular" + (settings.RebarSettings.ParallelToViewPlane.IsEnabled ? "P" : "") + (settings.RebarSettings.PerpendicularToViewPlane.IsEnabled ? "N" : ""));
		}
	}
}
