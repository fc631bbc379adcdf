using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CncWood.ExporterConfiguration;
using ElveVio.ElementExtentions;
using ElveVio.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using ElveVio.ElementUtils;
using ElveVio.ElementUtils.GeometryUtils;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Classes.Profile;

namespace ElveVio.CncWood.Service.Frame.LayeredFrame
{
    /// <summary>An exported frame host with its layers of members.</summary>
    public class CncFrame
    {
        public DocumentContainer DocH { get; set; }
        public Element HostElement { get; set; }
        public List<FrameLayerM> Layers { get; set; } = new List<FrameLayerM>();
        public FrameVectors FrameVectors { get; set; }
        public Transform RotationToXYZTransform { get; set; }
        public List<ICut> HostedCuts { get; set; } = new List<ICut>();
        public FrameAnalyzerConfiguration FrameAnalyzerConfig { get; set; }
        public bool ExportFlipped => FrameAnalyzerConfig?.ExportConfig?.FrameElementsConfig?.ExportFlipped ?? false;

        /// <summary>
        /// The frame of a host: one main layer holding the host's frames; its interior / exterior planes
        /// bound the frame members across the frame normal; its compound layer is the core's. Then a layer per compound-structure layer outside the core.
        /// </summary>
        public static CncFrame CreateCncFrameStructure(DocumentContainer docH, WallAndFrames wallAndFrames)
        {
            var host = wallAndFrames?.FrameHost;
            if (host?.DirectFrameHost == null || host.Fv == null)
                return null;
            var frame = new CncFrame { DocH = docH, HostElement = host.DirectFrameHost, FrameVectors = host.Fv };
            var hostLayers = CompoundStructureExtensions.Utilities.HostObjectProfileUtilities.GetAllLayers(host.DirectFrameHost);
            var layer = FrameLayerM.CreateLayer(frame, new List<Element>(), new List<Part>());
            // the core's structure layer (else its first layer) is the main layer's compound layer
            layer.CompoundLayerStructureInfo = hostLayers.Where(l => l.IsInCoreBoundary).OrderBy(l => l.Layer.Function != MaterialFunctionAssignment.Structure).FirstOrDefault();
            layer.LayerTotalFrames = (wallAndFrames.Frames ?? new List<TotalFrame>()).FindAll(f => f.LayerInfo.MainLayer?.IsInCoreBoundary != false);
            if (layer.LayerTotalFrames.Count > 0)
                layer.FramesConfigType = layer.LayerTotalFrames[0].GetConfigurationType();
            var n = host.Fv.Normal;
            var points = layer.LayerTotalFrames.SelectMany(f => f.GetMembers(docH.Doc))
                .SelectMany(e => ElementGeometryBoundaryUtils.GetAllPoints(new List<Element> { e }, true)).ToList();
            if (points.Count > 0)
            {
                layer.PE = PlaneUtils.NewPlane(n, points.OrderByDescending(p => p.DotProduct(n)).First());
                layer.PI = PlaneUtils.NewPlane(n.Negate(), points.OrderBy(p => p.DotProduct(n)).First());
            }
            frame.Layers.Add(layer);
            // the host's layers outside the core (sheathing, siding, ...), each by its layer configuration
            var hostConfig = new Revit.FramingExtensions4D.UI.ViewModels.FrameHostTypes.HostObjectAttrbutesAndLayerInfo(host.DirectFrameHost);
            foreach (var info in hostLayers.Where(l => !l.IsInCoreBoundary))
                frame.Layers.Add(FrameLayerM.CreateLayer(frame, host, info, hostConfig, hostConfig.FindInConfig(docH.Doc, info)));
            return frame;
        }
    }
}
