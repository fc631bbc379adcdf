using System.Windows;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig
{
	// The view of the marking tree window's filtering tabs: the three filter rows.
	public partial class FilteringConfigTemplates : ResourceDictionary
	{
		public FilteringConfigTemplates()
		{
			InitializeComponent();
		}
	}
}
