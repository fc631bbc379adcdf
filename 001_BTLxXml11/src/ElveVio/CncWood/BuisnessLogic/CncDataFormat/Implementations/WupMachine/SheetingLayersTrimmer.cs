/*
 * Builds saw paths that trim a sheathing layer along the frame outline and around its openings,
 * and appends them to the layer's operations. TrimSheeting gathers the enabled settings, the
 * layer's outer plane and the offset profiles. AddPath turns each curve chain into a reference
 * start plus one point or arc operation per curve, cutting as deep as the layer is wide.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.ElementExtentions;
using ElveVio.Geometry.Extensions;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.OpeningsInLayerProfile;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.Profile.FrameProfileWithOffset;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.UnitUtilities;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // Saw paths that trim a sheathing layer on the frame: its top and bottom (SheetingEnds_Nr2), its sides (SheetingSides_Nr3)
    // and the openings through it (OpeningEdges_Nr1), on the layer's outer face, as deep as the layer.
    public static class SheetingLayersTrimmer
    {
        // All curves are arcs of one centre.
        public static bool IsRoundHole(List<Curve> curves) =>
            curves != null && curves.Count > 0 && curves.All(c => c is Arc a && a.Center.ArePointsEqual(((Arc)curves[0]).Center));

        public static void TrimSheeting(DocumentContainer docH, IParsedHost host, HostLayer layer, FrameAnalyzerConfiguration config)
        {
            var settings = config?.AdvancedConfig?.SheetingTrimmingSettings;
            var info = layer.Layer.CompoundLayerInfo;
            var frameHost = new FramingHost(host.Frame.HostElement);
            var frame = TotalFrameUtils.GetTotalFramesFromElement(frameHost).FirstOrDefault();
            // If the settings, the compound-layer info or the frame is missing, the call ends with
            // nothing added; only the first frame found is used.
            if (settings == null || info == null || frame == null) return;
            var plane = info.IsExteriorFromCore ? layer.PE : layer.PI;
            // Returns the first item of that type whose Perform flag is set, or null, which
            // AddPath treats as nothing to do.
            SheetingTrimmingConfigItem Item(SheetingTrimmingType t) => settings.ConfigItems.Find(x => x.TrimmingType == t && x.Perform);
            var outline = new SingleFrameProfileWithOffsetsCalculator(frame, frameHost).GetProfileWithOffsets();
            var ends = Item(SheetingTrimmingType.SheetingEnds_Nr2);
            var sides = Item(SheetingTrimmingType.SheetingSides_Nr3);
            var openings = Item(SheetingTrimmingType.OpeningEdges_Nr1);
            // Ends trim the bottom and top curves and sides trim the left and right ones, each
            // chain as its own path.
            foreach (var (item, curves) in new[] { (ends, outline.BottomCurves), (ends, outline.TopCurves), (sides, outline.LeftSideCurves), (sides, outline.RightSideCurves) })
                AddPath(docH, host, layer, plane, info.Layer.Width, item, curves);
            if (openings != null)
                foreach (var opening in new OpeningInLayerCalculator(frameHost, info).CalculateOffsetedProfiles().SelectMany(x => x))
                    AddPath(docH, host, layer, plane, info.Layer.Width, openings, opening.AllCurves, true);
        }

        private static void AddPath(DocumentContainer docH, IParsedHost host, HostLayer layer, Plane plane, double depth,
            SheetingTrimmingConfigItem item, List<Curve> curves, bool closed = false)
        {
            if (item == null || curves == null || curves.Count == 0) return;
            double tilt = MyUnit.ConvertToDecimalDegreesFromApiWithRounding(item.TiltAngle, docH.Doc, true, true);
            ComponentOperation Point(XYZ p) => ComponentOperation.CalculatePPOperationForPoint(docH.Doc, host.BP, p, plane, 0, depth, item.ControlCode, tilt);
            // Only the first curve's start point is written; each later operation adds its curve's
            // end, so a chain must run end to start.
            var ops = new List<ComponentOperation> { ComponentOperation.CreateStartOperationRef(item.CommandCode, 2), Point(curves[0].GetEndPoint(0)) };
            // Arcs are written through their midpoint, at normalized parameter 0.5.
            foreach (var c in curves)
                ops.Add(c is Arc ? ComponentOperation.CreateArcOperation(docH.Doc, host.BP, c, c.Evaluate(0.5, true), plane, 0, depth, item.ControlCode, tilt) : Point(c.GetEndPoint(1)));
            // Opening loops are closed by repeating the start point when the last point does not
            // already match the first.
            if (closed && !ComponentOperation.AreLxLyLzEqual(ops[1], ops.Last())) ops.Add(Point(curves[0].GetEndPoint(0)));
            layer.Operations.AddRange(ops);
        }
    }
}
