using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CommonControls.Filtering.Implementations.Persistance;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Utils
{
    // Points stored framing types at the types loaded in the document the configuration windows work on.
    public class TypesChecker
    {
        // the filter keeps no rule yet, so every loaded framing type may be used
        public TypesChecker(TypesFilter filter)
        {
        }

        // the type's id becomes that of the loaded type of the same family and name (ids differ between projects)
        public void Check(SerializedTypeByDepth type)
        {
            var doc = GLOBAL_SETTINGS.DocumentStatic;
            var info = type?.Type;
            if (doc == null || info == null) return;
            var symbol = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_StructuralFraming)
                .Cast<FamilySymbol>().FirstOrDefault(s => s.Name == info.Name && s.FamilyName == info.FamilyName);
            if (symbol != null) info.Id = symbol.Id.IntegerValue;
        }
    }
}
