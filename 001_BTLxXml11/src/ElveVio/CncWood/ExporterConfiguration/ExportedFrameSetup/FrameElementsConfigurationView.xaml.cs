/*
 * Code-behind for a WPF user control. If loading its markup throws, the error is reported through
 * Debug instead of propagating.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace ElveVio.CncWood.ExporterConfiguration.ExportedFrameSetup
{
	/// <summary>
	/// Interaction logic for FrameElementsConfigurationView.xaml
	/// </summary>
	public partial class FrameElementsConfigurationView : UserControl
	{
		public FrameElementsConfigurationView()
		{
			try
			{
				InitializeComponent();
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.Fail(ex.Message);
				System.Diagnostics.Debug.Fail(ex.StackTrace);
				System.Diagnostics.Debug.WriteLine(ex.Message);
				System.Diagnostics.Debug.WriteLine(ex.StackTrace);
			}
		}

		private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[^0-9]+");
				// Sets Handled, which blocks the input, when the typed text contains any
				// non-digit. "12" passes, while "1.5" is blocked because of the dot.
				e.Handled = regex.IsMatch(e.Text);
			}
			catch
			{
				e.Handled = false;
			}
		}
	}
}
