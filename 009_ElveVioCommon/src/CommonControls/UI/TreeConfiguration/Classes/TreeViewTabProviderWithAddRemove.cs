using System.Windows.Input;
using ElveVio.Revit.WPFStyles.Base;
using ElveVio.Revit.WPFStyles.EventsHandlers.WeakAction;

namespace ElveVio.CommonControls.UI.TreeConfiguration.Classes
{
	// A tab the user can duplicate or remove; the owner does both through the given actions.
	public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
	{
		public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
		{
			AddTabCommand = new RelayCommandWithRS(o => addTabAction?.Execute(this));
			RemoveTabCommand = new RelayCommandWithRS(o => removeTabAction?.Execute(this));
		}

		public ICommand AddTabCommand { get; }
		public ICommand RemoveTabCommand { get; }
	}
}
