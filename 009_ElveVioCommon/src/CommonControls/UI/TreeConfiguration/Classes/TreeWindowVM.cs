using System.Collections.ObjectModel;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes
{
	// View model of the tree window (ElveVio.CommonControls.Views.TreeWindowView): nodes on the left, the selected node's tabs on the right.
	public class TreeWindowVM : BindableBase
	{
		public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();
	}
}
