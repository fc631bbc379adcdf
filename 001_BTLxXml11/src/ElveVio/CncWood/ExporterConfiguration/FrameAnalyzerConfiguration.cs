using Autodesk.Revit.DB;
using ElveVio.Common.Filtering.Implementations.Filters;
using ElveVio.Common.Filtering.Interfaces;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>Everything one export run reads: the export configuration, the advanced and marking configurations, member filters.</summary>
    public class FrameAnalyzerConfiguration
    {
        public FrameAnalyzerConfiguration(ExportConfiguration exportConfig)
        {
            ExportConfig = exportConfig;
        }

        public ExportConfiguration ExportConfig { get; set; }
        public AdvancedConfigVM AdvancedConfig { get; set; }
        public MarkingConfigVM MarkingConfig { get; set; }
        /// <summary>Frame members to export (all by default).</summary>
        public IFilter<Element> FrameElementsFiltering { get; set; } = new EmptyFilter<Element>();
        /// <summary>Parts to export; null = as FrameElementsFiltering.</summary>
        public IFilter<Element> FramePartFiltering { get; set; }
    }
}
