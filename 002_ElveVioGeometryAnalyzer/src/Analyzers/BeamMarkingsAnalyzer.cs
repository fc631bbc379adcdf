using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.GeometryAnalyzer.Enums;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers;
using ElveVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using ElveVio.GeometryAnalyzer.Models;

namespace ElveVio.GeometryAnalyzer.Analyzers
{
    // Layout marks: where a member's box touches a long side of another member (a stud on a plate), that side gets a
    // mark with the touching rectangle (Loop), the touching member (Beam, MarkedUID) and the side (Position).
    public static class BeamMarkingsAnalyzer
    {
        const double Tol = 1e-4;

        public static void SetBeamMarkings(List<IParsedBeam> beams)
        {
            foreach (var b in beams.Where(x => x?.BP != null && x.BP.NotEmpty))
                b.BeamMarkings(beams.Where(o => o != b && o?.BP != null && o.BP.NotEmpty).Select(o => Mark(b, o)).Where(m => m != null).ToList());
        }

        static MarkingInfo Mark(IParsedBeam b, IParsedBeam o)
        {
            var bp = b.BP;
            var corners = o.BP.Corners();
            foreach (var side in new[] { CutPosition.TopSide, CutPosition.Bottom, CutPosition.FenceSide, CutPosition.BottomMin })
            {
                var pl = bp.GetBoundingPlaneByPosition(side);
                if (System.Math.Abs(corners.Min(c => pl.Normal.DotProduct(c - pl.Origin))) > Tol) continue;
                Plane a = null, z = null;
                bp.FindLeftRightSidePlanesForCutPossition(side, ref a, ref z);
                XYZ u = bp.Right.Normal, v = z.Normal;
                // Overlap of the two boxes along the member (u) and across the side (v).
                double u0 = System.Math.Max(corners.Min(c => c.DotProduct(u)), -bp.Left.Origin.DotProduct(bp.Left.Normal));
                double u1 = System.Math.Min(corners.Max(c => c.DotProduct(u)), bp.Right.Origin.DotProduct(u));
                double v0 = System.Math.Max(corners.Min(c => c.DotProduct(v)), -a.Origin.DotProduct(a.Normal));
                double v1 = System.Math.Min(corners.Max(c => c.DotProduct(v)), z.Origin.DotProduct(v));
                if (u1 - u0 < Tol || v1 - v0 < Tol) continue;
                XYZ n = pl.Normal, o0 = n * n.DotProduct(pl.Origin);
                var pts = new[] { new[] { u0, v0 }, new[] { u1, v0 }, new[] { u1, v1 }, new[] { u0, v1 } }.Select(k => o0 + u * k[0] + v * k[1]).ToList();
                return new MarkingInfo
                {
                    MarkType = MarkingInfoType.Beam, Position = side, Beam = o, MarkedUID = o.ElementUID, IsOnBounding = true,
                    Loop = Enumerable.Range(0, 4).Select(i => (Curve)Line.CreateBound(pts[i], pts[(i + 1) % 4])).ToList()
                };
            }
            return null;
        }
    }
}
