/*
 * Settings window bound to its view model; OK saves both configuration files through the view
 * model and closes with a true dialog result.
 */
using System.Windows;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>The export settings window; OK saves the settings.</summary>
    public partial class ExportConfigurationView : Window
    {
        public ExportConfigurationView(ExportConfigurationVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            ((ExportConfigurationVM)DataContext).Save();
            DialogResult = true;
        }
    }
}
