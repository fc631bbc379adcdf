using ElveVio.BimCore.Models.Parameters;

namespace ElveVio.CncWood.ExporterConfiguration
{
    /// <summary>Joined export files: the frame parameter whose values split the frames into files (no name = none: one file).</summary>
    public class FileNamingConfigByParams
    {
        public ParamInfo SplitByParamInfo { get; set; } = new ParamInfo { Name = "" };
    }
}
