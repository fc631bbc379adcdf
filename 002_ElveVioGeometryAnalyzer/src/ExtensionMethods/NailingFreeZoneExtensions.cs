using Autodesk.Revit.DB;
using ElveVio.CncUtils;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace ElveVio.GeometryAnalyzer.ExtensionMethods
{
    public static class NailingFreeZoneExtensions
    {
        // A member whose "CNC Nailing" parameter is switched off marks a zone the sheathing must not be nailed in.
        public static bool IsNailingFreeZoneMember(this Element e)
        {
            var p = e?.LookupParameter(CNC_Constanst.Parameter_CNC_Nailing);
            return p != null && p.HasValue && p.AsInteger() == 0;
        }
        public static bool IsNailingFreeZoneMember(this IParsedElement e) => e?.E.IsNailingFreeZoneMember() == true;
    }
}
