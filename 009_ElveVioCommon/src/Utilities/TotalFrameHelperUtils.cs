using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using ElveVio.ElementUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace ElveVio.Utilities
{
    // Element kinds are read from the "Framing Member" text parameter (instance, else type), as HelperUtils reads it
    // ("top plate", "bottom plate", ...); the match is case-insensitive "contains".
    public static class TotalFrameHelperUtils
    {
        public const string FramingMemberParameter = "Framing Member";

        /// <summary>The member's "Framing Member" text, trimmed and lower case ("" when it has none).</summary>
        public static string GetFramingMember(this Element e)
        {
            return e == null ? "" : (e.GetParameter_InstanceOrType(FramingMemberParameter)?.GetParameterValueString(false) ?? "").Trim().ToLowerInvariant();
        }

        static bool UsageContains(Element e, string word)
        {
            return e != null && GetFramingMember(e).Contains(word);
        }

        public static bool IsPlateByContains(this Element e) => UsageContains(e, "plate");

        public static bool IsStudByContainsOrEmptyUsage(this Element e) => e != null && (GetFramingMember(e).Length == 0 || GetFramingMember(e).Contains("stud"));

        public static bool IsDetail(this Element e) => UsageContains(e, "detail");

        public static bool IsLog(this Element e) => UsageContains(e, "log");

        public static bool IsNailingFreeZoneMember(this Element e) => UsageContains(e, "nailing free zone");

        // I-beam families carry "I-Beam"/"IBeam"/"I Beam" in the family or type name
        public static bool IsIBeam(this FamilyInstance fi)
        {
            if (fi?.Symbol == null) return false;
            string n = (fi.Symbol.FamilyName + " " + fi.Symbol.Name).ToLowerInvariant().Replace("-", "").Replace(" ", "");
            return n.Contains("ibeam");
        }

        /// <summary>Frame members of the material (pads excluded).</summary>
        public static List<Element> GetFrameWoodenNonEmptyMembers(Document doc, List<TotalFrame> frames, StructuralMaterialType material) =>
            Members(doc, frames, material).Where(e => !IsPad(e)).ToList();

        public static List<Element> GetFrameTopPadsWoodenNonEmptyMembers(Document doc, List<TotalFrame> frames, StructuralMaterialType material) =>
            Members(doc, frames, material).Where(e => GetFramingMember(e) == "top pad").ToList();

        public static List<Element> GetFrameBottomPadsWoodenNonEmptyMembers(Document doc, List<TotalFrame> frames, StructuralMaterialType material) =>
            Members(doc, frames, material).Where(e => GetFramingMember(e) == "bottom pad").ToList();

        private static bool IsPad(Element e) => GetFramingMember(e).EndsWith(" pad");

        private static IEnumerable<Element> Members(Document doc, List<TotalFrame> frames, StructuralMaterialType material) =>
            (frames ?? new List<TotalFrame>()).SelectMany(f => f.GetMembers(doc))
                .Where(e => !(e is FamilyInstance fi) || fi.StructuralMaterialType == material);
    }
}
