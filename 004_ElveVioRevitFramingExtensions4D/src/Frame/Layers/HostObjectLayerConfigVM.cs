using Autodesk.Revit.DB;
using ElveVio.CompoundStructureExtensions.Classes;

namespace ElveVio.Revit.FramingExtensions4D.Frame.Layers
{
    // Framing configuration of one layer of a host: its role by the layer function (Structure: frame, Substrate and finishes:
    // sheathing), the sheathing configuration it uses and whether its parts may be split.
    public class HostObjectLayerConfigVM
    {
        public HostObjectLayerConfigVM(CompoundStructureLayerInfo layerInfo)
        {
            LayerInfo = layerInfo;
            FramingLayerType = GetLayerType(layerInfo?.Layer?.Function ?? MaterialFunctionAssignment.None);
        }

        public CompoundStructureLayerInfo LayerInfo { get; }
        public bool IsExteriorFromCore => LayerInfo?.IsExteriorFromCore == true;
        public bool IsInCoreBoundary => LayerInfo?.IsInCoreBoundary == true;

        public FrameLayerType FramingLayerType { get; set; }
        public string SheathingConfigurationGUID { get; set; }
        public bool AllowToSplitParts { get; set; }

        public bool IsSheathing => FramingLayerType == FrameLayerType.HostSkin || FramingLayerType == FrameLayerType.PanelSkin;

        private static FrameLayerType GetLayerType(MaterialFunctionAssignment function)
        {
            switch (function)
            {
                case MaterialFunctionAssignment.Structure: return FrameLayerType.CoreFrame;
                case MaterialFunctionAssignment.Substrate:
                case MaterialFunctionAssignment.Finish1:
                case MaterialFunctionAssignment.Finish2: return FrameLayerType.HostSkin;
                default: return FrameLayerType.Unknown;
            }
        }
    }
}
