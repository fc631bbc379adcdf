/*
 * Backs the girder type picker: it lists every structural framing family type in the document,
 * sorted by name, and holds the chosen one with change notification.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.Revit.WPFStyles.Base;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels
{
    // The girder's type, chosen among the structural framing types of the document.
    public class GirderSymbolSelectionViewModel : BindableBase
    {
        private FamilySymbol _selectedSymbol;

        public GirderSymbolSelectionViewModel(DocumentContainer docH, FamilySymbol selectedSymbol)
        {
            // The list is read once at construction, so types loaded while the picker is open do
            // not appear.
            Symbols = new FilteredElementCollector(docH.Doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_StructuralFraming)
                .Cast<FamilySymbol>().OrderBy(s => s.Name).ToList();
            // The initial choice is kept as given, even if it is null or not in the list.
            _selectedSymbol = selectedSymbol;
        }

        public List<FamilySymbol> Symbols { get; }

        public FamilySymbol SelectedSymbol
        {
            get => _selectedSymbol;
            set => SetProperty(ref _selectedSymbol, value);
        }
    }
}
