using System.ComponentModel;

namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
	// A tab shown on the right of the tree window for the selected node.
	public interface ITreeViewTabProvider : INotifyPropertyChanged
	{
	}
}
