/*
 * Collects the windows and doors hosted by the frame host and turns each into a rectangle in the
 * host's frame plane. The opening's geometry points are first moved along the frame normal to the
 * depth of the layer's center curve, then ProfileWithOffsets.BoundingRectangle encloses them. Each
 * rectangle that has any curves becomes its own one-item list in the result.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.ElementUtils.GeometryUtils;
using ElveVio.Revit.FramingExtensions4D.Classes.Analysis.Profile.FrameProfileWithOffset;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Analysis.OpeningsInLayerProfile
{
    // The openings (windows and doors hosted by the host) cut through a layer: per opening, its bounding rectangle in the layer's middle.
    public class OpeningInLayerCalculator
    {
        private readonly FramingHost _host;
        private readonly CompoundStructureLayerInfo _layer;

        public OpeningInLayerCalculator(FramingHost host, CompoundStructureLayerInfo layer)
        {
            _host = host;
            _layer = layer;
        }

        /// <summary>
        /// Gives one single-profile list per opening. The result is empty when the host, its
        /// DirectFrameHost or its Fv is null.
        /// </summary>
        public List<List<ProfileWithOffsets>> CalculateOffsetedProfiles()
        {
            var result = new List<List<ProfileWithOffsets>>();
            var h = _host?.DirectFrameHost;
            if (h == null || _host.Fv == null) return result;
            var n = _host.Fv.Normal;
            // The layer's depth is the normal component of the center curve's start point. It is
            // null when the layer or its curve is missing, and then the points keep their own
            // depths.
            double? w = _layer?.CenterCurve?.GetEndPoint(0).DotProduct(n);
            // Openings without a host fail the Host?.Id test. Categories are compared by integer
            // id.
            var openings = new FilteredElementCollector(h.Document).OfClass(typeof(FamilyInstance)).OfType<FamilyInstance>().Where(fi => fi.Host?.Id == h.Id
                && (fi.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_Windows || fi.Category?.Id.IntegerValue == (int)BuiltInCategory.OST_Doors));
            foreach (var opening in openings)
            {
                var points = ElementGeometryBoundaryUtils.GetAllPoints(new List<Element> { opening }, true);
                // With a unit normal, each point keeps its in-plane position and takes depth w.
                // For example, with p·n = 0.3 and w = 0.5, the point moves 0.2 along n.
                if (w.HasValue)
                    points = points.Select(p => p + n * (w.Value - p.DotProduct(n))).ToList();
                var profile = ProfileWithOffsets.BoundingRectangle(_host.Fv, points);
                // A zero-width or zero-height opening yields an empty profile and is skipped.
                if (profile.AllCurves.Count > 0)
                    result.Add(new List<ProfileWithOffsets> { profile });
            }
            return result;
        }
    }
}
