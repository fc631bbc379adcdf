/*
 * Reads an element's location curve and derives from it a unit direction running from the start
 * point to the end point.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class LocationUtils
    {
        public static LocationCurve GetLocationCurve(Element e)
        {
            // Gives null for an element whose location is not a curve.
            return e.Location as LocationCurve;
        }

        public static Curve GetLocationCurveCurve(Element e)
        {
            return GetLocationCurve(e)?.Curve;
        }

        /// <summary>Unit vector from the start to the end of the location curve.</summary>
        public static XYZ GetVectorOfElementLocationLine(Element e)
        {
            Curve c = GetLocationCurveCurve(e);
            // Uses only the end points, so for an arc this is the chord direction and not a
            // tangent.
            return (c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize();
        }
    }
}
