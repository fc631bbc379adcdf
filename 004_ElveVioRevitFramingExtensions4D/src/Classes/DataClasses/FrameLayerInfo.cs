using ElveVio.CompoundStructureExtensions.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Classes.DataClasses
{
    // The compound-structure layer a frame stands in.
    public class FrameLayerInfo
    {
        public CompoundStructureLayerInfo MainLayer { get; set; }
        public bool IsExteriorFromCore => MainLayer?.IsExteriorFromCore == true;
    }
}
