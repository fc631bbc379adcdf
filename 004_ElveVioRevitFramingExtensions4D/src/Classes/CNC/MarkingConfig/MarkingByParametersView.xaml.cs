/*
 * Code-behind for a WPF user control; constructing it only loads its XAML-declared layout.
 */
using System.Windows.Controls;

namespace ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig {
    public partial class MarkingByParametersView: UserControl {
        public MarkingByParametersView() {
            // Must run before any named element from the XAML is used.
            this.InitializeComponent();
        }
    }
}
