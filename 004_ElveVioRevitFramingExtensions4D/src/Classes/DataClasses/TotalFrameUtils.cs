using System.Collections.Generic;
using ElveVio.CompoundStructureExtensions.Classes;
using ElveVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    public static class TotalFrameUtils
    {
        public static List<TotalFrame> GetTotalFramesFromElement(FramingHost host) => TotalFrame.GetFrames(host);

        // The frames standing in a layer: a host's frames fill its core layers.
        public static List<TotalFrame> GetTotalFramesFromElement(FramingHost host, CompoundStructureLayerInfo layer) =>
            layer?.IsInCoreBoundary == true ? TotalFrame.GetFrames(host) : new List<TotalFrame>();
    }
}
