// Stand-in for the Revit API (Revit 2019-2021): Curve, Line, Arc, CurveLoop and curve arrays, with real line/arc math.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
    }

    public class IntersectionResult
    {
        public XYZ XYZPoint { get; set; }
        public UV UVPoint { get; set; }
        public double Parameter { get; set; }
        public double Distance { get; set; }
    }

    public class IntersectionResultArray : IEnumerable<IntersectionResult>
    {
        readonly List<IntersectionResult> _items = new List<IntersectionResult>();
        public IntersectionResult get_Item(int i) => _items[i];
        public void Append(IntersectionResult r) => _items.Add(r);
        public IEnumerator<IntersectionResult> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class Curve : GeometryObject
    {
        internal const double Tol = 1e-6;
        internal double P0, P1;
        internal bool Bound = true;
        internal abstract XYZ At(double t);
        internal abstract XYZ D1(double t);
        internal abstract XYZ D2(double t);
        internal abstract Curve Copy();
        internal abstract double ClosestParam(XYZ p);
        internal abstract Curve Transformed(Transform t);
        internal abstract Curve Offset(double d, XYZ refVec);

        public Reference Reference { get; internal set; }
        public bool IsBound => Bound;
        public double Length => Bound ? Math.Abs(P1 - P0) * Scale : double.PositiveInfinity;
        internal virtual double Scale => 1;
        public double ApproximateLength => Length;
        /// <summary>
        /// Any index other than 0 gives the end here, and GetEndParameter does the same. Revit
        /// throws ArgumentOutOfRangeException for an index outside 0 and 1.
        /// </summary>
        public XYZ GetEndPoint(int i) { if (!Bound) throw new Exceptions.InvalidOperationException("Curve is unbound."); return At(i == 0 ? P0 : P1); }
        public double GetEndParameter(int i) => i == 0 ? P0 : P1;
        public double ComputeRawParameter(double n) => P0 + n * (P1 - P0);
        public XYZ Evaluate(double p, bool normalized) => At(normalized ? ComputeRawParameter(p) : p);
        public bool IsInside(double p) => !Bound || (p >= P0 - 1e-9 && p <= P1 + 1e-9);
        public Transform ComputeDerivatives(double p, bool normalized)
        {
            var t = normalized ? ComputeRawParameter(p) : p; var k = normalized ? P1 - P0 : 1;
            var d1 = D1(t) * k; var d2 = D2(t) * (k * k);
            var tr = Transform.Identity; tr.Origin = At(t); tr.BasisX = d1; tr.BasisY = d2; tr.BasisZ = d1.CrossProduct(d2).Normalize();
            return tr;
        }
        public Curve Clone() { var c = Copy(); c.Reference = null; return c; }
        public Curve CreateTransformed(Transform t) => Transformed(t);
        public Curve CreateOffset(double distance, XYZ referenceVector) => Offset(distance, referenceVector);
        public abstract Curve CreateReversed();
        public void MakeBound(double p0, double p1) { P0 = p0; P1 = p1; Bound = true; }
        public virtual void MakeUnbound() { Bound = false; }
        public IList<XYZ> Tessellate()
        {
            // Revit places tessellation points by its own tolerance, while this stub uses fixed
            // steps. A line gives its two ends, and other curves get one segment per π/24 of
            // parameter with at least two segments. For example, a 1-radian arc gives ceil(7.64) =
            // 8 segments and 9 points.
            int n = this is Line ? 1 : Math.Max(2, (int)Math.Ceiling(Math.Abs(P1 - P0) / (Math.PI / 24)));
            return Enumerable.Range(0, n + 1).Select(i => At(P0 + (P1 - P0) * i / n)).ToList();
        }
        public IntersectionResult Project(XYZ point)
        {
            var t = ClosestParam(point);
            if (Bound && !IsInside(t))
                t = At(P0).DistanceTo(point) <= At(P1).DistanceTo(point) ? P0 : P1;
            var q = At(t);
            return new IntersectionResult { XYZPoint = q, Parameter = t, Distance = q.DistanceTo(point) };
        }
        public SetComparisonResult Intersect(Curve other, out IntersectionResultArray results)
        {
            results = null;
            if (this is Line a && other is Line b)
            {
                if (Math.Abs(Math.Abs(a.Dir.DotProduct(b.Dir)) - 1) < 1e-12)
                {
                    var off = b.O - a.O; if ((off - a.Dir * off.DotProduct(a.Dir)).GetLength() > Tol) return SetComparisonResult.Disjoint;
                    if (!a.Bound || !b.Bound) return !a.Bound && !b.Bound ? SetComparisonResult.Equal : a.Bound ? SetComparisonResult.Subset : SetComparisonResult.Superset;
                    double s0 = a.ClosestParam(b.At(b.P0)), s1 = a.ClosestParam(b.At(b.P1));
                    double lo = Math.Min(s0, s1), hi = Math.Max(s0, s1);
                    if (hi < a.P0 - Tol || lo > a.P1 + Tol) return SetComparisonResult.Disjoint;
                    if (hi - lo < Tol || a.P1 - a.P0 < Tol || Math.Min(hi, a.P1) - Math.Max(lo, a.P0) < Tol)
                    { // touching at one point
                        var tp = Math.Abs(lo - a.P1) < Tol ? a.P1 : a.P0; results = new IntersectionResultArray();
                        results.Append(new IntersectionResult { XYZPoint = a.At(tp), Parameter = tp, UVPoint = new UV(tp, b.ClosestParam(a.At(tp))) });
                        return SetComparisonResult.Overlap;
                    }
                    if (Math.Abs(lo - a.P0) < Tol && Math.Abs(hi - a.P1) < Tol) return SetComparisonResult.Equal;
                    if (lo <= a.P0 + Tol && hi >= a.P1 - Tol) return SetComparisonResult.Subset;
                    if (lo >= a.P0 - Tol && hi <= a.P1 + Tol) return SetComparisonResult.Superset;
                    return SetComparisonResult.Overlap;
                }
                var w = a.O - b.O; double d = a.Dir.DotProduct(b.Dir), e = a.Dir.DotProduct(w), f = b.Dir.DotProduct(w), den = 1 - d * d;
                double ta = (d * f - e) / den, tb = (f - d * e) / den;
                if (a.At(ta).DistanceTo(b.At(tb)) > Tol || !a.IsInside(ta) || !b.IsInside(tb)) return SetComparisonResult.Disjoint;
                results = new IntersectionResultArray();
                results.Append(new IntersectionResult { XYZPoint = a.At(ta), Parameter = ta, UVPoint = new UV(ta, tb) });
                return SetComparisonResult.Overlap;
            }
            var pts = new List<XYZ>();
            if (this is Arc c1 && other is Arc c2)
            {
                if (c1.Normal.CrossProduct(c2.Normal).GetLength() < 1e-9)
                {
                    if (Math.Abs((c2.Center - c1.Center).DotProduct(c1.Normal)) > Tol) return SetComparisonResult.Disjoint;
                    var dv = c2.Center - c1.Center; var dd = dv.GetLength();
                    if (dd < Tol) return Math.Abs(c1.Radius - c2.Radius) < Tol ? SetComparisonResult.Overlap : SetComparisonResult.Disjoint;
                    var aa = (c1.Radius * c1.Radius - c2.Radius * c2.Radius + dd * dd) / (2 * dd); var h2 = c1.Radius * c1.Radius - aa * aa;
                    if (h2 < -Tol) return SetComparisonResult.Disjoint;
                    var ex = dv / dd; var ey = c1.Normal.CrossProduct(ex); var h = Math.Sqrt(Math.Max(0, h2));
                    pts.Add(c1.Center + ex * aa + ey * h); if (h > Tol) pts.Add(c1.Center + ex * aa - ey * h);
                }
                else
                {
                    var dir = c1.Normal.CrossProduct(c2.Normal).Normalize();
                    // a point on both planes
                    double h1 = c1.Normal.DotProduct(c1.Center), h2 = c2.Normal.DotProduct(c2.Center), nn = c1.Normal.DotProduct(c2.Normal), det = 1 - nn * nn;
                    var p = c1.Normal * ((h1 - h2 * nn) / det) + c2.Normal * ((h2 - h1 * nn) / det);
                    pts.AddRange(c1.CircleLine(p, dir).Where(q => Math.Abs(q.DistanceTo(c2.Center) - c2.Radius) < Tol));
                }
            }
            else if (this is Line || other is Line)
            {
                var l = (this as Line) ?? (Line)other; var arc = (this as Arc) ?? (Arc)other;
                pts.AddRange(arc.CircleLine(l.O, l.Dir));
            }
            var hits = pts.Where(q => Project(q).Distance < Tol && other.Project(q).Distance < Tol).ToList();
            if (hits.Count == 0) return SetComparisonResult.Disjoint;
            results = new IntersectionResultArray();
            foreach (var q in hits) { var pr = Project(q); results.Append(new IntersectionResult { XYZPoint = pr.XYZPoint, Parameter = pr.Parameter, UVPoint = new UV(pr.Parameter, other.Project(q).Parameter) }); }
            return SetComparisonResult.Overlap;
        }
    }

    public class Line : Curve
    {
        internal XYZ O, Dir;
        Line(XYZ o, XYZ dir, double p0, double p1, bool bound) { O = o; Dir = dir; P0 = p0; P1 = p1; Bound = bound; }
        public static Line CreateBound(XYZ end0, XYZ end1)
        {
            var len = end0.DistanceTo(end1);
            if (len < ApplicationServices.Application.ShortCurveToleranceValue)
                throw new Exceptions.ArgumentsInconsistentException("Curve length is too small for Revit's tolerance (as identified by Application.ShortCurveTolerance).");
            return new Line(end0, (end1 - end0) / len, 0, len, true);
        }
        internal static Line Make(XYZ end0, XYZ end1) { var len = end0.DistanceTo(end1); return new Line(end0, len > 0 ? (end1 - end0) / len : XYZ.BasisX, 0, len, true); }
        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction.Normalize(), 0, 0, false);
        public XYZ Direction => Dir;
        public XYZ Origin => Bound ? At(P0) : O;
        internal override XYZ At(double t) => O + Dir * t;
        internal override XYZ D1(double t) => Dir;
        internal override XYZ D2(double t) => XYZ.Zero;
        internal override double ClosestParam(XYZ p) => (p - O).DotProduct(Dir);
        internal override Curve Copy() => new Line(O, Dir, P0, P1, Bound);
        internal override Curve Transformed(Transform t)
        {
            var d = t.OfVector(Dir); var s = d.GetLength();
            return new Line(t.OfPoint(O), d / s, P0 * s, P1 * s, Bound);
        }
        internal override Curve Offset(double d, XYZ refVec) => new Line(O + Dir.CrossProduct(refVec).Normalize() * d, Dir, P0, P1, Bound);
        public override Curve CreateReversed() => Bound ? Make(At(P1), At(P0)) : new Line(O, Dir.Negate(), 0, 0, false);
    }

    public class Arc : Curve
    {
        XYZ _c, _x, _y; double _r;
        Arc(XYZ c, double r, XYZ x, XYZ y, double a0, double a1) { _c = c; _r = r; _x = x.Normalize(); _y = y.Normalize(); P0 = a0; P1 = a1; }
        public XYZ Center => _c;
        public double Radius => _r;
        public XYZ Normal => _x.CrossProduct(_y).Normalize();
        internal override double Scale => _r;
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            var n = (pointOnArc - end0).CrossProduct(end1 - pointOnArc);
            if (n.GetLength() < 1e-12) throw new Exceptions.ArgumentException("The points are collinear.");
            n = n.Normalize();
            // circumcentre of end0, pointOnArc, end1
            XYZ a = pointOnArc - end0, b = end1 - end0; var axb = a.CrossProduct(b);
            var c = end0 + (b.CrossProduct(axb) * a.DotProduct(a) + axb.CrossProduct(a) * b.DotProduct(b)) / (2 * axb.DotProduct(axb));
            var x = (end0 - c).Normalize(); var y = n.CrossProduct(x);
            var arc = new Arc(c, end0.DistanceTo(c), x, y, 0, 0);
            arc.P1 = arc.AngleOf(end1, 0); if (arc.P1 < 1e-12) arc.P1 = 2 * Math.PI;
            return arc;
        }
        double AngleOf(XYZ p, double from)
        {
            var d = p - _c; var a = Math.Atan2(d.DotProduct(_y), d.DotProduct(_x));
            while (a < from - 1e-12) a += 2 * Math.PI;
            while (a >= from + 2 * Math.PI - 1e-12) a -= 2 * Math.PI;
            return a;
        }
        internal override XYZ At(double t) => _c + (_x * Math.Cos(t) + _y * Math.Sin(t)) * _r;
        internal override XYZ D1(double t) => (_x * -Math.Sin(t) + _y * Math.Cos(t)) * _r;
        internal override XYZ D2(double t) => (_x * -Math.Cos(t) - _y * Math.Sin(t)) * _r;
        internal override double ClosestParam(XYZ p) => AngleOf(p, P0);
        internal override Curve Copy() => new Arc(_c, _r, _x, _y, P0, P1) { Bound = Bound };
        internal override Curve Transformed(Transform t)
        {
            var x = t.OfVector(_x); return new Arc(t.OfPoint(_c), _r * x.GetLength(), x, t.OfVector(_y), P0, P1) { Bound = Bound };
        }
        internal override Curve Offset(double d, XYZ refVec) =>
            new Arc(_c, _r + d * Math.Sign(refVec.DotProduct(Normal)), _x, _y, P0, P1) { Bound = Bound };
        public override Curve CreateReversed() => new Arc(_c, _r, _x, _y.Negate(), -P1, -P0) { Bound = Bound };
        /// <summary>Points where the unbound line (o, dir) meets the full circle.</summary>
        internal List<XYZ> CircleLine(XYZ o, XYZ dir)
        {
            var res = new List<XYZ>(); var n = Normal; var dn = dir.DotProduct(n); var on = (o - _c).DotProduct(n);
            if (Math.Abs(dn) > 1e-12)
            {
                var p = o - dir * (on / dn);
                if (Math.Abs(p.DistanceTo(_c) - _r) < Tol) res.Add(p);
                return res;
            }
            if (Math.Abs(on) > Tol) return res;
            var w = o - _c; double b = w.DotProduct(dir), cc = w.DotProduct(w) - _r * _r, disc = b * b - cc;
            if (disc < -Tol * Tol) return res;
            var s = Math.Sqrt(Math.Max(0, disc));
            res.Add(o + dir * (-b - s)); if (s > 1e-9) res.Add(o + dir * (-b + s));
            return res;
        }
    }

    public class CurveLoop : IEnumerable<Curve>
    {
        readonly List<Curve> _curves = new List<Curve>();
        public CurveLoop() { }
        public static CurveLoop Create(IList<Curve> curves) { var l = new CurveLoop(); foreach (var c in curves) l.Append(c); return l; }
        public void Append(Curve curve)
        {
            if (!curve.IsBound) throw new Exceptions.ArgumentException("The curve is unbound.");
            if (_curves.Count > 0 && !_curves[_curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), ApplicationServices.Application.VertexToleranceValue))
                throw new Exceptions.ArgumentException("This curve will make the loop not contiguous.");
            _curves.Add(curve);
        }
        public bool IsOpen() => _curves.Count == 0 || !_curves[_curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(_curves[0].GetEndPoint(0), ApplicationServices.Application.VertexToleranceValue);
        internal List<XYZ> Points() => _curves.SelectMany(c => c.Tessellate().Take(c.Tessellate().Count - 1)).ToList();
        public Plane GetPlane()
        {
            var pts = Points(); var n = Poly.Newell(pts);
            if (n.GetLength() < 1e-12 && _curves.Count > 0) // open collinear/straight pieces: plane through first curve and any other point
            {
                var d = (_curves[0].GetEndPoint(1) - _curves[0].GetEndPoint(0)).Normalize();
                foreach (var c in _curves) { var k = d.CrossProduct(c.GetEndPoint(1) - _curves[0].GetEndPoint(0)); if (k.GetLength() > 1e-9) { n = k; break; } }
            }
            if (n.GetLength() < 1e-12 || pts.Any(p => Math.Abs((p - pts[0]).DotProduct(n.Normalize())) > 1e-6))
                throw new Exceptions.InvalidOperationException("The curve loop is not planar.");
            var x = (_curves[0].GetEndPoint(1) - _curves[0].GetEndPoint(0)).Normalize(); n = n.Normalize();
            return Plane.CreateByOriginAndBasis(_curves[0].GetEndPoint(0), x, n.CrossProduct(x));
        }
        public static CurveLoop CreateViaOffset(CurveLoop loop, double offsetDist, XYZ normal) =>
            CreateViaOffset(loop, loop._curves.Select(_ => offsetDist).ToList(), normal);
        public static CurveLoop CreateViaOffset(CurveLoop loop, IList<double> offsetDists, XYZ normal)
        {
            var src = loop._curves; int n = src.Count; bool closed = !loop.IsOpen();
            var off = src.Select((c, i) => c.CreateOffset(offsetDists[i], normal)).ToList();
            var starts = new XYZ[n]; var ends = new XYZ[n];
            for (int i = 0; i < n; i++) { starts[i] = off[i].GetEndPoint(0); ends[i] = off[i].GetEndPoint(1); }
            for (int i = 0; i < n; i++)
            {
                int j = i + 1; if (j == n) { if (!closed) break; j = 0; }
                XYZ corner = null;
                if (off[i] is Line a && off[j] is Line b)
                {
                    var ua = Line.CreateUnbound(a.Origin, a.Direction); var ub = Line.CreateUnbound(b.Origin, b.Direction);
                    if (ua.Intersect(ub, out var r) == SetComparisonResult.Overlap && r != null) corner = r.get_Item(0).XYZPoint;
                }
                else
                {
                    var ua = off[i] is Line la ? Line.CreateUnbound(la.Origin, la.Direction) : off[i].Clone();
                    var ub = off[j] is Line lb ? Line.CreateUnbound(lb.Origin, lb.Direction) : off[j].Clone();
                    if (!(ua is Line)) ua.MakeUnbound(); if (!(ub is Line)) ub.MakeUnbound();
                    if (ua.Intersect(ub, out var r) == SetComparisonResult.Overlap && r != null)
                        corner = r.OrderBy(x => x.XYZPoint.DistanceTo(ends[i])).First().XYZPoint;
                }
                if (corner == null) corner = (ends[i] + starts[j]) / 2;
                ends[i] = corner; starts[j] = corner;
            }
            var res = new CurveLoop();
            for (int i = 0; i < n; i++)
            {
                if (off[i] is Line) res._curves.Add(Line.Make(starts[i], ends[i]));
                else res._curves.Add(Arc.Create(starts[i], ends[i], off[i].Evaluate(0.5, true)));
            }
            return res;
        }
        public IEnumerator<Curve> GetEnumerator() => _curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// This stub has no Append, indexer or size, so an instance always enumerates nothing; Revit's
    /// CurveArray is filled with Append.
    /// </summary>
    public class CurveArray : IEnumerable<Curve>
    {
        readonly List<Curve> _items = new List<Curve>();
        public IEnumerator<Curve> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

}
