/*
 * Builds a Revit plane from a normal and an origin.
 */
using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class PlaneUtils
    {
        /// <summary>
        /// Takes the normal first, whereas XYZExtensions.NewPlane takes the origin first.
        /// </summary>
        public static Plane NewPlane(XYZ normal, XYZ origin)
        {
            return Plane.CreateByNormalAndOrigin(normal, origin);
        }
    }
}
