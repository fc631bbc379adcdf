/*
 * Turns a sheathing layer into sorted nailing curves. The layer's number among the sheathing
 * layers selects its settings, and NailingAnalysis produces sources per part. Sources on rotated
 * beams or in the element filter are then dropped, and parts in the parts filter are dropped. The
 * remaining lines are sorted part by part, and the chosen layer settings are handed back through
 * the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Geometry;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.CncNailing;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts.PartAnalysis.PartAndFrame
{
    public static class CncNailingCalculator
    {
        // The nailing lines of a sheathing layer's parts, with the settings of the layer's number; filters exclude what Belongs.
        public static List<NailingCurve> Export(CompoundStructureLayerInfo layer, FramingHost host, List<HostObjectLayerConfigVM> sheathingLayers,
            ref CurrentCncNailingConfiguration currentLayerConfig, CncNailingConfiguration config, IFilter<Element> nailingElementsFilter,
            IFilter<Element> nailingPartsFilter, List<ElementId> excludedParts, Predicate<FamilyInstance> isRotatedBeam)
        {
            // A layer that is not among sheathingLayers gets number 0, so settings are found only
            // if an entry has that number.
            currentLayerConfig = GetCncNailingConfig(config, GetSheathingLayerNumber(host.Document, sheathingLayers, layer));
            // With no settings there are no lines, and the ref value is left null for the caller.
            if (currentLayerConfig == null) return new List<NailingCurve>();
            var infos = new NailingAnalysis(currentLayerConfig).Export(host, layer, sheathingLayers, excludedParts);
            // Sources without an element are kept, and an EmptyFilter is treated as no filter,
            // like null.
            foreach (var info in infos)
                info.PartNailingSources.RemoveAll(s => s.Element != null && ((isRotatedBeam?.Invoke(s.Element) ?? false)
                    || (nailingElementsFilter != null && !(nailingElementsFilter is EmptyFilter<Element>) && nailingElementsFilter.Belongs(s.Element))));
            // This removes whole parts, not single sources.
            if (nailingPartsFilter != null && !(nailingPartsFilter is EmptyFilter<Element>))
                infos.RemoveAll(x => nailingPartsFilter.Belongs(x.PartInfo.Part));
            return infos.SelectMany(x => GetNailingCurvesSorted(x, host)).ToList();
        }

        public static CurrentCncNailingConfiguration GetCncNailingConfig(CncNailingConfiguration config, int sheathingLayerNumber) =>
            config?.LayersConfig?.Find(x => x.SheathingLayerNumber == sheathingLayerNumber);

        // Lines of a part from left to right, then bottom to top.
        public static IEnumerable<NailingCurve> GetNailingCurvesSorted(PartNailingInfo info, FramingHost host)
        {
            double Min(Curve c, XYZ v) => Math.Min(c.GetEndPoint(0).DotProduct(v), c.GetEndPoint(1).DotProduct(v));
            // Rounding the left-to-right key to 4 places groups lines at nearly the same position:
            // minima 1.00001 and 1.00003 both become 1.0, so the lower line comes first.
            return info.PartNailingSources.SelectMany(s => s.ElementCurvesClipedToPartAndElementSolid)
                .OrderBy(c => Math.Round(Min(c, host.Fv.LeftToRight), 4)).ThenBy(c => Min(c, host.Fv.BottomToTop))
                .Select(c => new NailingCurve(c, NailingLineOffsetType.NailingSpacingInterior));
        }

        // 1 = the first sheathing layer from the core on its side; 0 = not a sheathing layer.
        internal static int GetSheathingLayerNumber(Document doc, List<HostObjectLayerConfigVM> sheathingLayers, CompoundStructureLayerInfo layer)
        {
            var outside = sheathingLayers.FindAll(x => x.IsExteriorFromCore || x.IsInCoreBoundary);
            var inside = sheathingLayers.FindAll(x => !x.IsExteriorFromCore && !x.IsInCoreBoundary);
            // Outside layers include the core-boundary ones and are searched first. For example, a
            // layer missing from the outside list and at index 1 of the inside list is number 2.
            int i = outside.FindIndex(x => LayerComparer.IsEqual(doc, x, layer));
            if (i < 0) i = inside.FindIndex(x => LayerComparer.IsEqual(doc, x, layer));
            return i + 1;
        }
    }
}
