// Stand-in for the Revit API (Revit 2019-2021): solids (planar polyhedra kept as convex pieces), faces, edges, boolean and
// curve-clipping operations, geometry creation utilities and GeometryElement. Arcs in profiles are tessellated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>Convex polyhedron: face loops with outward (counter-clockwise seen from outside) orientation.</summary>
    internal class Poly
    {
        const double E = 1e-9;
        public readonly List<List<XYZ>> Faces;
        List<(XYZ n, double d)> _planes;
        public Poly(List<List<XYZ>> faces) { Faces = faces; }
        public List<(XYZ n, double d)> Planes => _planes ?? (_planes = Faces.Select(f => { var n = Newell(f).Normalize(); return (n, f.Average(p => n.DotProduct(p))); }).ToList());
        public static XYZ Newell(IList<XYZ> pts)
        {
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < pts.Count; i++)
            {
                XYZ a = pts[i], b = pts[(i + 1) % pts.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z); y += (a.Z - b.Z) * (a.X + b.X); z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new XYZ(x, y, z) * 0.5;
        }
        public static double SignedVolume(IEnumerable<List<XYZ>> faces) =>
            faces.Sum(f => Enumerable.Range(1, f.Count - 2).Sum(i => f[0].DotProduct(f[i].CrossProduct(f[i + 1])))) / 6;
        public double Volume => SignedVolume(Faces);
        public bool Contains(XYZ p, double eps) => Planes.All(pl => pl.n.DotProduct(p) - pl.d <= eps);
        public Poly Transformed(Transform t) => new Poly(Faces.Select(f => f.Select(t.OfPoint).ToList()).ToList());
        /// <summary>Keeps the part with n·x &lt;= d; null when nothing of volume is left.</summary>
        public Poly Clip(XYZ n, double d)
        {
            var all = Faces.SelectMany(f => f).Select(p => n.DotProduct(p) - d).ToList();
            if (all.All(v => v <= E)) return this;
            if (all.All(v => v >= -E)) return null;
            var faces = new List<List<XYZ>>(); var cap = new List<XYZ>(); bool coplanar = false;
            foreach (var f in Faces)
            {
                var o = new List<XYZ>();
                for (int i = 0; i < f.Count; i++)
                {
                    XYZ a = f[i], b = f[(i + 1) % f.Count]; double da = n.DotProduct(a) - d, db = n.DotProduct(b) - d;
                    if (da <= E) { o.Add(a); if (da >= -E) cap.Add(a); }
                    if ((da < -E && db > E) || (da > E && db < -E)) { var p = a + (b - a) * (da / (da - db)); o.Add(p); cap.Add(p); }
                }
                if (o.Count >= 3 && Newell(o).GetLength() > 1e-14)
                {
                    faces.Add(o);
                    if (o.All(p => Math.Abs(n.DotProduct(p) - d) <= E) && Newell(o).DotProduct(n) > 0) coplanar = true;
                }
            }
            if (!coplanar)
            {
                var pts = new List<XYZ>();
                foreach (var p in cap) if (!pts.Any(q => q.IsAlmostEqualTo(p, 1e-9))) pts.Add(p);
                if (pts.Count >= 3)
                {
                    var c = pts.Aggregate(XYZ.Zero, (s, p) => s + p) / pts.Count;
                    var u = (Math.Abs(n.X) < 0.9 ? XYZ.BasisX : XYZ.BasisY).CrossProduct(n).Normalize(); var v = n.CrossProduct(u);
                    faces.Add(pts.OrderBy(p => Math.Atan2((p - c).DotProduct(v), (p - c).DotProduct(u))).ToList());
                }
            }
            var r = new Poly(faces);
            return faces.Count >= 4 && r.Volume > 1e-12 ? r : null;
        }
        /// <summary>Parts of a outside b, as disjoint convex pieces.</summary>
        public static List<Poly> Subtract(Poly a, Poly b)
        {
            var res = new List<Poly>(); var rem = a;
            foreach (var (n, d) in b.Planes)
            {
                var outside = rem.Clip(n.Negate(), -d); if (outside != null) res.Add(outside);
                rem = rem.Clip(n, d); if (rem == null) break;
            }
            return res;
        }
        public static Poly Intersect(Poly a, Poly b)
        {
            var r = a;
            foreach (var (n, d) in b.Planes) { r = r.Clip(n, d); if (r == null) return null; }
            return r;
        }
        /// <summary>Faces (loops) of the prism of outer (holes) swept by v; outer is made counter-clockwise about v, holes clockwise.</summary>
        public static List<List<List<XYZ>>> PrismFaces(List<XYZ> outer, List<List<XYZ>> holes, XYZ v)
        {
            List<XYZ> Orient(List<XYZ> l, bool ccw) { var r = new List<XYZ>(l); if (Newell(r).DotProduct(v) > 0 != ccw) r.Reverse(); return r; }
            var loops = new List<List<XYZ>> { Orient(outer, true) }; loops.AddRange(holes.Select(h => Orient(h, false)));
            var faces = new List<List<List<XYZ>>>
            {
                loops.Select(l => Enumerable.Reverse(l).ToList()).ToList(),
                loops.Select(l => l.Select(p => p + v).ToList()).ToList()
            };
            foreach (var l in loops)
                for (int i = 0; i < l.Count; i++) { XYZ a = l[i], b = l[(i + 1) % l.Count]; faces.Add(new List<List<XYZ>> { new List<XYZ> { a, b, b + v, a + v } }); }
            return faces;
        }
        /// <summary>Convex pieces of a prism: the polygon itself when convex, else its ear-clipped triangles.</summary>
        public static List<Poly> ConvexPrisms(List<XYZ> poly, XYZ v)
        {
            var n = Newell(poly); if (n.DotProduct(v) < 0) { poly = Enumerable.Reverse(poly).ToList(); n = n.Negate(); }
            n = n.Normalize();
            Func<XYZ, XYZ, XYZ, double> turn = (a, b, c) => (b - a).CrossProduct(c - b).DotProduct(n);
            var parts = new List<List<XYZ>>();
            if (Enumerable.Range(0, poly.Count).All(i => turn(poly[i], poly[(i + 1) % poly.Count], poly[(i + 2) % poly.Count]) >= -1e-12)) parts.Add(poly);
            else
            {
                var rest = new List<XYZ>(poly);
                while (rest.Count > 3)
                {
                    int k = rest.Count, ear = -1;
                    for (int i = 0; i < k && ear < 0; i++)
                    {
                        XYZ a = rest[(i + k - 1) % k], b = rest[i], c = rest[(i + 1) % k];
                        if (turn(a, b, c) <= 1e-12) continue;
                        if (rest.Where(p => p != a && p != b && p != c).Any(p => turn(a, b, p) >= 0 && turn(b, c, p) >= 0 && turn(c, a, p) >= 0)) continue;
                        ear = i;
                    }
                    if (ear < 0) ear = 0;
                    parts.Add(new List<XYZ> { rest[(ear + k - 1) % k], rest[ear], rest[(ear + 1) % k] });
                    rest.RemoveAt(ear);
                }
                parts.Add(rest);
            }
            return parts.Select(p => new Poly(PrismFaces(p, new List<List<XYZ>>(), v).Select(f => f[0]).ToList())).Where(p => Math.Abs(p.Volume) > 1e-12).ToList();
        }
    }

    public class Solid : GeometryObject
    {
        internal readonly List<Poly> Pieces;
        internal readonly List<List<List<XYZ>>> Boundary;
        readonly FaceArray _faces = new FaceArray();
        readonly EdgeArray _edges = new EdgeArray();
        internal Solid(List<List<List<XYZ>>> boundary, List<Poly> pieces)
        {
            Boundary = boundary; Pieces = pieces;
            var byKey = new Dictionary<string, Edge>();
            string K(XYZ p) => $"{Math.Round(p.X, 7)},{Math.Round(p.Y, 7)},{Math.Round(p.Z, 7)}";
            foreach (var loops in boundary)
            {
                var face = new PlanarFace(loops); _faces.Append(face);
                foreach (var l in loops)
                {
                    var ea = new EdgeArray();
                    for (int i = 0; i < l.Count; i++)
                    {
                        XYZ a = l[i], b = l[(i + 1) % l.Count];
                        if (byKey.TryGetValue(K(b) + "|" + K(a), out var e) && e.F1 == null) e.F1 = face;
                        else { e = new Edge(a, b, face); byKey[K(a) + "|" + K(b)] = e; _edges.Append(e); }
                        ea.Append(e);
                    }
                    face.Loops.Append(ea);
                }
            }
        }
        internal static Solid FromPieces(List<Poly> pieces)
        {
            var faces = new List<List<List<XYZ>>>();
            foreach (var p in pieces)
                foreach (var f in p.Faces)
                {
                    var n = Poly.Newell(f).Normalize(); var probe = f.Aggregate(XYZ.Zero, (s, q) => s + q) / f.Count + n * 1e-6;
                    if (!pieces.Any(o => o != p && o.Contains(probe, -1e-9))) faces.Add(new List<List<XYZ>> { f });
                }
            return new Solid(faces, pieces);
        }
        internal Solid Transformed(Transform t) =>
            new Solid(Boundary.Select(f => f.Select(l => l.Select(t.OfPoint).ToList()).ToList()).ToList(), Pieces.Select(p => p.Transformed(t)).ToList());
        public FaceArray Faces => _faces;
        public EdgeArray Edges => _edges;
        public double Volume => Pieces.Sum(p => p.Volume);
        public BoundingBoxXYZ GetBoundingBox()
        {
            var pts = Pieces.SelectMany(p => p.Faces).SelectMany(f => f).ToList();
            if (pts.Count == 0) return null;
            return new BoundingBoxXYZ { Min = new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z)), Max = new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z)) };
        }
        /// <summary>
        /// Lines are clipped exactly against each convex piece, but other curves are sampled at 720
        /// even steps and bisected at each change, so inside or outside runs shorter than one step
        /// can be missed. Unbound curves are also cut to the parameter range ±1e7. Revit computes
        /// these segments exactly.
        /// </summary>
        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options)
        {
            double lo = curve.IsBound ? curve.P0 : -1e7, hi = curve.IsBound ? curve.P1 : 1e7;
            var ins = new List<(double a, double b)>();
            if (curve is Line line)
            {
                foreach (var p in Pieces)
                {
                    double a = lo, b = hi; bool empty = false;
                    foreach (var (n, d) in p.Planes)
                    {
                        double f0 = n.DotProduct(line.O) - d, fd = n.DotProduct(line.Dir);
                        if (Math.Abs(fd) < 1e-12) { if (f0 > 1e-9) { empty = true; break; } continue; }
                        var t = -f0 / fd; if (fd > 0) b = Math.Min(b, t); else a = Math.Max(a, t);
                    }
                    if (!empty && b - a > 1e-9) ins.Add((a, b));
                }
            }
            else
            {
                const int N = 720; bool In(double t) => Pieces.Any(p => p.Contains(curve.At(t), 1e-9));
                double prev = lo; bool pin = In(lo); double start = lo;
                for (int i = 1; i <= N; i++)
                {
                    double t = lo + (hi - lo) * i / N; bool tin = In(t);
                    if (tin != pin)
                    {
                        double x0 = prev, x1 = t;
                        for (int k = 0; k < 60; k++) { var m = (x0 + x1) / 2; if (In(m) == pin) x0 = m; else x1 = m; }
                        if (pin) ins.Add((start, x0)); else start = x1;
                        pin = tin;
                    }
                    prev = t;
                }
                if (pin) ins.Add((start, hi));
            }
            var merged = new List<(double a, double b)>();
            foreach (var iv in ins.OrderBy(i => i.a))
                if (merged.Count > 0 && iv.a <= merged[merged.Count - 1].b + 1e-9) merged[merged.Count - 1] = (merged[merged.Count - 1].a, Math.Max(merged[merged.Count - 1].b, iv.b));
                else merged.Add(iv);
            if (options?.ResultType == SolidCurveIntersectionMode.CurveSegmentsOutside)
            {
                var outs = new List<(double a, double b)>(); double s = lo;
                foreach (var iv in merged) { if (iv.a - s > 1e-9) outs.Add((s, iv.a)); s = iv.b; }
                if (hi - s > 1e-9) outs.Add((s, hi));
                merged = outs;
            }
            var res = new SolidCurveIntersection();
            foreach (var (a, b) in merged)
            {
                Curve seg = curve is Line l ? Line.Make(l.At(a), l.At(b)) : curve.Clone();
                if (!(seg is Line)) seg.MakeBound(a, b);
                res.Segments.Add(seg); res.Extents.Add(new CurveExtents(a, b));
            }
            return res;
        }
    }

    public class CurveExtents { internal CurveExtents(double s, double e) { StartParameter = s; EndParameter = e; } public double StartParameter { get; } public double EndParameter { get; } }

    public class SolidCurveIntersectionOptions { public SolidCurveIntersectionMode ResultType { get; set; } }

    public class SolidCurveIntersection : IEnumerable<Curve>
    {
        internal readonly List<Curve> Segments = new List<Curve>();
        internal readonly List<CurveExtents> Extents = new List<CurveExtents>();
        public IEnumerator<Curve> GetEnumerator() => Segments.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Face : GeometryObject
    {
        public Reference Reference { get; internal set; }
        public ElementId MaterialElementId { get; internal set; } = ElementId.InvalidElementId;
        public virtual double Area => 0;
        public EdgeArrayArray EdgeLoops => Loops;
        internal readonly EdgeArrayArray Loops = new EdgeArrayArray();
        /// <summary>
        /// Faces other than PlanarFace, such as CylindricalFace, throw NotSupportedException from
        /// Project and Intersect and report an Area of 0 in this stub, unlike Revit, which computes
        /// these for every face type.
        /// </summary>
        public virtual IntersectionResult Project(XYZ point) => throw new NotSupportedException();
        public virtual SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results) => throw new NotSupportedException();
        public IList<CurveLoop> GetEdgesAsCurveLoops() =>
            Loops.Select(ea => CurveLoop.Create(ea.Select(e => e.AsCurveFollowingFace(this)).ToList())).ToList();
    }

    public class PlanarFace : Face
    {
        internal readonly List<List<XYZ>> Pts;
        internal PlanarFace(List<List<XYZ>> loops)
        {
            Pts = loops; FaceNormal = loops.Aggregate(XYZ.Zero, (s, l) => s + Poly.Newell(l)).Normalize();
            Origin = loops[0][0]; XVector = (loops[0][1] - loops[0][0]).Normalize(); YVector = FaceNormal.CrossProduct(XVector);
        }
        public XYZ FaceNormal { get; }
        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public override double Area => Pts.Sum(l => Poly.Newell(l).DotProduct(FaceNormal));
        public XYZ Evaluate(UV uv) => Origin + XVector * uv.U + YVector * uv.V;
        UV ToUV(XYZ p) { var d = p - Origin; return new UV(d.DotProduct(XVector), d.DotProduct(YVector)); }
        public bool IsInside(UV uv)
        {
            bool inside = false;
            foreach (var l in Pts.Select(l => l.Select(ToUV).ToList()))
                for (int i = 0, j = l.Count - 1; i < l.Count; j = i++)
                {
                    // on the boundary counts as inside
                    var a = l[j]; var b = l[i]; var ab = b - a; var len = Math.Sqrt(ab.U * ab.U + ab.V * ab.V);
                    if (len > 0) { var t = ((uv.U - a.U) * ab.U + (uv.V - a.V) * ab.V) / (len * len); if (t >= 0 && t <= 1 && (a + ab * t).DistanceTo(uv) < 1e-9) return true; }
                    if ((b.V > uv.V) != (a.V > uv.V) && uv.U < (a.U - b.U) * (uv.V - b.V) / (a.V - b.V) + b.U) inside = !inside;
                }
            return inside;
        }
        public override IntersectionResult Project(XYZ point)
        {
            var uv = ToUV(point);
            if (!IsInside(uv)) return null;
            var q = Evaluate(uv);
            return new IntersectionResult { XYZPoint = q, UVPoint = uv, Distance = q.DistanceTo(point) };
        }
        /// <summary>
        /// Only lines and arcs are tested in this stub. Any other curve type finds no hits and
        /// gives Disjoint, unlike Revit, which intersects every curve type.
        /// </summary>
        public override SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results)
        {
            results = null; var hits = new List<XYZ>();
            var plane = Plane.CreateByOriginAndBasis(Origin, XVector, YVector);
            if (curve is Line l)
            {
                var dn = l.Dir.DotProduct(FaceNormal); var f0 = plane.SignedDistance(l.O);
                if (Math.Abs(dn) < 1e-12)
                {
                    if (Math.Abs(f0) > 1e-9) return SetComparisonResult.Disjoint;
                    return curve.Tessellate().Concat(new[] { curve.IsBound ? curve.Evaluate(0.5, true) : l.O }).Any(p => IsInside(ToUV(p))) ? SetComparisonResult.Subset : SetComparisonResult.Disjoint;
                }
                var t = -f0 / dn; if (curve.IsInside(t)) hits.Add(l.At(t));
            }
            else if (curve is Arc a)
            {
                var dir = a.Normal.CrossProduct(FaceNormal);
                if (dir.GetLength() < 1e-12) return Math.Abs(plane.SignedDistance(a.Center)) < 1e-9 ? SetComparisonResult.Subset : SetComparisonResult.Disjoint;
                dir = dir.Normalize();
                var toLine = FaceNormal - a.Normal * FaceNormal.DotProduct(a.Normal); // in arc plane, towards the face plane
                var p0 = a.Center - toLine.Normalize() * (plane.SignedDistance(a.Center) / toLine.Normalize().DotProduct(FaceNormal));
                hits.AddRange(a.CircleLine(p0, dir).Where(p => a.Project(p).Distance < 1e-6));
            }
            hits = hits.Where(p => IsInside(ToUV(p))).ToList();
            if (hits.Count == 0) return SetComparisonResult.Disjoint;
            results = new IntersectionResultArray();
            foreach (var p in hits) results.Append(new IntersectionResult { XYZPoint = p, UVPoint = ToUV(p), Parameter = curve.Project(p).Parameter });
            return SetComparisonResult.Overlap;
        }
    }

    /// <summary>Only a type here: the stand-in's solids have planar faces.</summary>
    public class CylindricalFace : Face
    {
    }

    public class Edge : GeometryObject
    {
        internal readonly XYZ A, B; internal readonly Face F0; internal Face F1;
        internal Edge(XYZ a, XYZ b, Face f0) { A = a; B = b; F0 = f0; }
        public Reference Reference { get; internal set; }
        /// <summary>
        /// Edges here are always straight segments between two points, so AsCurve never returns an
        /// Arc, unlike Revit, which does so for the curved edges of round solids.
        /// </summary>
        public Curve AsCurve() => Line.Make(A, B);
        public Curve AsCurveFollowingFace(Face face) => face == F1 ? Line.Make(B, A) : Line.Make(A, B);
        public Face GetFace(int i) => i == 0 ? F0 : F1;
        public XYZ Evaluate(double p) => A + (B - A) * p;
        public IList<XYZ> Tessellate() => new List<XYZ> { A, B };
    }

    public class FaceArray : IEnumerable<Face>
    {
        readonly List<Face> _items = new List<Face>();
        public void Append(Face f) => _items.Add(f);
        public IEnumerator<Face> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class EdgeArray : IEnumerable<Edge>
    {
        readonly List<Edge> _items = new List<Edge>();
        public void Append(Edge e) => _items.Add(e);
        public IEnumerator<Edge> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class EdgeArrayArray : IEnumerable<EdgeArray>
    {
        readonly List<EdgeArray> _items = new List<EdgeArray>();
        public int Size => _items.Count;
        public void Append(EdgeArray e) => _items.Add(e);
        public IEnumerator<EdgeArray> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class GeometryCreationUtilities
    {
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            var v = extrusionDir.Normalize() * extrusionDist;
            var loops = profileLoops.Select(l => l.Points()).ToList();
            return Extrude(loops[0], loops.Skip(1).ToList(), v);
        }
        internal static Solid Extrude(List<XYZ> outer, List<List<XYZ>> holes, XYZ v)
        {
            var pieces = Poly.ConvexPrisms(outer, v);
            foreach (var h in holes) { var hp = Poly.ConvexPrisms(h, v); pieces = pieces.SelectMany(p => hp.Aggregate(new List<Poly> { p }, (acc, q) => acc.SelectMany(x => Poly.Subtract(x, q)).ToList())).ToList(); }
            return new Solid(Poly.PrismFaces(outer, holes, v), pieces);
        }
    }

    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform) => solid.Transformed(transform);
        public static Solid Clone(Solid solid) => solid.Transformed(Transform.Identity);
    }

    public static class BooleanOperationsUtils
    {
        /// <summary>
        /// Results are rebuilt from convex pieces, so one flat side of the result can come back
        /// split into several coplanar PlanarFace objects, unlike Revit, which returns merged
        /// faces.
        /// </summary>
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType type)
        {
            List<Poly> Minus(List<Poly> a, List<Poly> b) => b.Aggregate(a, (acc, q) => acc.SelectMany(x => Poly.Subtract(x, q)).ToList());
            switch (type)
            {
                case BooleanOperationsType.Union:
                    if (solid0.Pieces.Count == 0) return SolidUtils.Clone(solid1);
                    if (solid1.Pieces.Count == 0) return SolidUtils.Clone(solid0);
                    return Solid.FromPieces(solid0.Pieces.Concat(Minus(solid1.Pieces, solid0.Pieces)).ToList());
                case BooleanOperationsType.Difference:
                    return Solid.FromPieces(Minus(solid0.Pieces, solid1.Pieces));
                default:
                    return Solid.FromPieces(solid0.Pieces.SelectMany(a => solid1.Pieces.Select(b => Poly.Intersect(a, b))).Where(p => p != null).ToList());
            }
        }
    }

    public class Options
    {
        public bool ComputeReferences { get; set; }
        public bool IncludeNonVisibleObjects { get; set; }
        public View View { get; set; }
    }

    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        internal readonly List<GeometryObject> Items;
        internal GeometryElement(IEnumerable<GeometryObject> items) { Items = items.ToList(); }
        public GeometryElement GetTransformed(Transform t) => new GeometryElement(Items.Select(o => o is Solid s ? s.Transformed(t) : o is Curve c ? c.CreateTransformed(t) : o));
        public IEnumerator<GeometryObject> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GeometryInstance : GeometryObject
    {
        readonly GeometryElement _symbolGeometry;
        public Transform Transform { get; }
        /// <summary>
        /// Nothing in this stub assigns the symbol geometry or the Transform, so
        /// GetInstanceGeometry throws NullReferenceException, unlike Revit, which returns the
        /// symbol geometry moved by the instance transform.
        /// </summary>
        public GeometryElement GetInstanceGeometry() => _symbolGeometry.GetTransformed(Transform);
    }
}
