/*
 * Builds analysis data for the sheathing parts of a framing host; SetAnalysisNormal must be called
 * before Build, which reads the normal. For each part, Build takes the planar face that points
 * along the normal and lies furthest out. It turns each of that face's loops into a profile, with
 * the largest-area loop as the outer one and the rest as inner loops. Edges whose two ends both
 * lie at the host's extreme extent, left-right or bottom-top, become corners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.ElementExtentions;
using ElveVio.Geometry.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    // Part -> its face whose normal is the analysis normal (the outermost), its outer and inner loops; edges on the host's outline are corners.
    public class PartsAnalysisInfoBuilder
    {
        private readonly FramingHost _host;
        private XYZ _normal;

        private PartsAnalysisInfoBuilder(FramingHost host)
        {
            _host = host;
        }

        public static PartsAnalysisInfoBuilder Create(FramingHost host) => new PartsAnalysisInfoBuilder(host);

        public PartsAnalysisInfoBuilder SetAnalysisNormal(XYZ normal)
        {
            _normal = normal;
            return this;
        }

        // reversed: analyse the faces opposite to the normal
        public List<PartAnalysisInfo> Build(List<Part> parts, bool reversed = false)
        {
            var n = reversed ? _normal.Negate() : _normal;
            var fv = _host.Fv;
            // Sampled once for all parts; the minimum and maximum of these points along a
            // direction give the host's outline.
            var hostPts = _host.DirectFrameHost.GetVisibleSolids().SelectMany(s => s.Edges.Cast<Edge>()).SelectMany(e => e.Tessellate()).ToList();
            var res = new List<PartAnalysisInfo>();
            foreach (var part in parts ?? new List<Part>())
            {
                var face = part.GetVisibleSolids().SelectMany(s => s.Faces.OfType<PlanarFace>())
                    .Where(f => f.FaceNormal.IsAlmostEqualTo(n, 1e-6)).OrderByDescending(f => f.Origin.DotProduct(n)).FirstOrDefault();
                // Parts without a planar face pointing along the normal are skipped and left out
                // of the result.
                if (face == null) continue;
                var loops = face.GetEdgesAsCurveLoops().Select(l => ProfileCurveModel.Create(l.ToList(), n, fv.LeftToRight, fv.BottomToTop))
                    .OrderByDescending(m => Area(m, fv.LeftToRight, fv.BottomToTop)).ToList();
                var info = new PartAnalysisInfo(part, loops[0], face, fv);
                loops.Skip(1).ToList().ForEach(m => info.AddInnerLoop(new PartProfileModel(m, PartEdgePosition.SideEdge, fv)));
                foreach (var edge in info.GetOutterAndInnerModels().SelectMany(m => m.GetAllEdges()))
                    if (OnOutline(hostPts, edge.EdgeCurve, fv.LeftToRight) || OnOutline(hostPts, edge.EdgeCurve, fv.BottomToTop))
                        edge.EdgeType = PartEdgeType.Corner;
                res.Add(info);
            }
            return res;
        }

        private static bool OnOutline(List<XYZ> hostPts, Curve c, XYZ dir)
        {
            if (hostPts.Count == 0) return false;
            double a = c.GetEndPoint(0).DotProduct(dir), b = c.GetEndPoint(1).DotProduct(dir);
            // Both ends must lie within 1e-3 of the same extreme; e.g. with a host spanning 0..10,
            // an edge from 9.9995 to 10.0005 is on the outline.
            return new[] { hostPts.Min(p => p.DotProduct(dir)), hostPts.Max(p => p.DotProduct(dir)) }.Any(x => Math.Abs(a - x) < 1e-3 && Math.Abs(b - x) < 1e-3);
        }

        /// <summary>
        /// Shoelace sum over curve endpoints in the u,v plane (twice the area, unsigned), used only
        /// to rank loops; arcs count as their chords.
        /// </summary>
        private static double Area(ProfileCurveModel m, XYZ u, XYZ v) => Math.Abs(m.AllCurves.Sum(c =>
            c.GetEndPoint(0).DotProduct(u) * c.GetEndPoint(1).DotProduct(v) - c.GetEndPoint(1).DotProduct(u) * c.GetEndPoint(0).DotProduct(v)));
    }
}
