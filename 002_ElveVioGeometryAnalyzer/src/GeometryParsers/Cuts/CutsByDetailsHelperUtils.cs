using Autodesk.Revit.DB;
using ElveVio.CncUtils;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.Cuts
{
    public static class CutsByDetailsHelperUtils
    {
        // The machining a detail family stands for ("drill", "wis", ...): its "CNC Type" value, on the instance or its type.
        public static string GetDetailCommandName(Element e)
        {
            var p = e?.LookupParameter(CNC_Constanst.Parameter_CNC_Type) ?? (e as FamilyInstance)?.Symbol?.LookupParameter(CNC_Constanst.Parameter_CNC_Type);
            return p?.AsString();
        }
    }
}
