/*
 * WPF user control whose constructor only builds its content from the paired XAML markup.
 */
using System.Windows.Controls;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Assembly.Services.Parameters.AssemblyDimensions
{
    public partial class CalculateAssemblyDimensionsSettings : UserControl
    {
        public CalculateAssemblyDimensionsSettings()
        {
            // Creates the elements declared in the markup, so any later use of them must follow
            // it.
            InitializeComponent();
        }
    }
}
