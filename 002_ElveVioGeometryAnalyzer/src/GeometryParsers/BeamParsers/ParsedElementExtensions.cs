using System.Collections.Generic;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.GeometryParsers.PartParsers;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    public static class ParsedElementExtensions
    {
        const string CornerPointsKey = "CornerPoints", MarkingsKey = "BeamMarkings";

        // Corner points in frame coordinates (a sheet keeps them in its own property).
        public static BoundaryPointsByFrame CornerPoints(this IParsedElement element) =>
            element is IParsedSheat sheat ? sheat.CornerPoints : Cached(element, CornerPointsKey) as BoundaryPointsByFrame;
        public static void CornerPoints(this IParsedElement element, BoundaryPointsByFrame value)
        {
            if (element is IParsedSheat sheat) sheat.CornerPoints = value;
            else Cache(element)[CornerPointsKey] = value;
        }

        // Layout marks on the member (set by whoever finds the members meeting it).
        public static List<MarkingInfo> BeamMarkings(this IParsedElement element) =>
            Cached(element, MarkingsKey) as List<MarkingInfo> ?? new List<MarkingInfo>();
        public static void BeamMarkings(this IParsedElement element, List<MarkingInfo> value) => Cache(element)[MarkingsKey] = value;

        // Section width b (Front..Back) and height h (Top..Bottom).
        public static double b(this IParsedElement element) => element.W_by_Solids;
        public static double h(this IParsedElement element) => element.H_by_Solids;

        // The two planes that bound side 'position' across its width: returns the first, 'shifted' gets the opposite one.
        public static Plane GetPlaneForOpeningCenterDistanceFromSide(this IParsedElement element, CutPosition position, ref Plane shifted)
        {
            Plane first = null;
            element.BP?.FindLeftRightSidePlanesForCutPossition(position, ref first, ref shifted);
            return first;
        }

        public static XYZ LoctionLineDirection(this IParsedElement element) =>
            element is IParsedBeam beam && beam.LC_by_Solids is Line l ? l.Direction : element.BP?.Right?.Normal;

        static object Cached(IParsedElement e, string key) =>
            e.AdditionalCachedProperties != null && e.AdditionalCachedProperties.TryGetValue(key, out object v) ? v : null;
        static Dictionary<string, object> Cache(IParsedElement e) => e.AdditionalCachedProperties ?? (e.AdditionalCachedProperties = new Dictionary<string, object>());
    }
}
