/*
 * Builds the outline of one or more sheathing faces projected onto P. CreateContourAnalyzer wraps
 * a single face, while CreateContourAnalyzerByConnectedFaces makes one analyzer for each group of
 * front faces that share an edge. CalculateProfileFromPartsByCurves must run first: it cuts away
 * shared seams, chains the remaining edges into loops, takes the largest one as the contour, fills
 * BP and sorts the contour curves into sides. CalculateProfileByVectors then rechains that contour
 * and builds ProfileByV, so without the first call it returns without setting anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementUtils.PartUtilities;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.Utils;
using ElveVio.GeometryAnalyzer.ValueObjects;
using static ElveVio.GeometryAnalyzer.Analyzers.ProfileByVectorsAnalyzer;

namespace ElveVio.GeometryAnalyzer.Analyzers
{
    // The outline of one or more touching faces (sheathing parts) on plane P: edges shared by two faces drop out,
    // the rest splits into the outer contour (its sides on the bounding planes, other stretches) and inner loops.
    public class ContourAnalyzerByVectors
    {
        public Document Doc { get; set; }
        public Plane P { get; set; }
        /// <summary>
        /// Built by Pv: Right and Top are the caller's directions, Front is P's normal, and Left,
        /// Bottom and Back are their negations.
        /// </summary>
        public PositionVectors PV { get; set; }
        public List<FaceInfo> Faces { get; set; } = new List<FaceInfo>();
        public Part ParentPart { get; set; }
        /// <summary>
        /// Set by SetBP from the contour, with Front and Back both through P.Origin, so the box has
        /// no thickness.
        /// </summary>
        public BoundingPlanes BP { get; set; }
        /// <summary>
        /// Set only by CalculateProfileByVectors, by copying BP's four corners.
        /// </summary>
        public BoundaryPoints CornerPoints { get; set; }
        public ProfileByVectors ProfileByV { get; set; }
        public List<Curve> AllProfileContourCurves { get; set; } = new List<Curve>();
        public List<Curve> BottomSide { get; set; } = new List<Curve>();
        public List<Curve> TopSide { get; set; } = new List<Curve>();
        public List<Curve> LeftSide { get; set; } = new List<Curve>();
        public List<Curve> RightSide { get; set; } = new List<Curve>();
        // Contour stretches off the bounding sides (notches).
        public List<Curve> InnerContourCurves { get; set; } = new List<Curve>();
        /// <summary>
        /// Inner loops with no arc; RoundLoops takes the ones that have arcs.
        /// </summary>
        public List<List<Curve>> InnerLoops { get; set; } = new List<List<Curve>>();
        // Inner loops with arcs.
        public List<List<Curve>> RoundLoops { get; set; } = new List<List<Curve>>();
        public List<Curve> AdditionalCurves { get; set; } = new List<Curve>();
        /// <summary>
        /// Recomputed as a new list on every read. The contour enters it only through its side
        /// lists and InnerContourCurves.
        /// </summary>
        public List<Curve> AllProfileCurves => BottomSide.Concat(TopSide).Concat(LeftSide).Concat(RightSide).Concat(InnerContourCurves)
            .Concat(InnerLoops.SelectMany(l => l)).Concat(RoundLoops.SelectMany(l => l)).ToList();

        /// <summary>
        /// ParentPart is null when the face is null or its element is not a Part.
        /// </summary>
        public static ContourAnalyzerByVectors CreateContourAnalyzer(Document doc, Plane p, FaceInfo face, XYZ leftToRight, XYZ bottomToTop) =>
            new ContourAnalyzerByVectors { Doc = doc, P = p, PV = Pv(p, leftToRight, bottomToTop), Faces = { face }, ParentPart = face?.E as Part };

        // One analyzer per group of parts whose faces towards p's normal touch along an edge.
        public static List<ContourAnalyzerByVectors> CreateContourAnalyzerByConnectedFaces(Document doc, Plane p, XYZ leftToRight, XYZ bottomToTop, List<Part> parts)
        {
            var groups = new List<List<FaceInfo>>();
            // Parts with no planar face turned towards p's normal are skipped.
            foreach (var f in parts.Select(x => FrontFace(x, p.Normal)).Where(f => f != null))
            {
                var lines = Edges(f, p);
                // A group touches the new face when any of its edges lies collinear with one of
                // the new face's edges and overlaps it by more than Tol.
                var touching = groups.Where(g => g.Any(o => Edges(o, p).Any(a => lines.Any(b => Covered(a, new[] { b }).Any())))).ToList();
                // Every touching group is replaced by one merged group. Example: A and B lie apart
                // as two groups; C touches both, so the result is the single group {A, B, C}.
                groups.RemoveAll(touching.Contains);
                groups.Add(touching.SelectMany(g => g).Concat(new[] { f }).ToList());
            }
            return groups.Select(g => new ContourAnalyzerByVectors
            {
                Doc = doc, P = p, PV = Pv(p, leftToRight, bottomToTop), Faces = g, ParentPart = PartUtilities.GetPartsMostParentPart((Part)g[0].E)
            }).ToList();
        }

        public void CalculateProfileFromPartsByCurves()
        {
            var edges = Faces.Select(f => Edges(f, P)).ToList();
            // Each edge is compared only with the edges of the other faces. Example: two panels
            // side by side share a seam that each one covers fully, so it drops out and the outer
            // edges remain as one rectangle.
            var pieces = edges.SelectMany((l, i) => l.SelectMany(c => Uncovered(c, edges.Where((o, j) => j != i).SelectMany(o => o))));
            var loops = Loops(pieces, Tol);
            // With no edge pieces, every property keeps its earlier value.
            if (loops.Count == 0) return;
            // The absolute area is used, so loop direction does not matter.
            AllProfileContourCurves = loops.OrderByDescending(l => Math.Abs(Area(l, PV))).First();
            var inner = loops.Where(l => l != AllProfileContourCurves).ToList();
            RoundLoops = inner.Where(l => l.Any(c => c is Arc)).ToList();
            InnerLoops = inner.Except(RoundLoops).ToList();
            SetBP(AllProfileContourCurves);
            // A curve belongs to a side only if all of its tessellated points lie within Tol of
            // that bounding plane.
            Func<Plane, List<Curve>> on = s => AllProfileContourCurves.Where(c => c.Tessellate().All(x => Math.Abs(s.Normal.DotProduct(x - s.Origin)) < Tol)).ToList();
            BottomSide = on(BP.Bottom); TopSide = on(BP.Top); LeftSide = on(BP.Left); RightSide = on(BP.Right);
            // Whatever lies on no side counts as a notch.
            InnerContourCurves = AllProfileContourCurves.Except(BottomSide.Concat(TopSide).Concat(LeftSide).Concat(RightSide)).ToList();
        }

        // Bounding planes, corners and the ProfileByVectors of the contour; curves shorter than tolerance are left out.
        public void CalculateProfileByVectors(PositionVectors pv = null, bool makeCurvesContiguous = false, double tolerance = 0)
        {
            PV = pv ?? PV;
            // The loop with the most curves is taken here, not the one with the largest area. With
            // tolerance 0, joining still uses Tol.
            var outer = Loops(AllProfileContourCurves, tolerance).OrderByDescending(l => l.Count).FirstOrDefault();
            if (outer == null) return;
            SetBP(outer);
            CornerPoints = new BoundaryPoints { BLP = BP.BLP, TLP = BP.TLP, TRP = BP.TRP, BRP = BP.BRP };
            // Inner loops are passed as they are; only makeCurvesContiguous rechains them.
            ProfileByV = new ProfileByVectors { P = P, BP = BP, PV = PV, ContourLoop = outer, InnerClosedLoops = InnerLoops.Concat(RoundLoops).ToList() };
            if (makeCurvesContiguous) MakeCurvesContiguous(ProfileByV);
        }

        void SetBP(List<Curve> loop)
        {
            // Arcs are tessellated, so their bulge widens the box.
            BP = BoundingPlanesUtils.Box(loop.SelectMany(c => c.Tessellate()).ToList(), PV);
            BP.Front = Plane.CreateByNormalAndOrigin(PV.Front, P.Origin);
            BP.Back = Plane.CreateByNormalAndOrigin(PV.Back, P.Origin);
            SetCorners(BP, P);
        }

        static PositionVectors Pv(Plane p, XYZ l2r, XYZ b2t) => new PositionVectors
        {
            Left = l2r.Negate(), Right = l2r, Bottom = b2t.Negate(), Top = b2t, Front = p.Normal, Back = p.Normal.Negate()
        };

        // The outermost planar face of the part turned towards n.
        static FaceInfo FrontFace(Part part, XYZ n) => new JoinedSolidExtractor().Extract(part, out Transform t)
            .SelectMany(s => s.Faces.OfType<PlanarFace>()).Where(f => f.FaceNormal.IsAlmostEqualTo(n, 1e-6))
            .OrderByDescending(f => f.Origin.DotProduct(n)).Select(f => new FaceInfo { E = part, T = t, F = f }).FirstOrDefault();

        /// <summary>
        /// Both outer and inner edge loops are included, moved by T when it is present, then
        /// projected onto p.
        /// </summary>
        static List<Curve> Edges(FaceInfo f, Plane p) => f.F.EdgeLoops.Cast<EdgeArray>().SelectMany(l => l.Cast<Edge>())
            .Select(e => Project(f.T == null ? e.AsCurve() : e.AsCurve().CreateTransformed(f.T), p)).ToList();

        // Parameter stretches [u, v] of line c lying on collinear lines of others.
        static IEnumerable<Tuple<double, double>> Covered(Curve c, IEnumerable<Curve> others)
        {
            // Arcs are never covered, so Uncovered returns them whole.
            if (!(c is Line)) yield break;
            XYZ a = c.GetEndPoint(0), d = (c.GetEndPoint(1) - a).Normalize();
            // t gives the distance along c from its start; onLine accepts points within Tol of c's
            // infinite line.
            Func<XYZ, double> t = x => d.DotProduct(x - a);
            Func<XYZ, bool> onLine = x => (x - a - d * t(x)).GetLength() < Tol;
            foreach (var o in others.OfType<Line>().Where(o => onLine(o.GetEndPoint(0)) && onLine(o.GetEndPoint(1))))
            {
                // Clamped to c's span; the other line's direction does not matter. Example: c runs
                // from 0 to 3 and o spans 2 to 5, so the stretch is [2, 3].
                double u = Math.Max(0, Math.Min(t(o.GetEndPoint(0)), t(o.GetEndPoint(1)))), v = Math.Min(c.Length, Math.Max(t(o.GetEndPoint(0)), t(o.GetEndPoint(1))));
                if (v - u > Tol) yield return Tuple.Create(u, v);
            }
        }

        // The stretches of c that no other face's edge covers.
        static IEnumerable<Curve> Uncovered(Curve c, IEnumerable<Curve> others)
        {
            XYZ a = c.GetEndPoint(0), d = (c.GetEndPoint(1) - a).Normalize();
            double s = 0;
            foreach (var k in Covered(c, others).OrderBy(k => k.Item1))
            {
                // A gap before the next covered stretch is emitted. Example: c has length 3 and
                // [1, 2] is covered, which yields [0, 1], then s becomes 2, and after the loop [2,
                // 3] is added.
                if (k.Item1 > s + Tol) yield return Line.CreateBound(a + d * s, a + d * k.Item1);
                s = Math.Max(s, k.Item2);
            }
            // s stays 0 only when nothing is covered, because every stretch ends above 0; c is
            // then returned unchanged.
            if (s == 0) yield return c;
            else if (s < c.Length - Tol) yield return Line.CreateBound(a + d * s, a + d * c.Length);
        }
    }
}
