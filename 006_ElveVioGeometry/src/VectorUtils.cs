using Autodesk.Revit.DB;

namespace ElveVio.Geometry
{
    public static class VectorUtils
    {
        /// <summary>Same direction (both normalized); false when either is null.</summary>
        public static bool IsVectorsEqual(this XYZ v1, XYZ v2)
        {
            return v1 != null && v2 != null && v1.Normalize().IsAlmostEqualTo(v2.Normalize());
        }
    }
}
