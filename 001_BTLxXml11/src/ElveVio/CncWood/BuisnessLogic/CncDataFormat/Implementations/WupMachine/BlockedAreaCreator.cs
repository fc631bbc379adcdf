/*
 * Builds nail-free areas around trimming geometry in a layer plane and turns each area into WUP
 * operations. Straight separate curves become rectangles of width 2·offset. Drill holes and inner
 * loops are offset outward by the offset. Both paths end in Operations, which writes each loop as
 * a PSF start line with code 1, then a point for the loop's start, then one point or arc for each
 * curve's end. All coordinates are converted by ComponentOperation against the host's bounding
 * planes, so the same host must supply BP for every loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Geometry.Extensions;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // Areas where no nail may go (beside trimming cuts): their loops in the layer plane and their WUP paths ("SPF" start, then points).
    public class BlockedAreaCreator
    {
        /// <summary>
        /// Gives access to the Revit document, which the coordinate and unit conversion in
        /// ComponentOperation needs.
        /// </summary>
        private readonly DocumentContainer _docH;

        public BlockedAreaCreator(DocumentContainer docH)
        {
            _docH = docH;
        }

        // A strip of the offset's width on both sides of each straight curve.
        public (List<List<Curve>>, List<ComponentOperation>) CreateBlockedAreasForSeparateCurves(FrameAnalyzerConfiguration config,
            SheetLayersCombinedTrimmingInfo info, List<CurveAndLayers> curves, IParsedHost host, double offset)
        {
            var loops = new List<List<Curve>>();
            // Curves are first projected into the layer plane; only projections that are Lines
            // pass OfType<Line>, so arcs and other curves get no strip.
            foreach (var c in curves.Select(x => info.LayerPlane.Project(x.TrimCurve)).OfType<Line>())
            {
                // This is a vector in the plane, perpendicular to the line, with length offset.
                // For example, a line from (0,0,0) to (10,0,0) with normal Z and offset 1 gives
                // Z×X = (0,1,0), so the corners are (0,-1), (10,-1), (10,1) and (0,1), a 10 by 2
                // rectangle.
                var side = info.LayerPlane.Normal.CrossProduct(c.Direction).Normalize() * offset;
                XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1);
                var pts = new[] { a - side, b - side, b + side, a + side };
                // The modulo closes the loop: the fourth edge runs from pts[3] back to pts[0].
                loops.Add(Enumerable.Range(0, 4).Select(i => (Curve)Line.CreateBound(pts[i], pts[(i + 1) % 4])).ToList());
            }
            return (loops, Operations(loops, info, host));
        }

        // The hole's circle grown by the offset.
        public (List<List<Curve>>, List<ComponentOperation>) CreateBlockedAreaForDrillHole(FrameAnalyzerConfiguration config,
            SheetLayersCombinedTrimmingInfo info, CurveAndLayers hole, IParsedHost host, double offset) =>
            CreateBlockedAreaForInnerLoop(config, info, new List<CurveAndLayers> { hole }, host, offset);

        // The closed loop grown by the offset.
        public (List<List<Curve>>, List<ComponentOperation>) CreateBlockedAreaForInnerLoop(FrameAnalyzerConfiguration config,
            SheetLayersCombinedTrimmingInfo info, List<CurveAndLayers> loop, IParsedHost host, double offset)
        {
            // Each item contributes its CombinedCurves when present, and otherwise its single
            // TrimCurve, all projected into the layer plane.
            var curves = loop.SelectMany(x => x.CombinedCurves ?? new List<Curve> { x.TrimCurve }).Select(c => info.LayerPlane.Project(c)).ToList();
            var loops = new List<List<Curve>>();
            try
            {
                var cl = CurveLoop.Create(curves);
                // The loop is offset both ways and the result with the longer total length is
                // kept. This picks the outward loop whichever way the loop runs. For a circle of
                // radius r, the two results have lengths 2π(r+d) and 2π(r−d).
                var grown = new[] { offset, -offset }.Select(d => CurveLoop.CreateViaOffset(cl, d, info.LayerPlane.Normal).ToList())
                    .OrderByDescending(l => l.Sum(c => c.Length)).First();
                loops.Add(grown);
            }
            catch (Exception) { }
            // If CurveLoop creation or offsetting throws, loops stays empty, so the result has no
            // areas and Operations returns no operations.
            return (loops, Operations(loops, info, host));
        }

        private List<ComponentOperation> Operations(List<List<Curve>> loops, SheetLayersCombinedTrimmingInfo info, IParsedHost host)
        {
            var ops = new List<ComponentOperation>();
            foreach (var loop in loops)
            {
                // Every blocked loop opens with a PSF line whose code is 1.
                ops.Add(new ComponentOperation { OperationType = ComponentOperationType.PSF, Code = 1 });
                // The first curve's start point is emitted once. After that, each curve adds only
                // its end point, so the path closes on the loop's own start.
                ops.Add(Point(loop[0].GetEndPoint(0), info, host));
                foreach (var c in loop)
                    ops.Add(c is Arc ? ComponentOperation.CreateArcOperation(_docH.Doc, host.BP, c, c.Evaluate(0.5, true), info.LayerPlane, 0, 0, 0, 0)
                        : Point(c.GetEndPoint(1), info, host));
            }
            return ops;
        }

        private ComponentOperation Point(XYZ p, SheetLayersCombinedTrimmingInfo info, IParsedHost host) =>
            ComponentOperation.CalculatePPOperationForPoint(_docH.Doc, host.BP, p, info.LayerPlane, 0, 0, 0, 0);
    }
}
