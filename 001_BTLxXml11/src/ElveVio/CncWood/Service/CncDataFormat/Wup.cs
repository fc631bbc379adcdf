using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine;
using ElveVio.CncWood.Service.CncDataFormat.Implementations.WupMachine.Providers.NailingLines;
using ElveVio.CncWood.Service.Frame.LayeredFrame.Parsed;
using ElveVio.CncWood.Utils;
using ElveVio.ElementExtentions;
using ElveVio.ElementExtentions.StorageClasses.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;

namespace ElveVio.CncWood.Service.CncDataFormat
{
    // One frame for a Weinmann machine: its layers analysed (members, nailing lines of sheathing layers, trimming of sheathing
    // and siding layers) and written as WUP text. Lengths in mm, frame coordinates: x from the frame's left plane, y from its
    // bottom plane, z from its back plane.
    //   ELM l,h,t,"name",x0                  the frame (x0: its place on the table when frames share a file)
    //   LAYER i,"comment"                    the lines up to the next LAYER belong to this layer
    //   ST type,x0,y0,z0,x1,y1,z1,"name"     a member (box), PL the same for a sheet
    //   NR x0,y0,x1,y1,z,spacing             a nailing line
    //   PSG n / PAF n / PSF n, PP .., PB ..  trimming paths and blocked areas (ComponentOperation)
    public class Wup
    {
        private readonly DocumentContainer _docH;
        private readonly INailerProvider _nailerProvider;

        public Wup(DocumentContainer docH, INailerProvider nailerProvider)
        {
            _docH = docH;
            _nailerProvider = nailerProvider;
        }

        public double lx { get; set; }
        public double X0 { get; set; }
        public LayeredHostM Host { get; private set; }
        public List<HostLayer> FrameLayers { get; } = new List<HostLayer>();

        public Wup Analyze(IParsedHost parsedHost, SheatingNailingConfig nailingConfig)
        {
            Host = new LayeredHostM { FramedHost = parsedHost };
            lx = parsedHost.BoundingL;
            foreach (var parsedLayer in parsedHost.ParsedLayers.OrderBy(x => x.LayerIndex))
                Host.Layers.Add(new LayerM { DocH = _docH, ParentHost = Host, ParsedHostLayer = parsedLayer, LayerIndex = parsedLayer.LayerIndex });
            var config = parsedHost.Frame.FrameAnalyzerConfig;
            foreach (var layer in Host.Layers)
            {
                layer.AnalyzeMembers();
                var hostLayer = new HostLayer(layer);
                FrameLayers.Add(hostLayer);
                if (hostLayer.IsSidingLayer())
                    new SidingLayerTrimmer(_docH, new BlockedAreaCreator(_docH)).TrimSidings(parsedHost, hostLayer, config);
                else if (layer.ParsedHostLayer is ParsedLayerPaneling && !layer.IsVirtualLayer)
                {
                    if (nailingConfig != null) layer.CalculateNailCurves(nailingConfig, _nailerProvider);
                    if (hostLayer.Components.Count > 0) SheetingLayersTrimmer.TrimSheeting(_docH, parsedHost, hostLayer, config);
                }
            }
            return this;
        }

        public IEnumerable<string> GetLines()
        {
            var host = Host.FramedHost;
            var bp = host.BP;
            var config = host.Frame.FrameAnalyzerConfig;
            string F(double feet) => Mm(feet).ToString("0.##", CultureInfo.InvariantCulture);
            double X(XYZ p) => (bp.Left.Origin - p).DotProduct(bp.Left.Normal);
            double Y(XYZ p) => (bp.Bottom.Origin - p).DotProduct(bp.Bottom.Normal);
            double Z(XYZ p) => (bp.Back.Origin - p).DotProduct(bp.Back.Normal);
            yield return $"ELM {F(host.BoundingL)},{F(host.BoundingH)},{F(host.BoundingThickness)},\"{CNCElementCollection.GetMarkOrId(host.Frame.HostElement)}\",{F(X0)}";
            foreach (var hostLayer in FrameLayers)
            {
                var layer = hostLayer.Layer;
                yield return $"LAYER {layer.LayerIndex},\"{layer.GetLayerComment()}\"";
                foreach (var m in layer.Members.Concat(layer.SubFrames.SelectMany(x => x.Members)).Concat(layer.Sills))
                {
                    var e = m.ParsedElement?.E ?? m.PartE;
                    var pts = e?.GetVisibleSolids().SelectMany(s => s.Edges.Cast<Edge>()).SelectMany(x => x.Tessellate()).ToList();
                    if (pts == null || pts.Count == 0) continue;
                    var name = config?.AdvancedConfig != null ? HelperUtils.ComposeName(config.ExportConfig, config.AdvancedConfig.ElementIdNameSettings, m) : null;
                    yield return $"{(m.PartE != null ? "PL" : "ST")} {m.MemberType},{F(pts.Min(X))},{F(pts.Min(Y))},{F(pts.Min(Z))},{F(pts.Max(X))},{F(pts.Max(Y))},{F(pts.Max(Z))},\"{name ?? e.Name}\"";
                }
                double spacing = layer.CurrentLayerConfig?.GetOffset(NailingLineOffsetType.NailingSpacingInterior) ?? 0;
                foreach (var c in layer.NailCurves ?? new List<Curve>())
                {
                    XYZ a = c.GetEndPoint(0), b = c.GetEndPoint(1);
                    yield return $"NR {F(X(a))},{F(Y(a))},{F(X(b))},{F(Y(b))},{F(Z(a))},{F(spacing)}";
                }
                foreach (var op in hostLayer.Operations)
                    yield return op.ToString();
            }
        }

        private double Mm(double feet) => Math.Abs(feet) < 1e-9 ? 0 : ComponentOperation.Mm(feet, _docH.Doc);
    }
}
