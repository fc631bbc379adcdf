/*
 * Makes two passes over the faces. First, each planar face with several edge loops turns them into
 * point lists, mapped by T, and treats every loop except the widest as a hole. Second, each face
 * whose normal leans along Right becomes a cut info, unless all of its points lie on hole loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.BoundingFaceParsers
{
    // Holes: inner loops of planar faces (one per hole: the loop on the opposite face is the same hole).
    // End cuts: the other faces that are not square to the member axis, apart from the walls of the holes.
    public class BoundingFacesParser : IBoundingFacesParser
    {
        const double Tol = 1e-6;

        public List<CutInfo> Parse(IParsedBeam beam)
        {
            var result = new List<CutInfo>();
            if (beam?.Faces == null || beam.PV == null) return result;
            var holePoints = new List<XYZ>();
            foreach (var f in beam.Faces.Where(x => x.F is PlanarFace && x.F.EdgeLoops.Size > 1))
            {
                var loops = f.F.EdgeLoops.Cast<EdgeArray>()
                    .Select(l => l.Cast<Edge>().Select(e => Map(f, e.AsCurveFollowingFace(f.F).GetEndPoint(0))).ToList())
                    .OrderByDescending(l => Extent(l)).ToList();
                // The loop of largest Extent is the outer boundary.
                foreach (var loop in loops.Skip(1))
                {
                    holePoints.AddRange(loop);
                    XYZ c = Center(loop), a = f.N;
                    // A hole matches an earlier one when its centre lies on that hole's axis line
                    // and the directions are parallel, with either sign. Example: a through-hole
                    // seen on the top and bottom faces.
                    bool known = result.Any(h => (Center(h.Loop) - c).CrossProduct(h.Direction).GetLength() < Tol && Math.Abs(Math.Abs(h.Direction.DotProduct(a)) - 1) < Tol);
                    if (!known) result.Add(new CutInfo { Loop = loop, Direction = a, Faces = new List<FaceInfo> { f } });
                }
            }
            foreach (var f in beam.Faces)
            {
                var n = f.N;
                // Faces parallel to the member axis are skipped; end faces, whose normal runs
                // along Right, count.
                if (n == null || Math.Abs(n.DotProduct(beam.PV.Right)) < Tol) continue;
                // Hole walls are skipped when every point of theirs lies on a hole loop.
                if (f.Points.All(p => holePoints.Any(h => h.IsAlmostEqualTo(p, Tol)))) continue;
                result.Add(new CutInfo { Faces = new List<FaceInfo> { f } });
            }
            return result;
        }

        static XYZ Map(FaceInfo f, XYZ p) => f.T == null ? p : f.T.OfPoint(p);
        public static XYZ Center(List<XYZ> loop) => loop.Aggregate(XYZ.Zero, (s, p) => s + p) / loop.Count;
        /// <summary>
        /// The greatest distance of any point from the loop's centroid.
        /// </summary>
        static double Extent(List<XYZ> loop) { var c = Center(loop); return loop.Max(p => p.DistanceTo(c)); }
    }
}
