/*
 * Wrappers over TotalFrame.GetFrames; the layer overload returns an empty list for a null layer,
 * keeps frames with no layer or a core one when the layer is in the core, and otherwise keeps
 * frames whose layer id matches.
 */
using System.Collections.Generic;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    public static class TotalFrameUtils
    {
        public static List<TotalFrame> GetTotalFramesFromElement(FramingHost host) => TotalFrame.GetFrames(host);

        // The frames standing in a layer (TotalFrame.GetFrames).
        public static List<TotalFrame> GetTotalFramesFromElement(FramingHost host, CompoundStructureLayerInfo layer) =>
            layer == null ? new List<TotalFrame>() : TotalFrame.GetFrames(host).FindAll(f => layer.IsInCoreBoundary
                ? f.LayerInfo.MainLayer?.IsInCoreBoundary != false : f.LayerInfo.MainLayer?.Layer.LayerId == layer.Layer.LayerId);
    }
}
