using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Models;
using ElveVio.GeometryAnalyzer.ValueObjects;

namespace ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Implementations.PositionVectorsCalculators
{
    // Member axis from its location line (or its longest edge); sides from the face normals square to the axis.
    // Right points along the axis, Top and Front across it; all oriented towards positive model axes.
    public class PositionVectorsCalculator : IPositionVectorsCalculator
    {
        public PositionVectors Calculate(Element e, List<FaceInfo> faces)
        {
            XYZ d = ((e?.Location as LocationCurve)?.Curve as Line)?.Direction;
            if (d == null)
            {
                var edges = faces.SelectMany(f => f.F.EdgeLoops.Cast<EdgeArray>().SelectMany(l => l.Cast<Edge>())
                    .Select(x => Tuple.Create(f.T, x.AsCurve()))).ToList();
                var longest = edges.OrderByDescending(x => x.Item2.Length).FirstOrDefault();
                if (longest == null) return null;
                d = (longest.Item1 ?? Transform.Identity).OfVector(longest.Item2.GetEndPoint(1) - longest.Item2.GetEndPoint(0));
            }
            d = Positive(d.Normalize(), new XYZ(1, 1, 1));
            XYZ w = faces.Select(f => f.N).Where(n => n != null && Math.Abs(n.DotProduct(d)) < 1e-6)
                .OrderByDescending(n => Math.Abs(n.Z)).FirstOrDefault();
            if (w == null)
                w = d.CrossProduct(Math.Abs(d.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).Normalize();
            w = Positive(w, new XYZ(1, 1, 1));
            XYZ t = Positive(w.CrossProduct(d).Normalize(), new XYZ(1, 1, 1));
            return Create(d, t, w);
        }

        public static PositionVectors Create(XYZ right, XYZ top, XYZ front) => new PositionVectors
        {
            Right = right, Left = right.Negate(), Top = top, Bottom = top.Negate(), Front = front, Back = front.Negate()
        };

        // v or -v, whichever points along reference (ties resolved by the first non-zero coordinate).
        public static XYZ Positive(XYZ v, XYZ reference)
        {
            double s = v.DotProduct(reference);
            if (Math.Abs(s) < 1e-9) s = Math.Abs(v.X) > 1e-9 ? v.X : Math.Abs(v.Y) > 1e-9 ? v.Y : v.Z;
            return s < 0 ? v.Negate() : v;
        }
    }
}
