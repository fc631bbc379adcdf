using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace ElveVio.Revit.Extentions.Classes.GeometryAnalyzer.Assistant.Curve
{
    using Curve = Autodesk.Revit.DB.Curve; // the enclosing namespace is also called Curve

    public static class CurveArrayUtils
    {
        const double Tol = 1e-6;

        /// <summary>Joins lines that touch end to end and run along one straight line into single lines; keeps the order, other curves pass unchanged.</summary>
        public static List<Curve> ConnectecConnectedParallelCurves(IEnumerable<Curve> curves)
        {
            var result = new List<Curve>();
            foreach (Curve c in curves)
            {
                Line joined = result.Count > 0 ? Join(result[result.Count - 1], c) : null;
                if (joined != null) result[result.Count - 1] = joined;
                else result.Add(c);
            }
            if (result.Count > 1)
            {
                Line joined = Join(result[result.Count - 1], result[0]);
                if (joined != null) { result[0] = joined; result.RemoveAt(result.Count - 1); }
            }
            return result;
        }

        static Line Join(Curve a, Curve b)
        {
            if (!(a is Line la) || !(b is Line lb)) return null;
            if (la.Direction.Normalize().CrossProduct(lb.Direction.Normalize()).GetLength() > Tol) return null;
            XYZ a0 = la.GetEndPoint(0), a1 = la.GetEndPoint(1), b0 = lb.GetEndPoint(0), b1 = lb.GetEndPoint(1);
            if (a1.IsAlmostEqualTo(b0, Tol)) return Line.CreateBound(a0, b1);
            if (a1.IsAlmostEqualTo(b1, Tol)) return Line.CreateBound(a0, b0);
            if (a0.IsAlmostEqualTo(b1, Tol)) return Line.CreateBound(b0, a1);
            if (a0.IsAlmostEqualTo(b0, Tol)) return Line.CreateBound(b1, a1);
            return null;
        }

        /// <summary>Every end point meets exactly one end point of another curve, and there are at least two curves.</summary>
        public static bool IsClosedLoop(this IEnumerable<Curve> curves)
        {
            if (curves == null || curves.Count() < 2) return false;
            var ends = curves.SelectMany((c, i) => new[] { (i, p: c.GetEndPoint(0)), (i, p: c.GetEndPoint(1)) }).ToList();
            return ends.All(e => ends.Count(o => o.i != e.i && o.p.IsAlmostEqualTo(e.p, Tol)) == 1);
        }

        public static bool CheckIfLoopIsClosed(this IEnumerable<Curve> curves)
        {
            return IsClosedLoop(curves);
        }
    }
}
