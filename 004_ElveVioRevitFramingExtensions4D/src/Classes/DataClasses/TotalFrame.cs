using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Utilities;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses.Opening;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// One frame of a host: the members whose "Frame Host" parameter holds the host's id.
    /// The host's "Frame Configuration" parameter (a ConfigurationType name) gives its kind (Standard if empty).
    /// </summary>
    public class TotalFrame
    {
        public const string FrameHostParameter = "Frame Host";
        public const string FrameConfigurationParameter = "Frame Configuration";
        public const string FramingMemberParameter = TotalFrameHelperUtils.FramingMemberParameter;

        public TotalFrame(Element host, List<ElementId> memberIds)
        {
            Host = host;
            MemberIds = memberIds;
            FrameOpenings = memberIds.Select(id => host.Document.GetElement(id))
                .Where(e => IsOpeningMember(e)).Any() ? new List<FrameOpening> { new FrameOpening(this) } : new List<FrameOpening>();
        }

        public Element Host { get; }
        public List<ElementId> MemberIds { get; }
        public List<FrameOpening> FrameOpenings { get; set; }
        public CommonWallFrameInfo CommonWallFrameInfo { get; set; } = new CommonWallFrameInfo();

        public List<Element> GetMembers(Document doc) => MemberIds.Select(doc.GetElement).Where(e => e != null).ToList();

        /// <summary>The layer the frame stands in (GetFrames), else the host's first core layer.</summary>
        public FrameLayerInfo LayerInfo => _layerInfo ?? (_layerInfo = new FrameLayerInfo
        {
            MainLayer = CompoundStructureExtensions.Utilities.HostObjectProfileUtilities.GetAllLayers(Host).Find(l => l.IsInCoreBoundary)
        });
        private FrameLayerInfo _layerInfo;

        public List<FamilyInstance> GetAllFrameBeams(Document doc, bool removeDuplicates = false)
        {
            var beams = GetMembers(doc).OfType<FamilyInstance>().ToList();
            return removeDuplicates ? beams.GroupBy(b => b.Id).Select(g => g.First()).ToList() : beams;
        }

        public ConfigurationType GetConfigurationType()
        {
            // boards ("siding") of a layer outside the core: vertical or horizontal siding by their direction
            if (LayerInfo.MainLayer?.IsInCoreBoundary == false && GetMembers(Host.Document).Any(e => e.GetFramingMember() == "siding"))
                return GetMembers(Host.Document).Where(e => e.GetFramingMember() == "siding").Any(e => Math.Abs(ElveVio.Geometry.LocationUtils.GetVectorOfElementLocationLine(e)?.Z ?? 0) > 0.9)
                    ? ConfigurationType.VerticalSiding : ConfigurationType.HorizontalSiding;
            var value = Host.LookupParameter(FrameConfigurationParameter)?.AsString();
            return Enum.TryParse(value, true, out ConfigurationType t) ? t : ConfigurationType.Standard;
        }

        /// <summary>Members placed apart from the frame; this storage keeps none.</summary>
        public List<Element> GetAllSeparatelyPlacedElementsForCnc(Document doc) => new List<Element>();

        public StudType DefineBeamStudType(FamilyInstance member, bool rotated90Clockwise)
        {
            if (member == null || !MemberIds.Contains(member.Id)) return StudType.Undefined;
            switch (member.GetFramingMember())
            {
                case "top plate": return StudType.Top;
                case "bottom plate": return StudType.Bottom;
                case "stud": return StudType.Regular;
                default: return StudType.Undefined;
            }
        }


        internal static bool IsOpeningMember(Element e) => e.GetFramingMember() is "sill" or "header";

        public static string GetHostId(Element member) => member?.LookupParameter(FrameHostParameter)?.AsString();

        /// <summary>The frames of a host (one frame holding all members that name the host).</summary>
        public static List<TotalFrame> GetFrames(FramingHost host)
        {
            var h = host?.DirectFrameHost;
            if (h == null) return new List<TotalFrame>();
            var id = h.Id.IntegerValue.ToString();
            var members = new FilteredElementCollector(h.Document).WhereElementIsNotElementType()
                .Where(e => GetHostId(e) == id).ToList();
            // members standing in a layer outside the core make a frame of that layer; the others the core frame (first)
            var n = host.Fv.Normal;
            var outer = ElveVio.CompoundStructureExtensions.Utilities.HostObjectProfileUtilities.GetAllLayers(h).Where(l => !l.IsInCoreBoundary && l.CenterCurve != null).ToList();
            ElveVio.CompoundStructureExtensions.Classes.CompoundStructureLayerInfo LayerOf(Element e)
            {
                var pts = ElveVio.ElementUtils.GeometryUtils.ElementGeometryBoundaryUtils.GetAllPoints(new List<Element> { e }, true);
                if (pts.Count == 0) return null;
                double d = pts.Average(p => p.DotProduct(n));
                return outer.Find(l => Math.Abs(d - l.CenterCurve.GetEndPoint(0).DotProduct(n)) <= l.Layer.Width / 2 + 1e-6);
            }
            return members.GroupBy(LayerOf).OrderBy(g => g.Key == null ? 0 : 1)
                .Select(g => new TotalFrame(h, g.Select(e => e.Id).ToList()) { _layerInfo = g.Key == null ? null : new FrameLayerInfo { MainLayer = g.Key } })
                .ToList();
        }
    }
}
