using System;
using System.IO;

namespace ElveVio.Revit.FramingExtensions4D
{
    // Names of the parameters the framing tools read.
    public static class GLOBAL_PARAMETERS
    {
        // Yes/No (instance or type): the member is left out of assemblies and CNC export.
        public const string EXCLUDE_FROM_ASSEMBLY_IF_PARAMETER_TRUE = "Exclude From Assembly";

        // Sub-folder of the configurations of the running tool: its host kind (Wall, Floor, Roof, Rafter).
        public static string CONF_PREFIX => GLOBAL_STATE.GetFrameHostString();

        // The folder of ElveVio.dll, where the shipped settings are (CodeBase: right also when the dll runs from a shadow copy).
        public static string AddInFolder => Path.GetDirectoryName(new Uri(typeof(GLOBAL_PARAMETERS).Assembly.CodeBase).LocalPath);

        // Folders of the part and the sheathing split configurations (one XML file each).
        public static string GetSplitPartsConfigPath() => Path.Combine(AddInFolder, "PartConfigurations");

        public static string GetSplitSheathingPartsConfigPath() => Path.Combine(AddInFolder, "SheathingConfigurations");
    }
}
