using System.Windows;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;

namespace ElveVio.CommonControls.Views
{
	// The tree window: nodes of a TreeWindowVM on the left, the selected node's tabs on the right; OK closes with DialogResult true.
	public partial class TreeWindowView : Window
	{
		public TreeWindowView(TreeWindowVM viewModel)
		{
			InitializeComponent();
			DataContext = viewModel;
		}

		private void OkClick(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
	}
}
