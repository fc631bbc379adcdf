using ElveVio.ElementExtentions;
using ElveVio.ElementUtils;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>Which frame elements are exported and how (part of ExportConfiguration).</summary>
    public class FrameElementsConfiguration
    {
        public ExporteLayersType ExportLayers { get; set; } = ExporteLayersType.Framing;
        public bool ExportFlipped { get; set; }
        public bool ExportOnlyOneTopPlate { get; set; }
        public bool ExportOnlyOneBottomPlate { get; set; }
        public double ContourCutSpeed { get; set; }
        public double ContourCutDepthOffset { get; set; }
        public OutlineDir FrameOutlineDirection { get; set; }
        /// <summary>How a flat longitudinal cut is written: as a lap (seat cut) or as a hip/ridge (rip) cut.</summary>
        public FlatLongitudinalCutType FlatLongitudinalCutCommand { get; set; }
        /// <summary>Parameter whose values split the members into separate files; none = one file.</summary>
        public ParameterInfoBase SeparateFilesParameter { get; set; }
    }
}
