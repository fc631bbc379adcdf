/*
 * Copies a curve loop's curves into a new list, keeping the loop's order.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ElveVio.Geometry.Utils
{
    public static class CurveLoopUtils
    {
        public static List<Curve> ConvertToList(this CurveLoop loop)
        {
            return new List<Curve>(loop);
        }
    }
}
