using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof
{
    // Mark prefix per kind of roof member; a new member gets the prefix and one more than the highest number in use with it ("G1", "G2", ...).
    public class RoofMarks
    {
        public Dictionary<RoofBeamType, string> Prefixes { get; set; } = new Dictionary<RoofBeamType, string>();

        public void Apply(FamilyInstance fi, RoofBeamType type)
        {
            var mark = fi?.get_Parameter(BuiltInParameter.ALL_MODEL_MARK);
            if (mark == null || !Prefixes.TryGetValue(type, out var prefix)) return;
            int highest = new FilteredElementCollector(fi.Document).WhereElementIsNotElementType()
                .Where(e => e.Id != fi.Id).Select(e => e.get_Parameter(BuiltInParameter.ALL_MODEL_MARK)?.AsString()).Where(m => m?.StartsWith(prefix) == true)
                .Select(m => int.TryParse(m.Substring(prefix.Length), out int n) ? n : 0).DefaultIfEmpty(0).Max();
            mark.Set(prefix + (highest + 1));
        }
    }
}
