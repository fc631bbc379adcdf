/*
 * Code-behind for a WPF user control that has no logic of its own.
 */
using System.Windows.Controls;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig {
    public partial class CommonMarkingView: UserControl {

        public CommonMarkingView() {
            // Builds the content declared in the paired XAML.
            this.InitializeComponent();
        }
    }
}
