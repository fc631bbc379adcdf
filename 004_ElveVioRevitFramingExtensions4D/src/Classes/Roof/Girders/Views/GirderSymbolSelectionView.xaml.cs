/*
 * Code-behind for the girder type picker view; it only loads its XAML markup.
 */
using System.Windows.Controls;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Views
{
    public partial class GirderSymbolSelectionView : UserControl
    {
        public GirderSymbolSelectionView()
        {
            InitializeComponent();
        }
    }
}
