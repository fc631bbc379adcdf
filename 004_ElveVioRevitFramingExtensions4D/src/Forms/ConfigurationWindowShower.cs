using System.Linq;
using System.Windows;
using System.Windows.Data;
using ElveVio.Common.UI;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;
using ElveVio.CommonControls.Views;

namespace ElveVio.Revit.FramingExtensions4D.Forms
{
	public static class ConfigurationWindowShower
	{
		// Shows a configuration tree window modally, owned by Revit; each tab edits its Data (pictures: blank placeholders).
		// True when the window was closed with OK.
		public static bool ShowDialog(TreeWindowVM viewModel, string title)
		{
			var window = new TreeWindowView(viewModel) { Title = title };
			var editor = new FrameworkElementFactory(typeof(SettingsEditor));
			editor.SetBinding(FrameworkElement.DataContextProperty, new Binding("Data"));
			var template = new DataTemplate { VisualTree = editor };
			foreach (string tag in viewModel.TreeNodes.SelectMany(n => n.TabsProvider).OfType<TreeViewTabProviderBase>().Select(t => t.TAG).Where(t => t != null).Distinct())
				window.Resources[tag] = template;
			RevitOwnerWindowHandler.SetOwner(window);
			return window.ShowDialog() == true;
		}
	}
}
