using System.Linq;
using ElveVio.Revit.WPFStyles.ObservableCollections;

namespace ElveVio.Revit.FramingExtensions4D.Forms.SmartAssemblies
{
	// The sides of the main element that are dimensioned, in their order.
	public class ViewSidesPriorities
	{
		public ObservableCollectionEx<ViewSidePriority> Priorities { get; set; } = new ObservableCollectionEx<ViewSidePriority>();

		public bool Front() => IsEnabled(ViewSide.Front);
		public bool Side() => IsEnabled(ViewSide.Side);
		public bool Back() => IsEnabled(ViewSide.Back);

		private bool IsEnabled(ViewSide side)
		{
			return Priorities.Any(x => x.Side == side && x.IsEnabled);
		}
	}
}
