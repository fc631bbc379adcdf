/*
 * Chains loose curves into loops on a plane and picks the contour. Project flattens curves onto
 * the plane, and Loops links them end to start. Area orients each loop, and GetProfileByVectors
 * boxes the loop of largest absolute area by the position vectors and keeps the other loops as
 * inner ones. ContourAnalyzerByVectors and CurvesAnalyzer reuse these helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.Analyzers
{
    // Outlines on a plane: curves projected to it, chained into closed loops; the loop of the largest area is the contour.
    public static class ProfileByVectorsAnalyzer
    {
        internal const double Tol = 1e-4;

        public static ProfileByVectors GetProfileByVectors(List<Curve> curves, Plane p, PositionVectors pv)
        {
            var loops = Loops(curves?.Select(c => Project(c, p)), Tol);
            // Null curves are treated as empty by Loops; a null pv also gives no profile.
            if (loops.Count == 0 || pv == null) return null;
            var outer = loops.OrderByDescending(l => Math.Abs(Area(l, pv))).First();
            // The box uses only the curves' start points, so an arc's bulge between its ends is
            // not counted.
            var bp = BoundingPlanesUtils.Box(outer.Select(c => c.GetEndPoint(0)).ToList(), pv);
            bp.Front = Plane.CreateByNormalAndOrigin(pv.Front, p.Origin);
            bp.Back = Plane.CreateByNormalAndOrigin(pv.Back, p.Origin);
            SetCorners(bp, p);
            return new ProfileByVectors { P = p, BP = bp, PV = pv, ContourLoop = outer, InnerClosedLoops = loops.Where(l => l != outer).ToList() };
        }

        // Each loop in order, every curve starting where the one before ends.
        public static void MakeCurvesContiguous(ProfileByVectors profile)
        {
            if (profile == null) return;
            // Only the first chain is kept; an empty result leaves the contour as it was.
            profile.ContourLoop = Loops(profile.ContourLoop, Tol).FirstOrDefault() ?? profile.ContourLoop;
            profile.InnerClosedLoops = profile.InnerClosedLoops.SelectMany(l => Loops(l, Tol)).ToList();
        }

        internal static void SetCorners(BoundingPlanes bp, Plane p)
        {
            var c = bp.GetCornerPointsOfPlanesIntersectingPlane(p);
            // Indices 0 to 3 map to BLP, TLP, TRP, BRP; when null, the earlier corners stay.
            if (c != null) { bp.BLP = c[0]; bp.TLP = c[1]; bp.TRP = c[2]; bp.BRP = c[3]; }
        }

        internal static Curve Project(Curve c, Plane p)
        {
            // Removes the normal component. Example: with the plane z=0, (1,2,5) becomes (1,2,0).
            Func<XYZ, XYZ> f = x => x - p.Normal * p.Normal.DotProduct(x - p.Origin);
            // Every curve that is not a line is rebuilt as an arc through its projected ends and
            // projected midpoint.
            return c is Line ? Line.CreateBound(f(c.GetEndPoint(0)), f(c.GetEndPoint(1)))
                : (Curve)Arc.Create(f(c.GetEndPoint(0)), f(c.GetEndPoint(1)), f(c.Evaluate(0.5, true)));
        }

        // Curves longer than tol chained end to start (reversed where needed) into loops.
        internal static List<List<Curve>> Loops(IEnumerable<Curve> curves, double tol)
        {
            var rest = curves?.Where(c => c != null && c.Length > tol).ToList() ?? new List<Curve>();
            // Ends are joined within at least Tol, even when tol is 0.
            double m = Math.Max(Tol, tol);
            var loops = new List<List<Curve>>();
            while (rest.Count > 0)
            {
                var loop = new List<Curve> { rest[0] };
                rest.RemoveAt(0);
                // loop.Count==1 forces at least one search, so a single curve does not close at
                // once.
                while (loop.Count == 1 || loop.Last().GetEndPoint(1).DistanceTo(loop[0].GetEndPoint(0)) > m)
                {
                    XYZ end = loop.Last().GetEndPoint(1);
                    int i = rest.FindIndex(c => c.GetEndPoint(0).DistanceTo(end) < m || c.GetEndPoint(1).DistanceTo(end) < m);
                    // With no match the open chain is still added, so a returned loop may be open.
                    if (i < 0) break;
                    // Matching by the far end reverses the curve. Example: the chain ends at (1,0)
                    // and a curve runs (1,1)->(1,0), so it is added as (1,0)->(1,1).
                    loop.Add(rest[i].GetEndPoint(0).DistanceTo(end) < m ? rest[i] : rest[i].CreateReversed());
                    rest.RemoveAt(i);
                }
                loops.Add(loop);
            }
            return loops;
        }

        // Signed area seen with Right as x and Top as y (positive: counterclockwise).
        internal static double Area(List<Curve> loop, PositionVectors pv)
        {
            // Each curve's last point is dropped because it is the next curve's first.
            var pts = loop.SelectMany(c => c.Tessellate().Take(c.Tessellate().Count - 1)).ToList();
            double a = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYZ p = pts[i], q = pts[(i + 1) % pts.Count];
                // Shoelace sum. Example: a unit square (0,0),(1,0),(1,1),(0,1) sums to 2, so the
                // area is 1.
                a += p.DotProduct(pv.Right) * q.DotProduct(pv.Top) - q.DotProduct(pv.Right) * p.DotProduct(pv.Top);
            }
            return a / 2;
        }
    }
}
