/*
 * Projects points and bounded lines orthogonally onto a plane.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class ProjectionUtils
    {
        public static XYZ PointProjectionOnPlane(this Plane plane, XYZ point)
        {
            XYZ n = plane.Normal.Normalize();
            // Subtracts the signed distance along the unit normal; e.g. the point (1,2,7)
            // projected on the plane z=0 gives (1,2,0).
            return point - n * (point - plane.Origin).DotProduct(n);
        }

        public static Line LineProjectationOnPlane(Plane plane, Line line)
        {
            XYZ s = PointProjectionOnPlane(plane, line.GetEndPoint(0)), e = PointProjectionOnPlane(plane, line.GetEndPoint(1));
            return s.DistanceTo(e) < 1.0 / 256 ? null : Line.CreateBound(s, e); // null when the line is (almost) normal to the plane
        }
    }
}
