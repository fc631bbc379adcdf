using System;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.ValueProviders.Interfaces;
using ElveVio.ElementExtentions;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.RafterSymbolProviderByCinfig
{
    // The framing type for a kind of roof member: the first (by name) whose name holds the kind ("Girder ..."), else the first.
    public class RafterSymbolProvider : IProvider<FamilySymbol>
    {
        private DocumentContainer _docH;
        private RoofBeamType _type;

        public RafterSymbolProvider(DocumentContainer docH, RoofBeamType type)
        {
            _docH = docH;
            _type = type;
        }

        public FamilySymbol Provide()
        {
            var symbols = new FilteredElementCollector(_docH.Doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_StructuralFraming)
                .Cast<FamilySymbol>().OrderBy(s => s.Name).ToList();
            return symbols.FirstOrDefault(s => s.Name.IndexOf(_type.ToString(), StringComparison.OrdinalIgnoreCase) >= 0) ?? symbols.FirstOrDefault();
        }
    }
}
