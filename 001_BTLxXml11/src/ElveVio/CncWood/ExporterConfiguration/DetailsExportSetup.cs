/*
 * Options for exporting wooden and sill details, optionally to a separate file named with a
 * suffix.
 */
namespace ElveVio.CncWood.ExporterConfiguration
{
    public class DetailsExportSetup
    {
        public bool ExportWoodenDetails { get; set; } = true;
        public bool ExportSillsDetails { get; set; }
        public bool ExportWoodDetailsToSeparateFile { get; set; }
        public string DetailsFileNameSuffix { get; set; } = "Details";
    }
}
