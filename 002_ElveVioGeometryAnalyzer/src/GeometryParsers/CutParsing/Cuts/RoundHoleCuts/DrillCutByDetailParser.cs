/*
 * Builds a DrillCut from a detail family instance marked as a drill, reading Diameter and Depth
 * from its parameters. Position stays Unknown and DistanceFromStart1 is not set.
 */
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.GeometryAnalyzer.GeometryParsers.Cuts;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts.RoundHoleCuts
{
    // A drilling placed as a detail family ("CNC Type" = drill) with parameters Diameter and Depth.
    public static class DrillCutByDetailParser
    {
        /// <summary>
        /// The name check ignores case, so "Drill" or "DRILL" also match.
        /// </summary>
        public static bool IsDrillElement(Element e) =>
            e is FamilyInstance && CutsByDetailsHelperUtils.GetDetailCommandName(e)?.ToLower() == "drill";

        public static DrillCut InitializeByDetail(FamilyInstance fi)
        {
            if (fi == null) return null;
            return new DrillCut
            {
                Position = CutPosition.Unknown,
                Diameter = Value(fi, "Diameter"),
                Depth = Value(fi, "Depth"),
                InsertionPoint = (fi.Location as LocationPoint)?.Point,
                Angle = System.Math.PI / 2,
                Bevel = System.Math.PI / 2
            };
        }

        /// <summary>
        /// Looks at the instance parameter first, then the type's; a parameter missing from both
        /// gives 0. Values are in Revit internal units.
        /// </summary>
        static double Value(FamilyInstance fi, string name) =>
            (fi.LookupParameter(name) ?? fi.Symbol?.LookupParameter(name))?.AsDouble() ?? 0;
    }
}
