using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof
{
    // Mark prefix per kind of roof member; a new member gets the prefix and the next number ("G1", "G2", ...).
    public class RoofMarks
    {
        public Dictionary<RoofBeamType, string> Prefixes { get; set; } = new Dictionary<RoofBeamType, string>();

        public void Apply(FamilyInstance fi, RoofBeamType type)
        {
            var mark = fi?.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
            if (mark == null || !Prefixes.TryGetValue(type, out var prefix)) return;
            int used = new FilteredElementCollector(fi.Document).WhereElementIsNotElementType()
                .Count(e => e.Id != fi.Id && e.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString()?.StartsWith(prefix) == true);
            mark.Set(prefix + (used + 1));
        }
    }
}
