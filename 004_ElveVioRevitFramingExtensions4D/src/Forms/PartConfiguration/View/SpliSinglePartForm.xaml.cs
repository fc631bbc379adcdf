using System;
using System.Windows;
using ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.Model;

namespace ElveVio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
	// The modeless window of the split-single-part tool: the placement direction used for the next split.
	public partial class SpliSinglePartForm : Window
	{
		public SpliSinglePartForm()
		{
			InitializeComponent();
			directions.ItemsSource = Enum.GetValues(typeof(HorizontalSheathingDirection));
		}
	}
}
