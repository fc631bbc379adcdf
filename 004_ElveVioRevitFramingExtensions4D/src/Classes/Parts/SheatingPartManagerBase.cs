/*
 * Chooses the frame of a host that a sheathing part is nailed to, by comparing positions in the
 * host's layer list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.DataClasses;
using ElveVio.Revit.FramingExtensions4D.Frame.Layers;
using ElveVio.Utilities;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Parts
{
    public abstract class SheatingPartManagerBase
    {
        // The frame whose layer is the nearest to the part layer in the host's layer order.
        public static TotalFrame FindClosestFarmeToLayer(Document doc, List<CompoundStructureLayerInfo> allLayers, List<TotalFrame> framesInHost,
            CompoundStructureLayerInfo partLayer, bool includeNailingFreeZoneFrames)
        {
            // Unless requested, frames holding any nailing-free-zone member are dropped; if that
            // leaves none, all frames are used again.
            var frames = includeNailingFreeZoneFrames ? framesInHost
                : framesInHost.FindAll(f => !f.GetAllFrameBeams(doc, removeDuplicates: true).Any(b => b.IsNailingFreeZoneMember()));
            if (frames.Count == 0) frames = framesInHost;
            int partIndex = allLayers.FindIndex(x => LayerComparer.IsEqual(doc, x, partLayer));
            // Frames are ranked by the distance between their main layer's index and the part
            // layer's index; e.g. with the part at 3 and frames at 1 and 4, the frame at 4 wins.
            // Ties keep list order, and an empty list gives null.
            return frames.OrderBy(f => Math.Abs(allLayers.FindIndex(x => LayerComparer.IsEqual(doc, x, f.LayerInfo?.MainLayer)) - partIndex)).FirstOrDefault();
        }
    }
}
