/*
 * FindInConfig uses this to find a host layer's saved configuration again; width matches within
 * 1e-6, and material matches by element name, falling back to the id number.
 */
using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Frame.Layers
{
    // Two layers are the same when they have the same function, width, material (by name) and side of the core.
    public static class LayerComparer
    {
        public static bool IsEqual(Document doc, CompoundStructureLayerInfo a, CompoundStructureLayerInfo b)
        {
            // A missing info or layer never matches, even when both sides are missing.
            if (a?.Layer == null || b?.Layer == null) return false;
            return a.Layer.Function == b.Layer.Function
                && System.Math.Abs(a.Layer.Width - b.Layer.Width) < 1e-6
                && MaterialName(doc, a.Layer.MaterialId) == MaterialName(doc, b.Layer.MaterialId)
                && a.IsExteriorFromCore == b.IsExteriorFromCore
                && a.IsInCoreBoundary == b.IsInCoreBoundary;
        }

        public static bool IsEqual(Document doc, HostObjectLayerConfigVM a, CompoundStructureLayerInfo b) => IsEqual(doc, a?.LayerInfo, b);

        /// <summary>
        /// With no document, or no element at the id, the id's integer text is compared instead.
        /// </summary>
        private static string MaterialName(Document doc, ElementId id) => doc?.GetElement(id)?.Name ?? id?.IntegerValue.ToString();
    }
}
