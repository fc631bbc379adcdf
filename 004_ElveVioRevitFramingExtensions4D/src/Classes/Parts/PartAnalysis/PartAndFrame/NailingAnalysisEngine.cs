using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Geometry;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // Nailing lines of sheathing parts: along every frame member under a part, on the part's outer face, kept off the part's
    // parallel edges, but on the member: DistanceEdgeOfPart from an edge where parts meet, DistanceEdgeSideAndMiddle /
    // DistanceEdgeBottomAndTop from the host's outline; ends of vertical lines shortened by CornerStapleByLongerSideOffset,
    // of others by DistanceEdgeOfPart; lines not longer than DistanceTransverseBacking + 2 x DistanceEdgeOfPart are dropped.
    public class NailingAnalysisEngine
    {
        private readonly CurrentCncNailingConfiguration _cfg;
        private readonly FramingHost _host;
        private readonly double _depth;
        private readonly XYZ _normal;
        private readonly Func<List<FamilyInstance>, List<FamilyInstance>> _beamsFilter;

        // depth: from the part's outer face to just inside the frame; normal: from the frame to the sheathing
        public NailingAnalysisEngine(CurrentCncNailingConfiguration cfg, FramingHost host, double depth, XYZ normal,
            Func<List<FamilyInstance>, List<FamilyInstance>> beamsFilter)
        {
            _cfg = cfg;
            _host = host;
            _depth = depth;
            _normal = normal;
            _beamsFilter = beamsFilter;
        }

        public List<PartNailingInfo> Export(List<Part> parts, List<FamilyInstance> beams) =>
            Export(PartsAnalysisInfoBuilder.Create(_host).SetAnalysisNormal(_normal).Build(parts), beams);

        public List<PartNailingInfo> Export(List<PartAnalysisInfo> parts, List<FamilyInstance> beams)
        {
            var res = new List<PartNailingInfo>();
            foreach (var info in parts)
            {
                var under = UnderPartBeamsLookup.ForPartInfo(info).SetExtrusionData(_normal.Negate(), _depth).FindUnderPartBeams(beams).ToList();
                if (_beamsFilter != null) under = _beamsFilter(under);
                var sources = PartNailingSourceBuilder.Create(info).SetSource(under).SetDirection(_normal)
                    .SetExtrusionData(_normal.Negate(), _depth).SetFrameVectors(_host.Fv).Build().ToList();
                foreach (var s in sources)
                    s.ElementCurvesClipedToPartAndElementSolid = s.ElementCurvesClipedToPartAndElementSolid.Select(c => NailingLine(info, s, c)).Where(c => c != null).ToList();
                sources.RemoveAll(s => s.ElementCurvesClipedToPartAndElementSolid.Count == 0);
                if (sources.Count > 0) res.Add(new PartNailingInfo(info, sources));
            }
            return SortByPartBottomLeftPoint(_host, res);
        }

        private Curve NailingLine(PartAnalysisInfo info, PartNailingSource source, Curve clip)
        {
            var plane = info.GetFacePlane();
            if (!(clip.CurveProjectionOnPlane(plane) is Line line) || line.Length < 1e-6) return null;
            bool vertical = IsVertical(_host, line);
            double sideOffset = _cfg.GetOffset(vertical ? NailingLineOffsetType.DistanceEdgeSideAndMiddle : NailingLineOffsetType.DistanceEdgeBottomAndTop);
            double edgeOfPart = _cfg.GetOffset(NailingLineOffsetType.DistanceEdgeOfPart);
            double endOffset = vertical ? _cfg.GetOffset(NailingLineOffsetType.CornerStapleByLongerSideOffset) : edgeOfPart;
            XYZ d = line.Direction, mid = line.Evaluate(0.5, true);
            foreach (var model in info.GetOutterAndInnerModels())
                foreach (var edge in model.GetAllEdges().Where(e => e.EdgeCurve is Line el && el.Direction.AreEqualInAnyDirection(d, 1e-4) && Overlap(el, line)))
                {
                    var inward = VectorFromPartEdgeToInsidePart(model, edge, info.PartFrontFace);
                    double dist = (mid - edge.EdgeCurve.GetEndPoint(0)).DotProduct(inward);
                    double offset = edge.EdgeType == PartEdgeType.PartEdge ? edgeOfPart : sideOffset;
                    if (dist < -1e-6 || dist >= offset) continue;
                    double shift = Math.Min(offset - dist, BeamExtent(source, mid, inward));
                    if (shift <= 0) continue;
                    line = (Line)line.CreateTransformed(Transform.CreateTranslation(inward * shift));
                    mid = line.Evaluate(0.5, true);
                }
            if (line.Length - 2 * edgeOfPart < Math.Max(_cfg.GetOffset(NailingLineOffsetType.DistanceTransverseBacking), 1e-3)) return null;
            return endOffset > 0 ? CurveUtils.LenthenCurve(line, -endOffset, -endOffset) : line;
        }

        private static bool Overlap(Line a, Line b)
        {
            var d = b.Direction;
            double a0 = a.GetEndPoint(0).DotProduct(d), a1 = a.GetEndPoint(1).DotProduct(d), b0 = b.GetEndPoint(0).DotProduct(d), b1 = b.GetEndPoint(1).DotProduct(d);
            return Math.Min(Math.Max(a0, a1), Math.Max(b0, b1)) - Math.Max(Math.Min(a0, a1), Math.Min(b0, b1)) > 1e-6;
        }

        // How far the member reaches from the point in the direction (the nailing line stays on the member).
        private static double BeamExtent(PartNailingSource source, XYZ point, XYZ direction) =>
            new[] { source.RightSidePlane, source.LeftSidePlane }.Where(p => p != null && p.Normal.DotProduct(direction) > 1e-6)
                .Select(p => (p.Origin - point).DotProduct(p.Normal) / p.Normal.DotProduct(direction)).DefaultIfEmpty(double.MaxValue).Min();

        private static bool IsVertical(FramingHost host, Curve c) => host.Fv.BottomToTop.AreEqualInAnyDirection(c.Direction(), 1e-4);

        // Perpendicular to the edge, in the part's plane, into the part (the face is the part's face).
        public static XYZ VectorFromPartEdgeToInsidePart(PartProfileModel profileModel, PartEdgeInfo partEdge, Face face)
        {
            var v = profileModel.Normal.CrossProduct(partEdge.EdgeCurve.Direction()).Normalize();
            return face?.Project(partEdge.EdgeCurve.Evaluate(0.5, true) + v * 0.01) != null ? v : v.Negate();
        }

        // Offset of a line from a vertical part edge = sideOffset, from any other edge = bottomTopOffset.
        public static double GetAppropriateSideOffset(FramingHost framingHost, Curve edge, double sideOffset, double bottomTopOffset) =>
            IsVertical(framingHost, edge) ? sideOffset : bottomTopOffset;

        // The configured offset from the edge, or the middle of the member part under the sheet where the member is narrower.
        public static double GetAppropriateSideOffsetNr1(FramingHost framingHost, Curve edge, PartNailingSource beamSource,
            CurrentCncNailingConfiguration cfg, XYZ vectorFromEdgeToInside)
        {
            double offset = GetAppropriateSideOffset(framingHost, edge, cfg.GetOffset(NailingLineOffsetType.DistanceEdgeSideAndMiddle),
                cfg.GetOffset(NailingLineOffsetType.DistanceEdgeBottomAndTop));
            double extent = BeamExtent(beamSource, edge.Evaluate(0.5, true), vectorFromEdgeToInside);
            return extent > 0 && extent < offset ? extent / 2 : offset;
        }

        public static List<PartNailingInfo> SortByPartBottomLeftPoint(FramingHost frameHost, List<PartNailingInfo> infos)
        {
            var fv = frameHost.Fv;
            double Min(PartNailingInfo i, XYZ v) => i.PartInfo.ProfileModel.GetAllCurves().SelectMany(c => new[] { c.GetEndPoint(0), c.GetEndPoint(1) }).Min(p => p.DotProduct(v));
            return infos.OrderBy(i => Math.Round(Min(i, fv.LeftToRight), 4)).ThenBy(i => Min(i, fv.BottomToTop)).ToList();
        }
    }
}
