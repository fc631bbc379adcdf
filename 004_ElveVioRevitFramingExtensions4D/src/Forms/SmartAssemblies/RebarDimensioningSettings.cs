/*
 * Five independent rebar options, each its own DimensioningOption instance, so tabs can edit them
 * separately.
 */
namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// Which rebars are dimensioned in an assembly view, and how.
	public class RebarDimensioningSettings
	{
		/// <summary>
		/// Only this option is switched on here; the other four keep whatever DimensioningOption's
		/// constructor sets.
		/// </summary>
		public DimensioningOption ParallelToViewPlane { get; set; } = new DimensioningOption { IsEnabled = true };
		public DimensioningOption PerpendicularToViewPlane { get; set; } = new DimensioningOption();
		public DimensioningOption ParallelBarSetsInView { get; set; } = new DimensioningOption();
		public DimensioningOption SingleBarInView { get; set; } = new DimensioningOption();
		public DimensioningOption CommonDimensioningInView { get; set; } = new DimensioningOption();
	}
}
