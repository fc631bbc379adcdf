// Stand-in for the Revit API (Revit 2019-2021): XYZ, UV, Transform, Plane, bounding boxes.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ() { }
        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        /// <summary>
        /// Revit throws for an index other than 0, 1 or 2. This stub returns Z for any such index,
        /// including negative ones.
        /// </summary>
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public static XYZ Zero => new XYZ(0, 0, 0);
        public static XYZ BasisX => new XYZ(1, 0, 0);
        public static XYZ BasisY => new XYZ(0, 1, 0);
        public static XYZ BasisZ => new XYZ(0, 0, 1);
        public XYZ Add(XYZ o) => new XYZ(X + o.X, Y + o.Y, Z + o.Z);
        public XYZ Subtract(XYZ o) => new XYZ(X - o.X, Y - o.Y, Z - o.Z);
        public XYZ Multiply(double d) => new XYZ(X * d, Y * d, Z * d);
        public XYZ Divide(double d) => new XYZ(X / d, Y / d, Z / d);
        public XYZ Negate() => new XYZ(-X, -Y, -Z);
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double TripleProduct(XYZ m, XYZ n) => DotProduct(m.CrossProduct(n));
        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public XYZ Normalize() { var l = GetLength(); return l < 1e-300 ? Zero : Divide(l); }
        public double DistanceTo(XYZ o) => Subtract(o).GetLength();
        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, 1e-9);
        public bool IsAlmostEqualTo(XYZ o, double tol) => DistanceTo(o) <= tol;
        public bool IsZeroLength() => GetLength() < 1e-9;
        public double AngleTo(XYZ o) { var c = Normalize().DotProduct(o.Normalize()); return Math.Acos(Math.Max(-1, Math.Min(1, c))); }
        public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
        public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
        public static XYZ operator -(XYZ a) => a.Negate();
        public static XYZ operator *(XYZ a, double d) => a.Multiply(d);
        public static XYZ operator *(double d, XYZ a) => a.Multiply(d);
        public static XYZ operator /(XYZ a, double d) => a.Divide(d);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
    }

    public class UV
    {
        public UV() { }
        public UV(double u, double v) { U = u; V = v; }
        public double U { get; }
        public double V { get; }
        public static UV operator +(UV a, UV b) => new UV(a.U + b.U, a.V + b.V);
        public static UV operator -(UV a, UV b) => new UV(a.U - b.U, a.V - b.V);
        public static UV operator *(UV a, double d) => new UV(a.U * d, a.V * d);
        public double DistanceTo(UV o) => Math.Sqrt((U - o.U) * (U - o.U) + (V - o.V) * (V - o.V));
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9})", U, V);
    }

    public class Transform
    {
        Transform() { }
        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ BasisX { get; set; } = XYZ.BasisX;
        public XYZ BasisY { get; set; } = XYZ.BasisY;
        public XYZ BasisZ { get; set; } = XYZ.BasisZ;
        public static Transform Identity => new Transform();
        public static Transform CreateTranslation(XYZ v) => new Transform { Origin = v };
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
        {
            var k = axis.Normalize(); double c = Math.Cos(angle), s = Math.Sin(angle);
            XYZ Rot(XYZ v) => v * c + k.CrossProduct(v) * s + k * (k.DotProduct(v) * (1 - c));
            var t = new Transform { BasisX = Rot(XYZ.BasisX), BasisY = Rot(XYZ.BasisY), BasisZ = Rot(XYZ.BasisZ) };
            t.Origin = point - t.OfVector(point);
            return t;
        }
        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
        public XYZ OfPoint(XYZ p) => Origin + OfVector(p);
        public double Determinant => BasisX.TripleProduct(BasisY, BasisZ);
        public bool IsIdentity => AlmostEqual(Identity);
        public bool AlmostEqual(Transform o) => Origin.IsAlmostEqualTo(o.Origin) && BasisX.IsAlmostEqualTo(o.BasisX) && BasisY.IsAlmostEqualTo(o.BasisY) && BasisZ.IsAlmostEqualTo(o.BasisZ);
        /// <summary>this * right: applies right first.</summary>
        public Transform Multiply(Transform right) =>
            new Transform { Origin = OfPoint(right.Origin), BasisX = OfVector(right.BasisX), BasisY = OfVector(right.BasisY), BasisZ = OfVector(right.BasisZ) };
        public static Transform operator *(Transform l, Transform r) => l.Multiply(r);
    }

    public abstract class Surface { }

    public class Plane : Surface
    {
        Plane(XYZ o, XYZ x, XYZ y, XYZ n) { Origin = o; XVec = x; YVec = y; Normal = n; }
        public XYZ Origin { get; }
        public XYZ Normal { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            var n = normal.Normalize();
            if (n.IsZeroLength()) throw new Exceptions.ArgumentException("normal is zero length");
            // arbitrary-axis rule
            var x = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? XYZ.BasisY.CrossProduct(n) : XYZ.BasisZ.CrossProduct(n)).Normalize();
            return new Plane(origin, x, n.CrossProduct(x), n);
        }
        /// <summary>
        /// Revit rejects basis vectors that are not unit length or not perpendicular. This stub
        /// normalizes them and checks neither, so a skewed pair still gives a plane.
        /// </summary>
        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY)
        {
            var x = basisX.Normalize(); var y = basisY.Normalize();
            return new Plane(origin, x, y, x.CrossProduct(y).Normalize());
        }
        internal double SignedDistance(XYZ p) => (p - Origin).DotProduct(Normal);
    }

    /// <summary>
    /// Revit's BoundingBoxXYZ also carries a Transform and Enabled flags. This stub keeps only Min
    /// and Max, so both are read as model coordinates.
    /// </summary>
    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }
        public XYZ Max { get; set; }
    }

    public class BoundingBoxUV
    {
        public BoundingBoxUV() { }
        public BoundingBoxUV(double minU, double minV, double maxU, double maxV) { Min = new UV(minU, minV); Max = new UV(maxU, maxV); }
        public UV Min { get; set; }
        public UV Max { get; set; }
    }

    public class Outline
    {
        public Outline(XYZ min, XYZ max) { MinimumPoint = min; MaximumPoint = max; }
        public XYZ MinimumPoint { get; set; }
        public XYZ MaximumPoint { get; set; }
        public bool Intersects(Outline o, double tol)
        {
            for (int i = 0; i < 3; i++) if (o.MaximumPoint[i] < MinimumPoint[i] - tol || o.MinimumPoint[i] > MaximumPoint[i] + tol) return false;
            return true;
        }
    }
}
