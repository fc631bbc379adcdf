using System.Windows;
using System.Windows.Controls;
using ElveVio.CommonControls.UI.TreeConfiguration.Classes;

namespace ElveVio.CommonControls.Views
{
	// Picks a tab's view: the DataTemplate resource keyed by the tab's TAG, else DefaultTemplate.
	public class TabTemplateSelector : DataTemplateSelector
	{
		public DataTemplate DefaultTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			string tag = (item as TreeViewTabProviderBase)?.TAG;
			return (tag == null ? null : (container as FrameworkElement)?.TryFindResource(tag) as DataTemplate) ?? DefaultTemplate;
		}
	}
}
