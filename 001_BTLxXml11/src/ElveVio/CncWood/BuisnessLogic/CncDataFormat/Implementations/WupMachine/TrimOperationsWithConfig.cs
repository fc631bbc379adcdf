using System.Collections.Generic;
using ElveVio.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

namespace ElveVio.CncWood.BuisnessLogic.CncDataFormat.Implementations.WupMachine
{
    // Trimming operations of one siding trimming setting, kept apart to be joined over several frames.
    public class TrimOperationsWithConfig
    {
        public TrimOperationsWithConfig(SidingTrimmingConfigItem config, List<ComponentOperation> operations)
        {
            Config = config;
            Operations = operations;
        }

        public SidingTrimmingConfigItem Config { get; }
        public List<ComponentOperation> Operations { get; set; }
    }
}
